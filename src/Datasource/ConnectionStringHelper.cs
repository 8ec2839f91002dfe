using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Data.Common;

namespace LORBEFEN.Datasource
{
    // Helper class for .NET connection string usage
    // Used to both Read and write connections strings, this helper 
    // can accept any parameter and will format accordingly in all cases.
    public class ConnectionStringHelper
    {
    	// Access the connection options by property index
        public object this[string keyword]
        {
            get
            {
                // A missing keyword returns null here instead of throwing as the builder indexer
                // would.
                if (_connectionOptions.ContainsKey(keyword))
                    return _connectionOptions[keyword];
                else
                    return null;
            }
            set
            {
                _connectionOptions[keyword] = value;
            }
        }

    	// Access the connection options by property index
        public object this[object keyword]
        {
            get
            {
                return this[keyword.ToString()];
            }
            set
            {
                this[keyword.ToString()] = value;
            }
        }

        public void Remove(object keyword)
        {
            Remove(keyword.ToString());
        }

        public void Remove(string keyword)
        {
            _connectionOptions.Remove(keyword);
        }

    	// Direct method of inserting values
        public void Add(string keyword, string value)
        {
            // Fails if the keyword already exists; the indexer overwrites instead.
            _connectionOptions.Add(keyword, value);
        }

        // Easy alternate access to the safe ConnectionString
        public string SafeConnectionString()
        {
            return _connectionOptions.ConnectionString;
        }
        // Easy alternate access to the safe ConnectionString
        public void SetSafeConnectionString(string value)
        {
            _connectionOptions.ConnectionString = value;
        }

        public bool ContainsKey(string keyword)
        {
            return _connectionOptions.ContainsKey( keyword);
        }

        public bool Contains(string keyword)
        {
            return _connectionOptions.ContainsKey(keyword);
        }

        public void Clear()
        {
            _connectionOptions.Clear();
        }

        /// <summary>
        /// The copy is made by round-tripping through the connection string text, so values come
        /// back as strings.
        /// </summary>
        public ConnectionStringHelper Clone()
        {
            ConnectionStringHelper copy = new ConnectionStringHelper();
            copy.SetSafeConnectionString(_connectionOptions.ConnectionString);
            return copy;
        }

        public System.Collections.ICollection Keys
        {
            get { return _connectionOptions.Keys; }
        }

        private DbConnectionStringBuilder _connectionOptions = new DbConnectionStringBuilder();

        // Copies every public property of the object into the connection options.
        // Double underscores in property names are replaced with spaces.
        public ConnectionStringHelper Append(object obj)
        {
            foreach (PropertyInfo info in obj.GetType().GetProperties())
            {
                this[info.Name.Replace("__", " ")] = info.GetValue(obj);
            }
            return this;
        }

        // Alternate access to Append(object).  Clears the settings before setting.
        public ConnectionStringHelper Assign(object obj)
        {
            Clear();
            return Append(obj);
        }

        public ConnectionStringHelper()
        {
        }

        // useOdbcRules: written in ODBC's syntax (values in braces), as an ODBC driver manager reads it.
        public ConnectionStringHelper(bool useOdbcRules)
        {
            _connectionOptions = new DbConnectionStringBuilder(useOdbcRules);
        }
    }
}
