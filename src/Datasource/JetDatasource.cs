using System.Data;
using System.Data.OleDb;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// Access databases and Excel workbooks through the Jet OLE DB provider (data source type 12,
    /// to which Versioning moves the Microsoft.Jet.OLEDB sources). The diagram import reads it
    /// over its own connection; the catalog comes from the provider's schema rowsets.
    /// </summary>
    [DSCatalogInfo("Jet", "Database - Microsoft Jet (Access, Excel)", typeof(JetDatasource), null, 12, "Microsoft.Jet.OLEDB.4.0")]
    public class JetDatasource : OLEDBDataSource
    {
        public override string Provider
        {
            get { return "Microsoft.Jet.OLEDB.4.0"; }
        }

        public override LocalizedSQL LocalizedSQL
        {
            get { return new LocalizedAccess(); }
        }

        public override Sources GetSources(string sourceGroup)
        {
            DataTable tables = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                new object[] { null, null, null, sourceGroup.ToUpper() == "VIEWS" ? "VIEW" : "TABLE" });
            return Catalog.SourceObjects(tables.DefaultView.ToTable(false, "TABLE_NAME"), sourceGroup);
        }

        public override Fields GetFields(DSSource source)
        {
            DataTable columns = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, source.Name });
            return Catalog.FieldObjects(columns, source, columns.Columns["COLUMN_NAME"].Ordinal);
        }
    }
}
