/*
 * Consolidates mapped source changes into a delimited text file that is the mapping's target.
 * StartConsolidate reads the current target file into a DataTable whose primary key is built from
 * the mapping's key columns, adding an action column when one is configured. ConsolidateInserts,
 * ConsolidateUpdates and ConsolidateDeletes then apply each pivot to that table and collect the
 * rows changed in each pass. FinishConsolidate writes the file's header lines and then either the
 * whole table or only the collected rows to a temporary file, which then replaces the output file.
 * The calls must come in that order, because they share the table, the key lists, the collected
 * rows and the options read at start.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Data;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.CodeLibrary;
using System.IO;
using LORBEFEN.HelperClasses;
using System.Data.SqlClient;

namespace LORBEFEN.Processing
{
	[qx.license.ModuleRequireLicenseAttribute(qx.license.ModuleType.TextFile, qx.license.LicenseType.Truntime)]
	[LORBEFENModule(ICMModuleID.TextFile, "TextFile")]
	public class TextFileConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService
  {
    #region Private variables
    /// <summary>
    /// Positions in MappingLinks of the key links, kept parallel to realkeys, which holds their
    /// target column names; both are filled in StartConsolidate and read by
    /// ConsolidateModifications.
    /// </summary>
    public ArrayList keyIdx;
    public ArrayList realkeys;
    private DataTable table;
    /// <summary>
    /// Column names to append to the first header line: holds the action column name when the file
    /// lacks that column, and is empty otherwise.
    /// </summary>
    private string[] extra;
    private bool SameFile;
    private bool ExportNone;
    private bool exportEmpty;
    private bool EscapeLiteral;
    private bool EscapeEmbeddedSeparator;
    string OutputFile;
    string ActionCol;
    string ActionAdd;
    string ActionDelete;
    string ActionUpdate;
    string ActionNone;
    private ConsolidationTaskEntity CT;
    string InputFile;
    int exportFieldsType;
    System.Text.Encoding OutputEncoding;
    /// <summary>
    /// Rows gathered from each ConsolidateModifications pass; FinishConsolidate writes only these
    /// unless ExportNone is set.
    /// </summary>
    private ArrayList changedRows = new ArrayList();
    #endregion

    public TextFileConsolidation(Context context) : base(context) {}

    #region public methods
    public bool SupportTargetFilter { get { return false; } }

    // textfile has no special prefix in extension table
    public string ConsolidationPrefix { get { return ""; } }

    /// <summary>
    /// Collects the included import field names of the task whose Name equals the mapping target
    /// exactly. It reads the first custom import source of that task, and if several tasks match,
    /// their columns are all added.
    /// </summary>
    public List<string> TargetColumns
    {
      get
      {
        List<string> columns = new List<string>();

        foreach (TaskEntity task in Settings.Solution.Tasks)
        {
          if (task.Name == _mappings.Target)
          {
            foreach (CustomImportFieldEntity importField in task.CustomImportSource[0].CustomImportField)
            {
              if (importField.Include)
              {
                columns.Add(importField.Name);
              }
            }
          }
        }
        return columns;
      }
    }

    /// <summary>
    /// Lists tasks whose class name is "textfile", in any letter case, and that have at least one
    /// custom import source.
    /// </summary>
    public List<string> Targets
    {
      get
      {
        List<string> targets = new List<string>();
        foreach (TaskEntity task in Settings.Solution.Tasks)
        {
          if ((task.ClassName.ToLower() == "textfile") && (task.CustomImportSource.Count > 0))
          {
            targets.Add(task.Name);
          }
        }
        return targets;
      }
    }

    /// <summary>
    /// No primary key information is given for text file targets.
    /// </summary>
    public Hashtable TargetPrimaryKeys
    {
      get { return null; }
    }

    /// <summary>
    /// Returns the first "textfile" task whose name matches the mapping target ignoring case, or
    /// null if none matches.
    /// </summary>
    public TaskEntity TargetTask
    {
      get
      {
        foreach (TaskEntity task in Settings.Solution.Tasks)
        {
          if ((task.ClassName.ToLower() == "textfile") && (task.Name.ToLower() == _mappings.Target.ToLower()))
          {
            return task;
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Imports the target file through its first custom import source; both filter arguments are
    /// not used.
    /// </summary>
    public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
    {
      TaskEntity textFileTask = TargetTask;

      if ((textFileTask != null) && (textFileTask.CustomImportSource.Count > 0))
      {
        CustomImportSourceEntity customImportSource = textFileTask.CustomImportSource[0];
        Imports fi = new Imports(MainTask, the_context);
        fi.ImportTextFile(customImportSource);
      }
    }

    public void DummyExport(bool logOnly, string subSource)
    {

    }

    /// <summary>
    /// Resets the shared key lists and the collected rows, then reads all output options from the
    /// first consolidation task. It must run before any Consolidate call, because those need the
    /// keyed table built here.
    /// </summary>
    public void StartConsolidate()
    {
      Settings.Solution.Profiler.Start(ProfileActions.TextfileConsolidateGlobal);

      keyIdx = new ArrayList();
      realkeys = new ArrayList();
      changedRows = new ArrayList();
      CT = MainTask.ConsolidationTask[0];
      InputFile = (string)TargetTask.CustomImportSource[0].ImportReference;

      
      CT.GetTextOptions(out SameFile, out OutputFile, out ActionCol, out ActionAdd, out ActionDelete, out ActionUpdate, out ActionNone, out ExportNone, out exportFieldsType, out exportEmpty, out OutputEncoding, out EscapeLiteral, out EscapeEmbeddedSeparator);

      TaskEntity textFileTask = TargetTask;
      if ((textFileTask != null) && (textFileTask.CustomImportSource.Count > 0))
      {
        CustomImportSourceEntity customImportSource = textFileTask.CustomImportSource[0];
        Imports fi = new Imports(MainTask, the_context);
        List<string> cols = this.TargetColumns;
        // If the configured action column is already a target column, it is read from the file;
        // otherwise its name goes into extra so the import adds it. For example, ActionCol
        // "Action" missing from the file gives extra = { "Action" }.
        if ((ActionCol != null) && (ActionCol != ""))
          if (TargetColumns.Contains(ActionCol))
            extra = new string[]{};
          else
            extra = new string[]{ ActionCol };
        else
          extra = new string[]{ };

        table = fi.ImportCurrentTextFile(customImportSource, ref extra, ActionCol);

        // Renaming must happen before the key lookup below, so that key target columns given under
        // alias names resolve.
        correctTableForColumnAlias(table);
        keyIdx = new ArrayList();
        // For example, if links 0 and 2 are keys, keyIdx becomes {0, 2} and realkeys holds their
        // two target columns, which then form the table's primary key so that Rows.Find works.
        for (int i = 0; i < MappingLinks.Count ; i++)
        {
          MappingLinkEntity mappingLink = MappingLinks[i];
          if(mappingLink.IsKey)
          {
            string columnName = mappingLink.TargetColumn;
            realkeys.Add(columnName);
            keyIdx.Add(i);
          }
        }
        DataColumn[] columns = new DataColumn[keyIdx.Count];
        for (int i = 0; i < columns.Length; i++)
        {
          columns[i] = table.Columns[(string)realkeys[i]];
        }

        table.PrimaryKey = columns;
      }
    }

    /// <summary>
    /// Flags which header fields are exported. Type 0 exports all fields, type 1 only mapping
    /// target columns, and type 2 the names stored in ExportFieldSelection for this mapping. Any
    /// other type leaves every flag false. Names are matched by exact equality, and names absent
    /// from the header are ignored.
    /// </summary>
    public bool[] GetColumns(ArrayList fields)
    {
      bool[] columns = new bool[fields.Count];
      switch (exportFieldsType)
      {
        case 0:
          for (int i = 0; i < columns.Length; i++) columns[i] = true;
          break;
        case 1: // mapping-target
          foreach (MappingLinkEntity MappingLink in _mappings.MappingLink)
          {
            string field = MappingLink.TargetColumn;
            int idx = fields.IndexOf(field);
            if (idx > -1) columns[idx] = true;
          }
          break;
        case 2: // exportfieldselection
          SqlConnection con2 = DbUtils.CreateConnection();
          con2.Open();
          SqlDataAdapter da = new SqlDataAdapter("select FieldName from ExportFieldSelection where mappingid = @mappingid", con2);
          da.SelectCommand.Parameters.AddWithValue("@mappingid", _mappings.RowID);
          DataTable dt = new DataTable();
          try { da.Fill(dt); } finally { con2.Dispose(); }
          foreach (DataRow row in dt.Rows)
          {
            string field = row["FieldName"].ToString();
            int idx = fields.IndexOf(field);
            if (idx > -1) columns[idx] = true;
          }
          break;

      }
      return columns;
    }
    /// <summary>
    /// Same selection as the overload above, but matched against the export table's columns, which
    /// can include the action column and alias names.
    /// </summary>
    public bool[] GetColumns(DataTable exportTable)
    {
      bool[] columns = new bool[exportTable.Columns.Count];
      switch (exportFieldsType)
      {
        case 0:
          for (int i = 0; i < columns.Length; i++) columns[i] = true;
          break;
        case 1: // mapping-target
          foreach (MappingLinkEntity MappingLink in _mappings.MappingLink)
          {
            string field = MappingLink.TargetColumn;
            int idx = exportTable.Columns.IndexOf(field);
            if (idx > -1) columns[idx] = true;
          }
          break;
        case 2: // exportfieldselection
          SqlConnection con2 = DbUtils.CreateConnection();
          con2.Open();
          SqlDataAdapter da = new SqlDataAdapter("select FieldName from ExportFieldSelection where mappingid = @mappingid", con2);
          da.SelectCommand.Parameters.AddWithValue("@mappingid", _mappings.RowID);
          DataTable dt = new DataTable();
          try { da.Fill(dt); } finally { con2.Dispose(); }
          for (int i = 0; i < exportTable.Columns.Count; i++)
          {
            foreach (DataRow row in dt.Rows)
            {
              string field = row["FieldName"].ToString();
              int idx = exportTable.Columns.IndexOf(field);
              if (idx > -1) columns[idx] = true;
            }
          }
          break;

      }
      return columns;
    }
    /// <summary>
    /// Returns at once when StartConsolidate built no table.
    /// </summary>
    public void FinishConsolidate()
    {
      if (table ==null) return;
      // Clears row states left by the last pass; from here on, only changedRows tells which rows
      // changed.
      table.AcceptChanges();
      DataTable exportTable = null;
      // ExportNone writes the full table; otherwise a copy with the same schema receives each
      // collected row, with values converted to strings.
      if (ExportNone)
        exportTable = table;
      else
      {

        exportTable = table.Clone();
        if(changedRows.Count>0)
        {
          foreach(DataRow row in changedRows)
          {
            DataRow newRow = exportTable.NewRow();
            for (int i = 0; i < row.Table.Columns.Count ; i++)
			      {
             newRow[i] = row[i].ToString();
			      }
            exportTable.Rows.Add(newRow);
          }        
        }
      }
      // With no rows to write and exportEmpty off, the existing output file is left untouched.
      if ((exportTable.Rows.Count == 0) && (!exportEmpty)) return ; 
      CustomImportSourceEntity css = TargetTask.CustomImportSource[0];
      DelimitedText d = new DelimitedText(css.ImportReference);
      d.LoadSettings(css);
      // Number of header lines the target file is configured with; 0 means no header lines.
      int rowCount= d.HeaderCount;
      char limiter = d.DelimiterToken;
      char literalToken = d.LiteralToken;

      string outputFile;
      if (SameFile)
        outputFile = InputFile;
      else
        outputFile = CT.OutputFilename(InputFile, OutputFile);

      // Writing goes to a randomly named temporary file first, so the output file is replaced only
      // after all lines are written.
      string tmpFile = CT.OutputFilename(InputFile, "%P\\icm" + (new Random()).Next().ToString() + ".tmp");
      try
      {
        // Errors here are ignored; if the folder is still missing, opening the stream below fails.
        Directory.CreateDirectory(Path.GetDirectoryName(tmpFile));
      }
      catch{}

      ArrayList extraLines = null;
      // Matches only the shared Encoding.UTF8 instance and swaps it for a UTF-8 encoding that
      // writes no byte order mark.
      if(OutputEncoding == System.Text.Encoding.UTF8)
         OutputEncoding = new System.Text.UTF8Encoding(false);

      using (FileStream sw = new FileStream(tmpFile, FileMode.OpenOrCreate))
        using (StreamWriter w = new StreamWriter(sw, OutputEncoding))
      {
        // A second reader with HeaderCount 0 and MaxRows set to the header count returns the raw
        // header lines as field arrays, so they can be copied back.
        DelimitedText d2 = new DelimitedText(css.ImportReference);
        d2.LoadSettings(css);
        if(d2.HeaderCount>0)
        {
          d2.MaxRows = rowCount;
          d2.HeaderCount =0;
          extraLines = new ArrayList();
          d2.Import(extraLines);
        }
        d2.Close();

        // Header field names decide which header positions are kept, using the same column
        // selection as the data rows.
        string[] fs = d.ScanHeaders();
        ArrayList fields = new ArrayList();
        foreach (string s in fs)
	      {
		      fields.Add(s);
	      }
        bool[] cols = GetColumns(fields);
        

        bool firstFlag = true;
        if (rowCount == 0)
        {
          extraLines = new ArrayList();
          object[] tmp = new object[fs.Length];
          for(int j=0;j<fs.Length;j++)
          {
            tmp[j] = fs[j];
          }
          extraLines.Add(tmp);
        }
        foreach (object[] data in extraLines)
        {
          string export_line = "";
          for (int i = 0; i < data.Length; i++)
          {
            if(cols[i])
            {
              if((rowCount>0) || exportEmpty)
                export_line += data[i].ToString()+limiter;
            }
          }
          // Only the first header line gets the extra column names; later header lines get one
          // empty field per extra column. With rowCount 0 and exportEmpty off, the line stays
          // empty and is not written.
          if(firstFlag)
          {
            if((rowCount>0) || exportEmpty)
              for (int j = 0; j < extra.Length; j++)
              {
                export_line += extra[j]+limiter;
              }
            firstFlag=false;
          }
          else
          {
            for (int j = 0; j < extra.Length; j++)
            {
              export_line += limiter;
            }
          }
          if(export_line!="")
          {
            // Strips the delimiter that follows the last field.
            export_line = export_line.Substring(0, export_line.Length - limiter.ToString().Length);
            w.WriteLine(export_line);
          }
        }
        d.Close();

        // Flags are recomputed for the export table's columns, whose order and names can differ
        // from the file header.
        cols = GetColumns(exportTable);
        int actionIdx = -1;
        if ((ActionCol != null) && (ActionCol != ""))
          actionIdx = exportTable.Columns.IndexOf(ActionCol);

        StringBuilder exportLine = new StringBuilder();
        char[] charsToCheck=new char[] { limiter, '\n', '\r' };
        foreach (DataRow row in exportTable.Rows)
        {
  	      exportLine.Clear();
          object[] colsData = row.ItemArray;

          for (int i = 0; i < colsData.Length; i++)
          {
            // The action column is always written, whatever the column selection; an empty action
            // becomes ActionNone.
            if (i == actionIdx)
            {
               string act = row[i].ToString();
               if(act=="")
                   act = ActionNone;
               exportLine.AppendFormat("{0}{1}", act, (char)limiter);
            }
            else if(cols[i])
            {
              string s = row[i].ToString();
              // Literal tokens are doubled first. Then a value containing the delimiter, CR or LF
              // is wrapped in literal tokens. With delimiter ',' and literal '"', the value a"b,c
              // is written as "a""b,c".
              if(EscapeLiteral)
                s = s.Replace(literalToken.ToString(), literalToken.ToString() + literalToken.ToString());
              if (EscapeEmbeddedSeparator && (s.IndexOfAny(charsToCheck) >= 0))
                exportLine.AppendFormat("{0}{1}{2}{3}", literalToken, s, literalToken, (char)limiter);
              else
                exportLine.AppendFormat("{0}{1}", s, (char)limiter);
            }
          }
          // Drops the trailing delimiter. A row with no exported column at all leaves the builder
          // empty and is written as an empty line.
          if (exportLine.Length > 0) exportLine.Length--;
          w.WriteLine(exportLine.ToString());
        }
        w.Close();
      }
      // The existing output is deleted first so that File.Move, which does not overwrite, can take
      // its name.
      if (File.Exists(outputFile))
        File.Delete(outputFile);
      File.Move(tmpFile, outputFile);
      if (File.Exists(tmpFile))
        File.Delete(tmpFile);
      Settings.Solution.Profiler.Stop(ProfileActions.TextfileConsolidateGlobal);
    }

    /// <summary>
    /// The modification argument is not used; each of these three wrappers passes its own fixed
    /// type.
    /// </summary>
    public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
    {
      ConsolidateModifications(ModificationType.Update, actions, consolidationType, progressEntry);
    }

    public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
    {
      ConsolidateModifications(ModificationType.Insert, actions, consolidationType, progressEntry);
    }

    public void ConsolidateDeletes(ModificationType action, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
    {
      ConsolidateModifications(ModificationType.Delete, actions, consolidationType, progressEntry);
    }
    #endregion
    #region private methods

    /// <summary>
    /// Gives columns read under their origin name the configured field name, so that mapping target
    /// columns match the table.
    /// </summary>
    private void correctTableForColumnAlias(DataTable table)
    {
      CustomImportSourceEntity customImportSource = TargetTask.CustomImportSource[0];
      foreach (CustomImportFieldEntity field in customImportSource.CustomImportField)
      {
        if ((field.Origin != "") && (table.Columns.Contains(field.Origin)))
        {
          table.Columns[field.Origin].ColumnName = field.Name;
        }
      }
    }
    /// <summary>
    /// Applies every pivot in actions to the table. Each pivot's old key values, converted to
    /// strings, locate the row. An insert creates a row marked ActionAdd. An update writes only
    /// changed columns that are not display-only, plus every export-only column. A delete marks the
    /// row ActionDelete when an action column exists, and otherwise removes it from the table.
    /// </summary>
    private void ConsolidateModifications(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
    {
      // Accepting first makes GetChanges at the end return only the rows touched in this pass.
      table.AcceptChanges();
      bool doAction = ((ActionCol != null) && (ActionCol != ""));
      int actionIdx = -1;
      if (doAction) actionIdx = table.Columns[ActionCol].Ordinal;
      object[] keys = new object[realkeys.Count];
      for (int i = 0; i < actions.Count; i++)
      {
        actions.LastIndex = i;
        string action = null;
        Pivot pivot = actions[i];

        int keysIdx=0;
        foreach (int keyidx in keyIdx)
        {
          // Old values are used so that a row can still be found when its key columns change in
          // this update.
          string keyValue = (string)pivot.OldValues[keyidx].ToString();

          keys[keysIdx++] = keyValue;
        }

        // get corresponding datarow
        DataRow row;
        if (modification == ModificationType.Insert)
        {
          row = table.NewRow();
         if (doAction) action = ActionAdd;
        }
        else
          row = table.Rows.Find(keys);

        if (modification != ModificationType.Delete)
        {
          ArrayList exportOnlys = new ArrayList();
          // for each changed column in row
          for (int j = 0; j < MappingLinks.Count; j++)
          {
            MappingLinkEntity mappingLink = MappingLinks[j];
            // check DisplayOnly:
            // if true this field won't be updated
            if (mappingLink.DisplayOnly) continue;
            bool update = false;
            if (modification == ModificationType.Insert)
            {
              update = true;
            }
            else
            {
              update = pivot.GetChanged(j);
              if (mappingLink.ExportOnly)
              {
                ExportOnlyItem exportOnlyItem = new ExportOnlyItem(mappingLink, j);
                exportOnlys.Add(exportOnlyItem);
              }
            }
            if (update)
            {
              // The first changed column turns the row's action into ActionUpdate; inserts already
              // carry ActionAdd.
              if (doAction && action == null) action = ActionUpdate;
              row[mappingLink.TargetColumn] = pivot.NewValues[j];
            }
          }
          // Export-only columns are written after the loop from their new values even when
          // unchanged, so they are always refreshed on updates.
          foreach (ExportOnlyItem exportOnly in exportOnlys)
          {
            row[exportOnly.MappingLinkEntityItem.TargetColumn] = pivot.NewValues[exportOnly.IndexOfItem];
          }
        }
        else
          if (doAction)
          action = ActionDelete;
        else
          table.Rows.Remove(row);
        if (doAction)
        {
          // An update with no changed column gets ActionNone and is accepted, so it stays
          // unchanged and is not collected below.
          if (action == null)
          {
            row[actionIdx] = ActionNone;
            row.AcceptChanges();
          }
          else
            row[actionIdx] = action;
        }
        // New rows are added only after their values and action are set.
        if (modification == ModificationType.Insert) table.Rows.Add(row);
        progressEntry.AddAmount(1);
      }
      System.Diagnostics.Trace.WriteLine("SS");
      // GetChanges returns a copy holding only the changed rows; its rows are added to
      // changedRows, which builds up across the insert, update and delete passes.
      if (table.GetChanges()!=null)
      {
        foreach (DataRow tableRow in table.GetChanges().Rows)
        {
          changedRows.Add(tableRow);
        }
      }
    }
    #endregion
  }
}
