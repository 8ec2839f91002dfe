/*
 * Lists the fields of an audit-based pivot source by querying the Audit and AuditData tables for
 * one entity type. GetFields returns three fixed fields followed by each distinct audit key with
 * its SQL variant base type. It also rebuilds the name-to-type map that GetFieldType reads, and
 * GetFieldType builds that map on first use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LORBEFEN.Processing;
using LORBEFEN.EntityClasses;
using System.Data.SqlClient;
using System.Data;
using static LORBEFEN.Processing.StatisticsFactory;

namespace LORBEFEN.Datasource
{
    public class AuditSource : PivotSource
    {
        public LORBEFEN.Processing.StatisticsFactory.EntityType Type { get { return _type; } }
        public AuditSource(string name, string owner, Catalog catalog, LORBEFEN.Processing.StatisticsFactory.EntityType type)
            : base(name, owner, catalog)
        {
            _type = type;
        }

        internal override string GetFieldType(string p)
        {
            // GetFields is called here only to fill _fieldTypes; its returned list is discarded.
            if (_fieldTypes == null) GetFields();
            string r;
            // An unknown field name leaves r at its default, so the method returns null.
            _fieldTypes.TryGetValue(p, out r);
            return r;
        }

        internal override Fields GetFields()
        {
            Fields f = new Fields();
            _fieldTypes = new Dictionary<string, string>();
            using (SqlConnection conn = DataSourceEntity.SqlClientImportConnection)
            {
                string sql = String.Format("select distinct D.[Key], SQL_VARIANT_PROPERTY(Value, 'BaseType') DataType from Audit A " +
                    " Join AuditData D on A.RowID = D.AuditID where AuditType = {0} ORDER BY D.[Key]", (int)_type);

                // These three fixed fields go into the returned list but not into _fieldTypes, so
                // GetFieldType returns null for them.
                f.Add(new DSField("UID", "uniqueidentifier"));
                f.Add(new DSField("EntityHash", "nvarchar"));
                f.Add(new DSField("RowID", "int"));

                using (IDataReader rdr = new SqlCommand(sql, conn).ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        DSField field = new DSField(rdr.GetString(0), rdr.GetString(1));
                        // The query is distinct on the key and type pair, so a key stored with two
                        // base types appears twice in the list, while the map keeps only the type
                        // read last.
                        _fieldTypes[field.Name] = field.DataType;
                        f.Add(field);
                    }
                }
            }
            return f;
        }
        LORBEFEN.Processing.StatisticsFactory.EntityType _type;
        Dictionary<string, string> _fieldTypes;
    }

} 
