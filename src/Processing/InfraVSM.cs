/*
 * Calls a SOAP service operation once for each row of an imported source table and stores every
 * response in a result table on the import database. Login builds a WCF channel and keeps the
 * returned session id. Execute then reads the selected source rows, and for each row it builds a
 * request by reflection from the mapping links, invokes the operation named by Mappings.Target and
 * writes the response. An InfraRunInfo object carries the reflected fields, the open connection,
 * the reader and the cached insert commands from row to row, so the table and basic command are
 * set up on the first row while DataSet columns are added as they appear. Login must come before
 * Execute, and the IMappingMetaService members list operations and their request fields for
 * mapping design.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Net;
using LORBEFEN.Webservices.InfraAPI;
using System.ServiceModel;
using System.Data.OleDb;
using System.IO;
using System.Data;
using LORBEFEN.EntityClasses;
using LORBEFEN.Datasource;
using LORBEFEN.Datasource.Connector;
using SYVIVO.Common;
using qx.license;
using System.Text;
using LORBEFEN.CodeLibrary;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Channels;

namespace LORBEFEN.Processing
{
  /// <summary>
  /// Infra 8 Landscape interface object class
  /// </summary>
  [ModuleRequireLicense(qx.license.ModuleType.VirtualSourceAcquisition, LicenseType.Session)]
  [LORBEFENModule(ICMModuleID.Infra, "Infra")]
  public class InfraVSM : MappingMetaEngine, IMappingMetaService
  {
    public const string cObjectAttach = "ObjectAttach";
    public const string cxContent = "xContent";

    /// <summary>
    /// A virtual target column offered only for ObjectAttach; the value mapped to it is a file
    /// path, and the file's bytes are written into the xContent field.
    /// </summary>
    public const string cxContentPath = "xContentPath";

    //to prevent name clash between field name and parameter name
    const string cKeyPrefix = "Source_";
    /// <summary>
    /// Request field that receives the unmapped, non-key links as a list of CustomParamData; it is
    /// also hidden from the target column list.
    /// </summary>
    const string caCustomParameters = "aCustomParameters";

    /// <summary>
    /// Optional hook used by the certificate callback only when TLS validation reports errors; if
    /// it returns true the certificate is accepted, and while it is null any error rejects the
    /// certificate.
    /// </summary>
    public static Func<bool> certInvalid = null;

    #region private fields
    /// <summary>
    /// Set by a successful Login and cleared by Logout or a failed login; Connected reports whether
    /// it is set, and it is copied into the sID field of every request.
    /// </summary>
    private string sessionID;
    /// <summary>
    /// Channel created at login and set back to null whenever the session is cleared.
    /// </summary>
    private IServiceManager manager;

    private List<string> _targets;
    private Dictionary<string, List<string>> _targetFields;

    /// <summary>
    /// Request fields that this class fills itself (session, login data, custom parameters), so
    /// they are left out of the target column list.
    /// </summary>
    static HashSet<string> _filteredFields = new HashSet<string>() { 
      "sID", "sLoginUserID", "sLoginPassword", "sDatabase", caCustomParameters
    };

    #endregion

    #region init
    /// <summary>
    /// Ctor.
    /// </summary>
    public InfraVSM(Context context)
        : base(context)
    {
    }

    /// <summary>
    /// Runs once, when the type is first used; ServicePointManager's callback is process-wide, so
    /// the handler also decides for other HTTPS requests in the same application domain.
    /// </summary>
    static InfraVSM()
    {
      ServicePointManager.ServerCertificateValidationCallback
              = new RemoteCertificateValidationCallback(IgnoreCertificateErrorHandler);
    }

    /// <summary>
    /// Accepts the certificate when there are no policy errors; otherwise the result comes from
    /// certInvalid.
    /// </summary>
    public static bool IgnoreCertificateErrorHandler(
          object sender,
          X509Certificate certificate,
          X509Chain chain,
          SslPolicyErrors sslPolicyErrors)
    {
      if (sslPolicyErrors == SslPolicyErrors.None)
        return true;

      if (certInvalid != null && certInvalid())
        return true;

      return false;
    }
    #endregion

    // Login to Infra
    public void Login(InfraDatasource infraDS)
    {
      string server = infraDS.GetConnectionOption("Server");
      string port = infraDS.GetConnectionOption("Port");
      string systemName = infraDS.GetConnectionOption("SystemName");
      string username = infraDS.GetConnectionOption("Username");
      string password = infraDS.GetConnectionOption("Password");
      // An empty UrlOverride, the default, means the URL is built from Server, Port and
      // SystemName.
      string address = infraDS.GetConnectionOption("UrlOverride", "");


      // A second Login without a Logout throws rather than replacing the current session.
      if (!string.IsNullOrEmpty(sessionID))
        throw new Exception("Already logged in to Infra service");
        
      string url;
      
      if (!string.IsNullOrWhiteSpace(address))
      {
        url = address;
      }
      else
      {
        port = string.IsNullOrWhiteSpace(port) ? "" : ":" + port.Trim();
        url = string.Format("{3}://{0}{1}/{2}/ServiceManager.svc", server, port, systemName, port == ":443" ? "https" : "http");
      }
      EndpointAddress endPoint = new EndpointAddress(url);

      BasicHttpBinding binding;
      // In the built-URL case port now reads ":443", so the comparison with "443" can only match
      // the raw option when UrlOverride is used; https endpoints need Transport security.
      if (url.StartsWith("https") || port == "443")
        binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
      else
        binding = new BasicHttpBinding();

      // Raises the WCF default limit of 65536 bytes so that large responses, such as DataSets, are
      // not rejected.
      binding.MaxReceivedMessageSize = int.MaxValue;

      var endpointUri = new Uri(url);

      var factory = new ServiceManagerClient(binding, endPoint);
      manager = factory.ChannelFactory.CreateChannel();

      try
      {
        LoginRequest loginReq = new LoginRequest()
        {
          sUserID = username,
          sPassword = password,
          sDatabase = systemName
        };

        LoginResponse loginRes = manager.Login(loginReq);

        // A non-success return code is thrown with the service's message; the catch below then
        // resets state so that Login can be tried again.
        if (loginRes.Ret != APIReturn.API_SUCCESS) throw new Exception(loginRes.sMessage);

        sessionID = loginRes.sID;
      }
      catch
      {
        sessionID = null;
        manager = null;
        throw;
      }
    }

    //logout from Infra
    public void Logout()
    {
      // Calling Logout without a session throws.
      if (string.IsNullOrEmpty(sessionID)) throw new Exception("Already logged out from Infra service");

      try
      {
        LogoutRequest logoutReq = new LogoutRequest()
        {
          sID = sessionID
        };

        manager.Logout(logoutReq);

      }
      finally
      {
        // clear session
        sessionID = null;
        // Because this is in the finally block, the object goes back to the logged-out state even
        // when the Logout call throws.
        manager = null;
      }
    }

    //check whether connected
    public bool Connected
    {
      get
      {
        return !string.IsNullOrWhiteSpace(sessionID);
      }
    }

    public string SourceTable
    {
      // Name built from the system prefix, "IMPORTED_" and the mapping's source name; ResultTable
      // uses the task name the same way.
      get { return System.Prefix.Value + "IMPORTED_" + this.Mappings.Source; }
    }

    public string ResultTable
    {
      get
      {
        return System.Prefix.Value + "IMPORTED_" + MainTask.Name;
      }
    }

    //fetch data from Infra
    public void Execute(SimpleSelection selection)
    {
      if (!Connected) throw new Exception("Not connected!");

      string sqlNew = SQLBuilder.EmptyTable(ResultTable);

      string selString;
      // PrepareSelection reflects on the manager's type, which is why the connection check has to
      // come first.
      InfraRunInfo info = PrepareSelection(selection, out selString);

      using (OleDbConnection connect = DataSourceEntity.ImportConnection(-1))
      {
        connect.Open();
        new OleDbCommand(sqlNew, connect).ExecuteNonQuery();

        // Stored so that table creation, column queries and inserts all run on this same open
        // connection.
        info.Connection = connect;
        OleDbCommand sqlSel = new OleDbCommand(selString, connect);

        using (IDataReaderEx dataReader = new DataReaderEx(sqlSel.ExecuteReader()))
        {

          info.SourceReader = dataReader;

          ProcessSelection(info);

        }
      }//using OleDbConnect 
    }

    private void ProcessSelection(InfraRunInfo run)
    {
      // One service call per source row; Result and DataTable are overwritten on each row.
      while (run.SourceReader.Read())
      {
        object request = CreateAndFillRequest(run);

        // The operation is called by reflection, so exceptions from the service arrive wrapped in
        // TargetInvocationException.
        run.Result = run.Method.Invoke(manager, new object[] { request });

        WriteResult(run);
      }//while
    }

    private InfraRunInfo PrepareSelection(SimpleSelection selection, out string query)
    {
      // An unknown operation name stops the run here, before any source row is read.
      MethodInfo method = manager.GetType().GetMethod(this.Mappings.Target);
      if (method == null) throw new Exception("Function " + this.Mappings.Target + " does not exist in InfraAPI");

      InfraRunInfo run = new InfraRunInfo();

      run.Method = method;
      // Only the first parameter is used, since the operation is called with the single request
      // object that is built.
      run.ParamType = method.GetParameters()[0].ParameterType;

      // Null when the request type has no such field; unmapped links are then dropped.
      run.CustomParamsField = run.ParamType.GetField(caCustomParameters);
      FieldInfo[] fieldInfos = run.ParamType.GetFields();
      // Lets CreateAndFillRequest find target fields by name; a TargetColumn that is missing from
      // the request type throws KeyNotFoundException there.
      run.FieldInfoDict = new Dictionary<string, FieldInfo>();
      foreach (var fi in fieldInfos)
      {
        run.FieldInfoDict[fi.Name] = fi;
      }


      run.InfraDS = this.Datasource<InfraDatasource>();

      string from = "";

      if (selection == null)
        query = String.Format("Select * from [{0}] A {1}", EscapeIdentifier(SourceTable), from);
      else
        query = PrepareSelectionAndSql(selection, SourceTable, from, null);

      run.FieldSessionID = run.ParamType.GetField("sID");

      // Every public field of the response type becomes a result column; if several are DataSets,
      // the loop keeps the last one as the one expanded into rows.
      run.ResultFields = method.ReturnType.GetFields();
      for (int idx = 0; idx < run.ResultFields.Length; idx++)
      {
        FieldInfo info = run.ResultFields[idx];
        if (info.FieldType == typeof(DataSet))
        {
          run.ResultSetFieldInfo = info;
        }
      }
      return run;
    }

    private void WriteResult(InfraRunInfo run)
    {
      DataSet resultSet = null;
      
      if (run.ResultSetFieldInfo != null)
        resultSet = run.ResultSetFieldInfo.GetValue(run.Result) as DataSet;


      // Reset on each row; only the first table of the response DataSet is used.
      run.DataTable = null;
      if (resultSet != null && resultSet.Tables.Count > 0)
      {
        run.DataTable = resultSet.Tables[0];
      }

      // The first row creates or truncates the table and builds the basic insert; later rows reuse
      // it.
      if (run.BasicInsertCmd == null)
      {
        CreateBasicTableAndCommand(run);
      }

      if (run.DataTable != null)
      {
        ExtendTableAndCommand(run);
      }

      if (run.DataTable != null)
      {
        InsertExtended(run);
      }
      else
      {
        InsertBasic(run);
      }
    }

    /// <summary>
    /// Writes one row for each DataTable row, each time repeating the scalar response fields and
    /// the key columns; rowIdx -1 ends the loop. With 3 rows the passes write rows 0, 1 and 2,
    /// rowIdx reaches 3 and becomes -1, giving three inserts. An empty table still produces one
    /// insert, because the end is only detected inside the pass.
    /// </summary>
    private static void InsertExtended(InfraRunInfo run)
    {
      int rowIdx = 0;
      while (rowIdx >= 0)
      {
        for (int fldIdx = 0; fldIdx < run.ResultFields.Length; fldIdx++)
        {
          if (run.ResultFields[fldIdx].FieldType != typeof(DataSet))
          {
            run.ExtendedInsertCmd.Parameters[run.ResultFields[fldIdx].Name].Value =
              run.ResultFields[fldIdx].GetValue(run.Result);
          }
          else if (run.DataTable != null)
          {
            if (rowIdx == run.DataTable.Rows.Count)
            {
              rowIdx = -1;
            }
            else
            {
              //not optimal, but not critical either
              var resultSet = run.DataTable.Rows[rowIdx].ItemArray;

              // Parameter names are "<field>_<column>"; for field "dsResult", pnl is 9, so
              // "dsResult_Name".Substring(9) gives "Name".
              int pnl = run.ResultFields[fldIdx].Name.Length + 1;
              foreach (var pName in run.ResultSetTypes.Keys)
              {
                string colName = pName.Substring(pnl);
                // ResultSetTypes also holds columns from earlier responses; any column missing
                // from this response's table gets DBNull.
                int cIdx = run.DataTable.Columns.IndexOf(colName);
                object val = cIdx != -1 ? resultSet[cIdx] : DBNull.Value;
                run.ExtendedInsertCmd.Parameters[pName].Value = val;
              }
              rowIdx++;
            }
          }
        }

        foreach (var sKey in run.KeyFieldTypes.Keys)
        {
          // Key values come from the current source row and go under the "Source_" prefixed
          // parameter names.
          run.ExtendedInsertCmd.Parameters[cKeyPrefix + sKey].Value = run.SourceReader.GetValue(run.KeySourceColumns[sKey]);
        }

        run.ExtendedInsertCmd.ExecuteNonQuery();

        //cleanup
        for (int i = 0; i < run.ExtendedInsertCmd.Parameters.Count; i++)
        {
          // Clearing every parameter keeps values from this row from carrying into the next
          // insert.
          run.ExtendedInsertCmd.Parameters[i].Value = DBNull.Value;
        }

        //only make another pass if we have a dataset and not all rows are written
        if (run.DataTable == null || rowIdx == run.DataTable.Rows.Count)
        { rowIdx = -1; }
      }
    }

    /// <summary>
    /// Used when the response has no DataSet table: one row of scalar fields plus the key columns.
    /// </summary>
    private static void InsertBasic(InfraRunInfo run)
    {
      for (int fldIdx = 0; fldIdx < run.ResultFields.Length; fldIdx++)
      {
        if (run.ResultFields[fldIdx].FieldType != typeof(DataSet))
        {
          run.BasicInsertCmd.Parameters[run.ResultFields[fldIdx].Name].Value =
            run.ResultFields[fldIdx].GetValue(run.Result);
        }
      }

      foreach (var sKey in run.KeyFieldTypes.Keys)
      {
        run.BasicInsertCmd.Parameters[cKeyPrefix + sKey].Value = run.SourceReader.GetValue(run.KeySourceColumns[sKey]);
      }

      run.BasicInsertCmd.ExecuteNonQuery();

      //cleanup
      for (int i = 0; i < run.BasicInsertCmd.Parameters.Count; i++)
      {
        run.BasicInsertCmd.Parameters[i].Value = DBNull.Value;
      }
    }

    private object CreateAndFillRequest(InfraRunInfo run)
    {

      // The request is created through the request type's parameterless constructor.
      object request = Activator.CreateInstance(run.ParamType);

      //read and process mapping lines
      List<CustomParamData> userCustomParams = null;
      foreach (MappingLinkEntity row in this.MappingLinks)
      {
        if (!row.DisplayOnly)
        {
          object val = run.SourceReader.GetValue(row.SourceColumn);

          if (row.TargetColumn == cxContentPath && val != null)
          {
            // A relative path is joined to the BaseFolder option; if the file can't be read, the
            // value becomes null rather than stopping the run.
            string fpath = (string)val;
            if (!Path.IsPathRooted(fpath))
              fpath = Path.Combine(run.InfraDS.GetConnectionOption("BaseFolder"), fpath);
            try
            {
              val = File.ReadAllBytes(fpath);
            }
            catch
            {
              val = null;
            }
          }

          // Links without a target column become custom parameters keyed by link name, unless they
          // are keys; key links only feed the result's Source_ columns.
          if (String.IsNullOrEmpty(row.TargetColumn))
          {
            if (!row.IsKey && run.CustomParamsField != null)
            {
              if (userCustomParams == null)
              {
                userCustomParams = new List<CustomParamData>();
              }
              var parData = new CustomParamData() { Key = row.Name, Value = val };

              userCustomParams.Add(parData);
            }
          }
          else
          {
            string tfName = row.TargetColumn == cxContentPath ? cxContent : row.TargetColumn;

            FieldInfo destFInfo = run.FieldInfoDict[tfName];
            // Enum targets take the first entry of Enum.GetValues when the value is null, and
            // otherwise are parsed from the value's text, so either a member name or a numeric
            // string works.
            if (destFInfo.FieldType.IsEnum)
            {
              if (val == null)
                val = Enum.GetValues(destFInfo.FieldType).GetValue(0);
              else
                val = Enum.Parse(destFInfo.FieldType, val.ToString());
            }
            // A string going to byte[] is encoded with Encoding.Default; any other mismatch goes
            // through Convert.ChangeType, so "42" for an Int32 field becomes 42, and conversions
            // it can't do throw.
            if (val != null && val.GetType() != destFInfo.FieldType)
            {
              if (val is string && destFInfo.FieldType == typeof(byte[]))
              {
                val = Encoding.Default.GetBytes((string)val);
              }
              else
                val = Convert.ChangeType(val, destFInfo.FieldType);
            }

            destFInfo.SetValue(request, val);
          }
        }
      }

      if (userCustomParams != null)
      {
        // Assigned only when at least one custom parameter exists; otherwise the field keeps its
        // default value.
        run.CustomParamsField.SetValue(request, userCustomParams);
      }

      //set session
      run.FieldSessionID.SetValue(request, sessionID);

      return request;
    }

    /// <summary>
    /// Maps a CLR type to an OleDb parameter type by its full name; any other type, including enums
    /// and Nullable&lt;T&gt;, falls back to VarChar.
    /// </summary>
    private static OleDbType GetOleDbType(Type type)
    {
      switch (type.FullName)
      {
        case "System.SByte": return OleDbType.TinyInt;
        case "System.Byte": return OleDbType.UnsignedTinyInt;
        case "System.Int16": return OleDbType.SmallInt;
        case "System.Int32": return OleDbType.Integer;
        case "System.Int64": return OleDbType.BigInt;
        case "System.UInt16": return OleDbType.UnsignedSmallInt;
        case "System.UInt32": return OleDbType.UnsignedInt;
        case "System.UInt64": return OleDbType.UnsignedBigInt;
        case "System.DateTime": return OleDbType.Date;
        case "System.Boolean": return OleDbType.Boolean;
        case "System.Char": return OleDbType.Char;
        case "System.Double": return OleDbType.Double;
        case "System.Single": return OleDbType.Single;
        case "System.Decimal": return OleDbType.Decimal;
        case "System.Guid": return OleDbType.Guid;
        case "System.String": return OleDbType.VarChar;
        case "System.Byte[]": return OleDbType.LongVarBinary;
      }
      return OleDbType.VarChar;
    }

    // doubles closing brackets so a name can be placed between [ and ]
    private static string EscapeIdentifier(string name)
    {
      // A null name passes through unchanged.
      return name == null ? name : name.Replace("]", "]]");
    }

    /// <summary>
    /// On the first call it loads the result table's existing column names and creates
    /// ResultSetTypes. Each call then registers any new DataTable columns as
    /// "&lt;field&gt;_&lt;column&gt;", adds only those missing from the table, and rebuilds the
    /// insert when something new was registered. For example, columns A and B add ds_A and ds_B; a
    /// later response with A and C adds only ds_C.
    /// </summary>
    void ExtendTableAndCommand(InfraRunInfo run)
    {
      if (run.ExistingFields == null)
      {
        run.ExistingFields = new HashSet<string>();
        string cmdTextEx = "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = ?";
        OleDbCommand cmdSqlEx = new OleDbCommand(cmdTextEx, run.Connection);
        cmdSqlEx.Parameters.AddWithValue("TableName", ResultTable);
        using (IDataReader reader = cmdSqlEx.ExecuteReader())
        {
          while (reader.Read())
          {
            run.ExistingFields.Add(reader.GetString(0));
          }
        }

        run.ResultSetTypes = new Dictionary<string, Type>();
      }

      string resultSetFieldName = run.ResultSetFieldInfo.Name;

      StringBuilder alterCmd = new StringBuilder();
      alterCmd.AppendFormat("ALTER TABLE [{0}] ADD ", EscapeIdentifier(ResultTable));

      bool hasFields = false;
      bool hasNewFields = false;
      foreach (DataColumn col in run.DataTable.Columns)
      {
        string fieldName = resultSetFieldName + "_" + col.ColumnName;
        if (!run.ResultSetTypes.ContainsKey(fieldName))
        {
          run.ResultSetTypes.Add(fieldName, col.DataType);

          if (!run.ExistingFields.Contains(fieldName))
          {
            alterCmd.AppendFormat(" [{0}] {1},",
              EscapeIdentifier(fieldName),
              SYVIVO.Common.TypeMapping.DotNetType2SqlType(run.ResultSetTypes[fieldName], true));
            hasNewFields = true;
          }
          hasFields = true;
        }
      }
      if (hasFields)
      {
        if (hasNewFields)
        {
          // Removes the trailing comma after the last added column.
          alterCmd.Length = alterCmd.Length - 1;
          OleDbHelper.ExecuteNonQuery(run.Connection, alterCmd.ToString(), CommandType.Text, LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA
            , false);
        }
        run.ExtendedInsertCmd = CreateInsert(run, true);
      }
    }

    void CreateBasicTableAndCommand(InfraRunInfo run)
    {
      // Keys are kept in a SortedDictionary, so CREATE, INSERT and parameter lists all list key
      // columns in the same name order.
      run.KeyFieldTypes = new SortedDictionary<string, Type>();
      run.KeySourceColumns = new Dictionary<string, string>();
      foreach (MappingLinkEntity row in this.MappingLinks)
      {
        if (row.IsKey)
        {
          // The key column's type is taken from the first source row's value; values in later rows
          // go into a column of that type.
          Type type = run.SourceReader.GetValue(row.SourceColumn).GetType();
          run.KeyFieldTypes.Add(row.Name, type);
          run.KeySourceColumns.Add(row.Name, row.SourceColumn);
        }
      }

      string targetTableName = ResultTable;
      // OBJECT_ID gives NULL when the table doesn't exist; the name is bracket-escaped and then
      // has its quotes doubled for the string literal.
      string cmdText = String.Format("SELECT OBJECT_ID(N'[{0}]', N'U')", EscapeIdentifier(targetTableName).Replace("'", "''"));

      object queryResult =
          OleDbHelper.ExecuteScaler(run.Connection, cmdText, CommandType.Text);

      if (queryResult != DBNull.Value)
      {
        String truncateStatement = String.Format("TRUNCATE TABLE [{0}]", EscapeIdentifier(targetTableName));
        // An existing table keeps its columns, including DataSet columns from earlier runs, which
        // ExtendTableAndCommand then finds through INFORMATION_SCHEMA.
        Job.ExecuteDirectNQ(run.Connection, truncateStatement, false);
      }
      else
      {
        StringBuilder sqlNew = new StringBuilder();
        // A new table gets an identity ICM_RowID, one column per response field other than the
        // DataSet one, and the Source_ key columns, and is then given a clustered primary key on
        // ICM_RowID in the same batch.
        sqlNew.AppendFormat("CREATE TABLE [{0}] ( ICM_RowID int identity(1,1)", EscapeIdentifier(targetTableName));
        for (int fldIdx = 0; fldIdx < run.ResultFields.Length; fldIdx++)
        {
          FieldInfo info = run.ResultFields[fldIdx];
          if (info != run.ResultSetFieldInfo)
          {
            sqlNew.AppendFormat(", [{0}] {1}", info.Name,
              SYVIVO.Common.TypeMapping.DotNetType2SqlType(info.FieldType, true));
          }
        }

        foreach (var sKey in run.KeyFieldTypes.Keys)
        {
          sqlNew.AppendFormat(", [{0}{1}] {2}"
            , cKeyPrefix, EscapeIdentifier(sKey), SYVIVO.Common.TypeMapping.DotNetType2SqlType(run.KeyFieldTypes[sKey], true));
        }

        sqlNew.Append(")\r\n");


        if (run.Connection.State == ConnectionState.Closed)
          run.Connection.Open();

        sqlNew.AppendFormat("ALTER TABLE dbo.[{0}] ADD CONSTRAINT\r\n", EscapeIdentifier(targetTableName));
        sqlNew.AppendFormat("[PK__{0}] PRIMARY KEY CLUSTERED ( ICM_RowID )\r\n", EscapeIdentifier(targetTableName));
        sqlNew.Append("WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

        new OleDbCommand(sqlNew.ToString(), run.Connection).ExecuteNonQuery();

      }

      run.BasicInsertCmd = CreateInsert(run, false);
    }

    /// <summary>
    /// OleDb binds "?" placeholders by position, so the column list, the placeholders and the
    /// parameters are built by three loops that go through the same fields in the same order; the
    /// parameter names are used only for lookup when values are set.
    /// </summary>
    OleDbCommand CreateInsert(InfraRunInfo run, bool createResultFields)
    {
      StringBuilder sqlIns = new StringBuilder();
      sqlIns.AppendFormat("INSERT INTO [{0}] ( ", EscapeIdentifier(ResultTable));
      for (int fldIdx = 0; fldIdx < run.ResultFields.Length; fldIdx++)
      {
        if (run.ResultFields[fldIdx].FieldType != typeof(DataSet))
        {
          sqlIns.AppendFormat("[{0}], ", run.ResultFields[fldIdx].Name);
        }
      }
      foreach (var sKey in run.KeyFieldTypes.Keys)
      {
        sqlIns.AppendFormat("[{0}{1}], ", cKeyPrefix, EscapeIdentifier(sKey));
      }
      if (createResultFields)
      {
        foreach (var sKey in run.ResultSetTypes.Keys)
        {
          sqlIns.AppendFormat("[{0}], ", EscapeIdentifier(sKey));
        }
      }
      // Removes the trailing ", " left after the last column name.
      sqlIns.Length -= 2;

      sqlIns.Append(") VALUES (");
      for (int fldIdx = 0; fldIdx < run.ResultFields.Length; fldIdx++)
      {
        if (run.ResultFields[fldIdx].FieldType != typeof(DataSet))
          sqlIns.Append("?, ");
      }
      for (int fldIdx = 0; fldIdx < run.KeyFieldTypes.Count; fldIdx++)
      {
        sqlIns.Append("?, ");
      }
      if (createResultFields)
      {
        for (int fldIdx = 0; fldIdx < run.ResultSetTypes.Count; fldIdx++)
        {
          sqlIns.Append("?, ");
        }
      }
      sqlIns.Length -= 2;
      sqlIns.Append(")");

      OleDbCommand insert = new OleDbCommand(sqlIns.ToString(), run.Connection);

      for (int fldIdx = 0; fldIdx < run.ResultFields.Length; fldIdx++)
      {
        if (run.ResultFields[fldIdx].FieldType != typeof(DataSet))
        {
          insert.Parameters.Add(run.ResultFields[fldIdx].Name,
            GetOleDbType(run.ResultFields[fldIdx].FieldType));
        }
      }
      foreach (var sKey in run.KeyFieldTypes.Keys)
      {
        insert.Parameters.Add(cKeyPrefix + sKey, GetOleDbType(run.KeyFieldTypes[sKey]));
      }

      if (createResultFields)
      {
        foreach (var pName in run.ResultSetTypes.Keys)
        {
          insert.Parameters.Add(pName, GetOleDbType(run.ResultSetTypes[pName]));
        }
      }

      return insert;
    }

    /// <summary>
    /// Per-run state created by PrepareSelection and filled in by Execute and the table-building
    /// methods; it is shared by every row of one Execute call.
    /// </summary>
    class InfraRunInfo
    {
      public HashSet<string> ExistingFields;
      public MethodInfo Method;
      public Type ParamType;
      public FieldInfo CustomParamsField;
      public Dictionary<string, FieldInfo> FieldInfoDict;
      public InfraDatasource InfraDS;
      public FieldInfo FieldSessionID;
      public IDataReaderEx SourceReader;
      public OleDbConnection Connection;
      public FieldInfo[] ResultFields;
      public Dictionary<string, Type> ResultSetTypes;
      public DataTable DataTable;
      public SortedDictionary<string, Type> KeyFieldTypes;
      public Dictionary<string, string> KeySourceColumns;
      public OleDbCommand BasicInsertCmd;
      public OleDbCommand ExtendedInsertCmd;
      public object Result;
      public FieldInfo ResultSetFieldInfo;
    }


    #region implement IMappingMetaService

    /// <summary>
    /// Also creates the field cache read by GetTargetFields, so Targets has to be read before
    /// TargetColumns.
    /// </summary>
    void InitTargets()
    {
      _targets = new List<string>();
      _targetFields = new Dictionary<string, List<string>>();
      //add methods
      foreach (MethodInfo method in typeof(IServiceManager).GetMethods())
      {
        _targets.Add(method.Name);
      }
      _targets.Sort();
    }

    /// <summary>
    /// Returns the request fields minus the filtered ones, adding cxContentPath for ObjectAttach.
    /// An unknown operation yields an empty list that is not cached, so the next call tries the
    /// lookup again.
    /// </summary>
    private List<string> GetTargetFields(string targetName)
    {
      List<string> fieldsArr;
      if (_targetFields.TryGetValue(targetName, out fieldsArr))
        return fieldsArr;

      fieldsArr = new List<string>();

      try
      {
        FieldInfo[] fieldInfos = typeof(IServiceManager).GetMethod(targetName).GetParameters()[0].ParameterType.GetFields();
        foreach (FieldInfo info in fieldInfos)
        {
          string name = info.Name;
          if (!_filteredFields.Contains(name))
            fieldsArr.Add(info.Name);
        }
        if (targetName == cObjectAttach)
          fieldsArr.Add(cxContentPath);
        _targetFields[targetName] = fieldsArr;
      }
      catch { }

      return fieldsArr;
    }

    /// <summary>
    /// list of Target columns (fields of Infra Table).
    /// </summary>
    public List<string> TargetColumns
    {
      get
      {
        return GetTargetFields(_mappings.Target);
      }
    }

    /// <summary>
    /// collection of Infra functions
    /// </summary>
    public List<string> Targets
    {
      get
      {
        if (_targets == null)
          InitTargets();
        return _targets;
      }
    }

    public bool SupportTargetFilter
    {
      get { return false; }
    }

    public string ConsolidationPrefix
    {
      get { return "IV"; }
    }
    #endregion

  }
}
