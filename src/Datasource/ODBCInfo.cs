using Microsoft.Win32;

namespace LORBEFEN.Datasource
{
    /// <summary>Reads the system ODBC data sources from the registry (HKLM\SOFTWARE\ODBC\ODBC.INI).</summary>
    public static class ODBCInfo
    {
        internal const string OdbcIniKey = @"SOFTWARE\ODBC\ODBC.INI";

        /// <summary>The system DSN of that name, or null when it is not configured.</summary>
        public static ODBCDSN GetSystemDSN(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(OdbcIniKey + "\\" + name))
            {
                if (key == null) return null;
                return new ODBCDSN(name);
            }
        }
    }

    public class ODBCDSN
    {
        public ODBCDSN(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>The driver name the DSN is registered with under "ODBC Data Sources".</summary>
        public string GetDSNDriverName()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ODBCInfo.OdbcIniKey + "\\ODBC Data Sources"))
            {
                return key == null ? null : key.GetValue(Name) as string;
            }
        }
    }
}
