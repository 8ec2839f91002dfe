using System;
using System.Collections.Generic;
using qx.license;
using LORBEFEN.Datasource;
using LORBEFEN.Core;
using SYVIVO.Common;
using System.Data.SqlClient;
using System.Linq;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'DataSource'.<br/><br/>
	/// 
	/// </summary>
	[System.Serializable]
	public class DataSourceEntity : DataSourceEntityBase , System.IComparable
	{
		public string _decryptedCS = null;
        bool _icm_data_checked = false;
        static LORBEFEN.CollectionClasses.DataSourceCollection _dataSources = null;

        public static bool SkipCheckICM_DATA = false;
        private static Dictionary<int, LORBEFEN.Processing.CustomWeakReference<LORBEFEN.Datasource.DatasourceBase>> _datasourceInstances = new Dictionary<int, LORBEFEN.Processing.CustomWeakReference<LORBEFEN.Datasource.DatasourceBase>>();
        private static Dictionary<int, int> _sequenceChangeNumbers = new Dictionary<int, int>();

        public static void ClearDataSources()
        {
            _dataSources = null;
            _dataSourcesDict = null;
            _datasourceInstances.Clear();
        }

        public static LORBEFEN.CollectionClasses.DataSourceCollection DataSources
        {
            get
            {
                if (_dataSources == null)
                    GetDataSources();
                return _dataSources;                
            }
        }

        private static void GetDataSources()
        {
            // Cached only once fetched: a failed fetch must not leave an empty list behind.
            var dataSources = new LORBEFEN.CollectionClasses.DataSourceCollection();
            dataSources.GetMulti(null);
            _dataSources = dataSources;
            _dataSourcesDict = new Dictionary<string, DataSourceEntity>();
            var dsIDs = LORBEFEN.Datasource.DatasourceBase.GetDatasourceIds;
            for (int i = _dataSources.Count-1; i >= 0; i--)
            {
                _dataSourcesDict[_dataSources[i].Name.ToLower()] = _dataSources[i];
            }
        }

        private static Dictionary<string, DataSourceEntity> _dataSourcesDict;
        public static Dictionary<string, DataSourceEntity> DataSourcesDict
        {
            get
            {
                if (_dataSourcesDict == null)
                    GetDataSources();
                return _dataSourcesDict;
            }
        }

        public static DataSourceEntity ICM_Data
        {
            get
            {
                DataSourceEntity dsICM = null;
                DataSourceEntity.DataSourcesDict.TryGetValue("icm_data", out dsICM);
                return dsICM;
            }
        }

        public static string ImportConnectionString()
        {
            var dsICM = ICM_Data;
            if (dsICM == null)
                return null;
            return dsICM.ConnectionString.Replace("SQLOLEDB.1", LORBEFEN.Core.Settings.OleDBProviderForSqlServer).Replace("SQLOLEDB", LORBEFEN.Core.Settings.OleDBProviderForSqlServer);
        }

        public static void ImportConnectionStringOptions
            (out string server, out string database,
             out string username, out string password, out bool encrypt, out bool trustServerCertificate,
             string connStr = null)
        {
            ConnectionStringHelper csh = new ConnectionStringHelper();
            if (connStr == null)
                connStr = ImportConnectionString();

            csh.SetSafeConnectionString(connStr);
            bool bSSPI = csh["Integrated Security"] != null && csh["Integrated Security"] as string == "SSPI";
            server = csh["Data Source"] as string;
            database = csh["Initial Catalog"] as string;
            encrypt = csh["Encrypt"] as string == bool.TrueString;
            trustServerCertificate = csh["TrustServerCertificate"] as string == bool.TrueString;
            if (!bSSPI)
            {
                username = csh["User ID"] as string;
                password = csh["Password"] as string;
            }
            else
            {
                password = username = null;
            }
        }

        public static System.Data.OleDb.OleDbConnection ImportConnection(int connectTimeoutOverride = -1)
        {
            string connStr = ImportConnectionString();
            if (connStr == null)
                return null;
            var connectTimeout = connectTimeoutOverride != -1 ? connectTimeoutOverride : LORBEFEN.Core.Settings.GetSqlTimeOut_ICM_DATA;
                connStr += string.Format(";Connect timeout={0}", connectTimeout);
            return new System.Data.OleDb.OleDbConnection(connStr);
        }

        public void SetDataChecked()
        {
            _icm_data_checked = true;
        }

        private void CheckICM_DATA()
        {
            _icm_data_checked = true;
            if (SkipCheckICM_DATA)
                return;

        if (Name.ToLower() == "icm_data")
            {
	                try
	                {
    	                using (var conn = ImportConnection(5))
    	                {
		                conn.Open();
				                            
                        var functionMatchSubnet = @"create function dbo.fn_MatchSubnet(@ip bigint, @mask bigint) returns bit
begin
return case when ( ((@mask &0xff000000)) = 0xff000000 or (((@mask & 0xff000000)) = ((@ip &0xff000000))) )
and ( ((@mask &0xff0000)) = 0xff0000 or (((@mask & 0xff0000)) = ((@ip &0xff0000))) )
and ( ((@mask &0xff00)) = 0xff00 or (((@mask & 0xff00)) = ((@ip &0xff00))) )
and ( ((@mask &0xff))    = 255  or (((@mask & 0xff)) =     ((@ip &0xff)    )) ) then 1 else 0 end
end ";
                        const string functionMatchSubnetCleanup = @"IF (select count(1) from sysobjects where name = 'fn_MatchSubnet') = 1
drop function dbo.fn_MatchSubnet
";
                        const string storedProcCleanup = @"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[sp_FixCollations]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[sp_FixCollations]



";
                        
                        var storedProc = @"CREATE PROCEDURE [dbo].[sp_FixCollations](@tableName nvarchar(1000), @colName nvarchar(2000) = N'database_default')
AS
SET NOCOUNT ON
DECLARE @RC INT
DECLARE @colNameTest nvarchar(2000)
if (@colName = N'database_default') 
set @colNameTest = cast((SELECT DATABASEPROPERTYEX(db_name(), N'Collation')) as nvarchar(1000))
else
set @colNameTest = @colName


SET @RC = 1
WHILE @RC > 0
BEGIN
DECLARE @SQL nvarchar(max)
SELECT top 1 @SQL = N'ALTER TABLE [' + @tableName + N'] ALTER COLUMN [' + c.Name + N'] ' + t.name + N'('  +  + CASE WHEN c.prec = -1 THEN N'max' ELSE cast(c.prec as nvarchar(20)) END + N') COLLATE ' + @colName + N' NULL' + char(13) + char(10)
from sysobjects o
inner join syscolumns c on o.id = c.id
join systypes t on c.xtype = t.xtype
where o.name = @tableName and (c.collation IS NOT NULL AND c.collation <>  @colNameTest)
and c.xtype not in (99,35)
SET @RC = @@ROWCOUNT
EXEC(@SQL)
END

";
                        new System.Data.OleDb.OleDbCommand(
                            functionMatchSubnetCleanup +                                                 
                            "EXEC('" + functionMatchSubnet + "')", conn).ExecuteNonQuery();
                        new System.Data.OleDb.OleDbCommand(storedProcCleanup, conn).ExecuteNonQuery();
                        new System.Data.OleDb.OleDbCommand(storedProc, conn).ExecuteNonQuery();
    	                }
                     }
                    catch
                    {
                    }
            }
        }

        public override string ConnectionString
        {
            get
            {
             if(! _icm_data_checked)
                 CheckICM_DATA();

                if (_decryptedCS != null)
                    return _decryptedCS;

                if ((DataSourceType >= 10 && DataSourceType < 30) || DataSourceType == (int)LORBEFEN.Datasource.DataSourceType.Email)
                    _decryptedCS = Encryption.DecryptAsBase64(base.ConnectionString);
                else
                    _decryptedCS = base.ConnectionString;
                return _decryptedCS;
            }
            set
            {
                _icm_data_checked = false;
                _decryptedCS = value;
                if ((DataSourceType >= 10 && DataSourceType < 30) || DataSourceType == (int)LORBEFEN.Datasource.DataSourceType.Email)
                    base.ConnectionString = Encryption.EncryptAsBase64(_decryptedCS);
                else
                    base.ConnectionString = value;
                Changed();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceEntity"/> class.
        /// </summary>
        public DataSourceEntity() : base((SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory)(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory()), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)(new LORBEFEN.FactoryClasses.DataSourceEntityFactory()))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DataSource which data should be fetched into this DataSource object</param>
		public DataSourceEntity(System.Int32 rowID) : 
				base(rowID)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DataSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DataSource which data should be fetched into this DataSource object</param>
		/// <param name="validator">The custom validator object for this DataSourceEntity</param>
		public DataSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.DataSourceValidator validator) : 
				base(rowID, validator)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DataSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DataSource which data should be fetched into this DataSource object</param>
		/// <param name="validator">The custom validator object for this DataSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DataSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.DataSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataSourceEntity"/> class.
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DataSourceEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

#if !CF
		/// <summary>
		/// Private CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private DataSourceEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
#endif

        public int CompareTo(Object obj)
        {
            return this.Name.CompareTo(((DataSourceEntity)obj).Name);
        }

        public int SequenceChangeNumber
        {
            get
            {
                int iSequenceChangeNumber = 0;
                _sequenceChangeNumbers.TryGetValue(this.RowID, out iSequenceChangeNumber);
                return iSequenceChangeNumber;
            }
        }

        private LORBEFEN.Datasource.DatasourceBase GetWeakDSB()
        {
            LORBEFEN.Processing.CustomWeakReference<LORBEFEN.Datasource.DatasourceBase> wdsBase = null;
            if (_datasourceInstances.TryGetValue(this.RowID, out wdsBase))
            {
                var dsBase = (Datasource.DatasourceBase)wdsBase;
                if (dsBase != null)
                    return dsBase;
            }
            return null;
        }

        public void Changed()
        {
            if (this.RowID == 0)
                return;

            int iSequenceChangeNumber = 0;
            _sequenceChangeNumbers.TryGetValue(this.RowID, out iSequenceChangeNumber);
            iSequenceChangeNumber++;
            _sequenceChangeNumbers[this.RowID] = iSequenceChangeNumber;

            LORBEFEN.Datasource.DatasourceBase dsBase = GetWeakDSB();
            if (dsBase != null)
                dsBase.ReInit(this.ConnectionString);
            _options = null;
        }

        public static string SqlClientImportConnectionString(string connStr = null)
        {
            string server, database, username, password;
            bool encrypt;
            bool trustServerCertificate;
            ImportConnectionStringOptions(
                out server, out database, out username, out password,
                out encrypt, out trustServerCertificate, connStr);

            ConnectionStringHelper csh = new ConnectionStringHelper();
            if (username != null)
                csh.Assign(new
                {
                    Server = server,
                    Database = database,
                    User__Id = username,
                    Password = password
                });
            else
                csh.Assign(new
                {
                    Server = server,
                    Database = database,
                    Integrated__Security = "SSPI"
                });
            if (encrypt)
                csh.Append(new
                {
                    Encrypt = "yes",
                    TrustServerCertificate = trustServerCertificate ? "yes" : "no"
                });
            return csh.SafeConnectionString();
        }

        public static System.Data.SqlClient.SqlConnection SqlClientImportConnection
        {
            get
            {
                var connStr = SqlClientImportConnectionString();
                var conn = new System.Data.SqlClient.SqlConnection(connStr);
                conn.Open();
                return conn;
            }
        }

        Dictionary<string,string> _options = null;
        public string GetValue(string key)
        {
            string val = null;
            if (_options == null)
            {
                _options = new Dictionary<string, string>();
                foreach (string opt in this.ConnectionString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var part = opt.Split('=');
                    string value = "";
                    if(part.Length > 1)
                        value = part[1];
                        
                    _options[part[0].ToLower()] = value;
                }
            }
            _options.TryGetValue( key.ToLower(), out val);
            return val;    
        }

        public static string GetValue(string dsName, string key)
        {
            DataSourceEntity ds;
            DataSourceEntity.DataSourcesDict.TryGetValue(dsName.ToLower(), out ds);
            if (ds == null)
                return null;
            return ds.GetValue(key);
        }

        public LORBEFEN.Datasource.DatasourceBase GetDatasource()
        {
            LORBEFEN.Datasource.DatasourceBase dsBase = GetWeakDSB();
            if (dsBase != null)
                return dsBase;

            string connStr = this.ConnectionString;

            dsBase = CreateDatasource();
            dsBase.DataSourceEntity = this;
            if (connStr != null)
                dsBase.OptionsString = connStr;
            dsBase.Init();
            if(Name.ToUpper() != "ICM_DATA")
                _datasourceInstances[this.RowID] = new LORBEFEN.Processing.CustomWeakReference<LORBEFEN.Datasource.DatasourceBase>(dsBase);

            return dsBase;
        }

        public System.Type GetDataSourceTypeForLicense()
        {
            var dsType = GetDataSourceType();
            var ls = dsType == typeof(LORBEFEN.Datasource.LinkedServer) ? CreateDatasource() as LinkedServer : null;
            if (ls != null)
            {
                ls.OptionsString = this.ConnectionString;
                return ls.GetUnderlyingDSType();
            }
            return dsType;
        }

        public System.Type GetDataSourceType()
        {
            foreach (var dst in DatasourceBase.GetDatasourceTypes)
            {
                DSCatalogInfoAttribute ca = DatasourceBase.GetDSCatalog(dst);                
                if (ca == null)
                    continue;
                if(ca.DatasourceTypeID == this.DataSourceType)
                    return ca.DatasourceType;
            }
            return null;
        }

        public LORBEFEN.Datasource.DatasourceBase CreateDatasource()
        {
            var dstType = GetDataSourceType();
            if (dstType == null)
                return null;
            LORBEFEN.Datasource.DatasourceBase dsTarget = null;
            try
            {
                dsTarget = dstType.GetConstructor(new System.Type[] { }).Invoke(null) as LORBEFEN.Datasource.DatasourceBase;
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
            return dsTarget;
        }

        public string TypeName {
            get { return LORBEFEN.Datasource.DatasourceBase.TypeName(this.DataSourceType); }
        }
        public string TypeDescription 
        {
            get { return LORBEFEN.Datasource.DatasourceBase.TypeDescription(this.DataSourceType); }
        }
        public string LicenseInfo { 
            get
            {
                try
                {
                    ModuleRequireLicenseAttribute licenseRead;
                    ModuleRequireLicenseAttribute licenseWrite = null;
                    if (this.DataSourceType == 40)
                    {
                        var ls = CreateDatasource() as LinkedServer;
                        var type = this.GetDataSourceTypeForLicense();
                        if (type == null)
                            return "";
                        licenseRead = (ModuleRequireLicenseAttribute)(type.GetCustomAttributes(typeof(ModuleRequireLicenseAttribute), false)[0]);
                        ls.OptionsString = ConnectionString;
                        if(ls.Direct != null)
                            licenseWrite = (ModuleRequireLicenseAttribute)(ls.Direct.GetType().GetCustomAttributes(typeof(ModuleRequireLicenseAttribute), false)[0]);
                    }
                    else
                    {
                        licenseRead = LORBEFEN.Datasource.DatasourceBase.LicenseInfo(this.DataSourceType, LicenseType.Export);
                        licenseWrite = LORBEFEN.Datasource.DatasourceBase.LicenseInfo(this.DataSourceType, LicenseType.Import);
                    }
                    string sRead = "";
                    if (licenseRead != null)
                    {
                        if (SYVIVOLicense.Instance.CheckModule(licenseRead.Module, LicenseType.Export) == ModuleState.NotLicensed)
                            sRead += "Read: Not licensed";
                        else
                        {
                            var right = SYVIVOLicense.Instance.GetModule(licenseRead.Module)[LicenseType.Export];
                            sRead += "Read: " + right.ToString();
                        }
                    }
                    sRead += " ";
                    string sWrite = "";
                    if (licenseWrite != null)
                    {
                        if (SYVIVOLicense.Instance.CheckModule(licenseWrite.Module, LicenseType.Import) == ModuleState.NotLicensed)
                            sWrite += "Write: Not licensed";
                        else {
                            var right = SYVIVOLicense.Instance.GetModule(licenseWrite.Module)[LicenseType.Import];
                            sWrite = "Write: " + right.ToString();
                        }
                    }

                    return sRead + sWrite;
                }
                catch { return ""; }                           
            } 
        }
    }
}
