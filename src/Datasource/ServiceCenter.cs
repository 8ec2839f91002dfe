/*
 * Exposes a data source that presents tables described by a dictionary file and a link file in two
 * groups: file sources, each backed by its named shadow tables, and the shadow tables themselves.
 * The dictionary and link files are parsed on first access through DDF and DLF and kept until
 * Cleanup clears them. GetSources and GetFields build sources and shadowed field lists from the
 * dictionary. GetRelations derives joins from a table's primary key or from link entries.
 * FormatSQL rewrites a query on a file source into one that joins its shadow tables on the primary
 * key, then hands it to DependsOn for formatting.
 */
using System;
using LORBEFEN.CodeLibrary;

using System.Collections;


using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.RelationClasses;

using static LORBEFEN.CodeLibrary.SQLBuilder;

namespace LORBEFEN.Datasource
{
  /// <summary>
  /// Holds a field's name, source and column placement; only Name and Source are set by the
  /// constructor, so the other fields keep their default values until assigned.
  /// </summary>
  [System.Diagnostics.DebuggerDisplay("{Name}, Level: {Level}, index: {Index}, type: {Type}, RC: {RcFormat}, Col: {TableAlias}.{ColumnName}")]
  public class FieldDef
  {
    public FieldDef(string name, Source source)
    {
      Name = name;
      Source = source;
    }
    public Source Source;
    public string Name, ColumnName, ColumnType, TableAlias;
    public int Level, Index;
    internal RcfmType Type;
    public bool RcFormat;
  }

  /// <summary>
  /// Provides the handler for the Service Center datasource
  /// </summary>
  [qx.license.ModuleRequireLicense(qx.license.ModuleType.ServiceCenterDatasource)]
  [DSCatalogInfo("ServiceCenter", "Application - Service Center", typeof(ServiceCenter), null, 70)]
  public class ServiceCenter : VirtualDataSource
	{   
    /// <summary>
    /// These constants are both the group names returned by SourceGroups and the case labels in
    /// GetSources, so changing one changes both.
    /// </summary>
    private const string SHADOW_NAMES = "Shadow tables";
    private const string FILE_NAMES = "Files";
    /// <summary>
    /// Constructor
    /// </summary>
    public ServiceCenter()
		{
    }

    /// <summary>
    /// Clearing the cached parsed files and owner list makes DDF, DLF and Owners rebuild them on
    /// next access.
    /// </summary>
    protected override void Cleanup()
    {
      _ddf = null;
      _dlf = null;
      _owners = null;
      base.Cleanup ();
    }

    private ArrayList _owners;
    private DbDictFile _ddf;
    private DbLinkFile _dlf;

    /// <summary>
    /// returns the dsSource with the given name
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public DSSource  FindDSSource(string name)
    {
      // Uses the same owner name that Owners puts first, which is the owner given to every source
      // built in GetSources.
      return FindDSSource(name, "ServiceCenter");
    }

    public override DSSource FindDSSource(string name, string owner)
    {
      // Groups are searched in SourceGroups order, files before shadow tables, and the first match
      // wins; each call rebuilds the source lists through GetSources.
      foreach (string s in SourceGroups)
      {
        DSSource source = GetSources(s).FindSource(name, owner);
        if (source != null)
          return source;
      }
      return null;
    }

    public DbDictFile DDF
    {
      get
      {
        // Parsed once; if initialization fails _ddf stays null, so the next access tries again.
        if (_ddf == null)
        {
          try
          {
            DbDictFile ddf = new DbDictFile();
            // A missing "DBDict" option throws here and is handled by the catch below like any
            // other failure.
            if (!ddf.Initialize(Options["DBDict"].ToString())) 
              throw new Exception("An exception occurred while initializing the dbdict.txt file");
            
            ddf.Execute(null);
            _ddf = ddf;
          }
          catch
          {
            // Any failure, including the one thrown above, is replaced by this generic exception,
            // so the inner cause is not kept.
            throw new Exception("An exception occurred while initializing the dbdict.txt file");
          }
        }
        return _ddf;
      }
    }

    public DbLinkFile DLF
    {
      get
      {
        // Same lazy parse-and-cache pattern as DDF, using the "DBLink" option.
        if (_dlf == null)
        {
          try
          {
            DbLinkFile dlf = new DbLinkFile();

            if (!dlf.Initialize(Options["DBLink"].ToString())) 
              throw new Exception("An exception occurred while initializing the dblink.txt file");

            dlf.Execute(null);
            _dlf = dlf;
          }
          catch
          {
            throw new Exception("An exception occurred while initializing the dblink.txt file");
          }
        }
        return _dlf;
      }
    }

    public override Relations  GetRelations(DSSource source)
    {
      if (source is SCTableSource)
      {
        // lookup primary key and construct relation
        SCTableSource scsource = source as SCTableSource;
        DbDictTable t = scsource.Parent.Table;
        string keyField = null;

        // The loop does not break, so with several primary keys the last one wins; only the first
        // field of the key is used.
        foreach (DbDictTableKey key in t.Keys.Keys)
        {
          if (key.Type == KeyTypes.Primairy) 
            keyField = (key.Fields[0] as DbDictField).ShadowFieldInfo.FieldName;
        }

        // With no primary key, or with one shadow table or none, there is nothing to join, so no
        // relations are returned.
        if (keyField == null)
          return null;

        else if (scsource.Parent.Table.ShadowTables.Tables.Count <= 1)
          return null;

        else
        {
          Relations rs = new Relations();
          foreach (DbDictShadowTable st in t.ShadowTables.Tables)
          {
            // Links this shadow table to each sibling on the key field; for example, three shadow
            // tables give this one two relations.
            if (st != scsource.Parent)
              rs.Add(new dsRelation(
                              source.Fields.FindField(keyField),
                              st.TableName,
                              keyField, dsRelation.Directions.Left));
          }
          return rs;
        }
      } 
      else 
        if (source is SCFileSource)
        {
          //  Get related Service Center files
          // ======================================
          DbDictTable dt = (source as SCFileSource).DictTable;

          foreach(DbTableLink link in DLF.tableLinks.tableLinks)
          {
            // Only the first link entry whose table name matches is used, because the method
            // returns from inside the loop.
            if (link.TableName == source.Name)
            {
              // Found it
              //===========
              Relations rs = new Relations();
              // Target file, target field and source field names are parallel lists read at the
              // same index.
              for(int ix = 0; ix < link.TargetFileNames.array.Count; ix++)
              {
                // Get the name of the target and source fields and construct the relation
                // =========================================================================
                string targetFileName = (string)link.TargetFileNames.array[ix];
                string targetfieldName = (string)link.TargetFieldNames.array[ix];
                SCFileSource target = FindDSSource(targetFileName) as SCFileSource;

                // A target name that does not resolve to a file source is skipped.
                if (target != null)
                {
                  string targetField = target.DictTable.FieldByName(targetfieldName).ShadowFieldInfo.FieldName;
                  string sourceField = dt.FieldByName(link.SourceFieldNames.array[ix].ToString()).
                    ShadowFieldInfo.FieldName;

                  // A source field with an empty shadow field name yields no relation for this
                  // index.
                  if (sourceField != string.Empty)
                  {
                    DSField field = source.Fields.FindField(sourceField);
                    rs.Add(new dsRelation(field, targetFileName, targetField, dsRelation.Directions.Right));
                  }
                }
              }
              // Returned even when empty once a matching link entry was found.
              return rs;
            }
          }
        }
      // Reached for other source types, or for a file source that has no link entry.
      return null;
    }

    private ArrayList Owners
    {
      get
      {
        if (_owners == null)
        {
          _owners = new ArrayList();
          _owners.Add("ServiceCenter");
        }
        return _owners;
      }
    }

    public override string[] SourceGroups
    {
      get
      {
        // A new array each time; the order decides which group FindDSSource searches first.
        return new string[2] {FILE_NAMES, SHADOW_NAMES};
      }
    }

    public override Sources GetSources(string sourceGroup)
    {
      Sources s = new Sources();
      switch(sourceGroup)
      {
          // Shadow table sources
          // =====================
        case SHADOW_NAMES:
          // Every dictionary table's shadow tables with a non-empty name become sources.
          foreach (DbDictTable dt in DDF.tables.tables)
            foreach (DbDictShadowTable t in dt.ShadowTables.Tables)
            {
              if (t.TableName != "")
              {
                SCTableSource source = new SCTableSource(t.TableName, Owners[0].ToString(), Catalog, t.TableAlias, t);
                s.Add(source);
              }
            }
          break;
        
          // Parent table sources
          // =====================
        case FILE_NAMES:
          // A dictionary table becomes a file source only if at least one of its shadow tables has
          // a non-empty name.
          foreach (DbDictTable t in DDF.tables.tables)
          {
            bool found = false;

            foreach (DbDictShadowTable dst in t.ShadowTables.Tables)
              if (dst.TableName != "")
              {
                found = true;
                break;
              }

            if (found)
            {
              SCFileSource source = new SCFileSource(t.TableName, Owners[0].ToString(), Catalog, t);
              s.Add(source);
            }
          }
          break;
      }
      // An unrecognised group name gives an empty Sources.
      return s;
    }

    public override string FormatSQL(Query query, FormatContext ctx = null)
    {
      Query q;

      // The rebuilt query is built from the source name, the selected fields and the Distinct flag
      // only.
      string name = query.From.Name;
      ArrayList array = new ArrayList();
      foreach (Field f in query.Select.Fields)
        array.Add(f);

      q = CollectQuery(name, array, false);

      q.Select.Distinct = query.Select.Distinct;
      // The context receives the rewritten query so that formatting works on the joined form.
      if (ctx != null)
        ctx.Query = q; 
      return DependsOn.FormatSQL(q, ctx);
    }

    /// <summary>
    /// Constructs the query to join the shadow tables on the primary key when the user selects shadow table fields 
    /// from several shadow tables.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="selection"></param>
    /// <param name="useAlias"></param>
    /// <returns></returns>
    private Query CollectQuery(string name, ArrayList selection, bool useAlias)
    {
      cQueryFiller qf  = new cQueryFiller(new Query());
      DSSource source = FindDSSource(name);

      // A shadow table maps to one underlying source aliased a0, and the selected fields keep
      // their aliases as given.
      if (source is SCTableSource)  // shadow table source, so just one source
      {
        qf.AddSource("a0", DependsOn.FindDSSource(source.Name, null), JoinType.None);
        foreach (Field f in selection)
          qf.AddField("a0", f.Column, f.Alias);
      } 
      else 
        if (source is SCFileSource) // file source, so query converted to joined query
        {
          Hashtable h = new Hashtable();
          // Get primary key as join condition for multiple shadow tables
          // ==============================================================
          SCFileSource scf = FindDSSource(name) as SCFileSource;
          string pkField = "";

          // Stops at the first primary key found, while GetRelations keeps the last one.
          foreach (DbDictTableKey key in scf.DictTable.Keys.Keys)
            if (key.Type == KeyTypes.Primairy)
            {
              pkField = (key.Fields[0] as DbDictField).ShadowFieldInfo.FieldName;
              break;
            }

          foreach(Field f in selection)
          {
            SCFileField scff = scf.Fields.FindField(f.Column) as SCFileField;
            string tableName = scff.ShadowTable.TableName;
            string alias = "";
            // The hashtable maps shadow table names to aliases. The first table becomes t0 with no
            // join, and each new table tN is inner joined to t0 on the primary key field. Fields
            // from tables A, B, A, C give A=t0, B=t1 and C=t2, with t0 joined to t1 and to t2.
            if (!h.ContainsKey(scff.ShadowTable.TableName))
            {
              alias = "t" + h.Count;
              if (h.Count == 0)
              {
                qf.AddSource(alias, DependsOn.FindDSSource(tableName, null), JoinType.None);
                h.Add(scff.ShadowTable.TableName, alias);
              }
              else
              {
                qf.AddSource(alias, DependsOn.FindDSSource(tableName, null), JoinType.Inner);
                qf.AddJoinCondition("t0", pkField, alias, pkField);
                h.Add(scff.ShadowTable.TableName, alias);
              }
            }
            else
              alias = (string)h[scff.ShadowTable.TableName];
            // When a field has no alias, its column name is used instead.
            qf.AddField(alias, f.Column, f.Alias ?? f.Column);
          }
        }
      // For a source that is neither kind, or a name that is not found, the query has no sources
      // or fields.
      return qf.query;
    }

    public override Fields GetFields(DSSource source)
    {
      Fields fields;
      
      if (source is SCTableSource)
      {
        fields = new Fields();
        SCTableSource ts = source as SCTableSource;
        if ((ts != null) && (ts.Parent != null))
        {
          // Only shadowed fields of the parent shadow table are listed, de-duplicated by field
          // name and sorted.
          foreach (DbDictField dsf in ts.Parent.Fields)
            if (dsf.ShadowFieldInfo.Shadowed)
            {
              string field = dsf.ShadowFieldInfo.FieldName;
              if (fields.FindField(field) == null)
                fields.Add(new DSField(field));
            }
          fields.Sort();
          return fields;
        }
        else
          throw new Exception("Table not found during retrieval of fields!");
      } 
      else 
        if (source is SCFileSource) 
        {
          SCFileSource dsource = source as SCFileSource;
          if ((dsource != null) &&(dsource.DictTable != null))
          {
            fields = new Fields();
            // Fields are collected across all shadow tables. The first table holding a field name
            // owns it and later duplicates are ignored, which decides which table CollectQuery
            // joins for that field.
            foreach (DbDictShadowTable dbsource in dsource.DictTable.ShadowTables.Tables)
            {
              foreach (DbDictField dsf in dbsource.Fields)
                if (dsf.ShadowFieldInfo.Shadowed)
                {
                  string field = dsf.ShadowFieldInfo.FieldName;
                  if (fields.FindField(field) == null)
                    fields.Add(new SCFileField(field, dbsource));
                }
            }
            fields.Sort();
            return fields;
          }
          else
          throw new Exception("Table not found during retrieval of fields!");
        }

      // Unknown field type
      // ===================
      throw new Exception("Unknown SC Fieldtype!'");
    }
  }
}
