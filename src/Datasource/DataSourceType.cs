namespace LORBEFEN.Datasource
{
    /// <summary>
    /// Kinds of data source as stored in DataSource.DataSourceType. Values that a DSCatalogInfo
    /// attribute carries are equal to its id (Email 85, XML 82, SyllabusPlus 75). Raw is the old
    /// generic type 1 and MSExcelDAO the Jet type 12 that the 2.x upgrade (Versioning) splits
    /// type 1 into; the others are import kinds without a catalog class, apart from the catalog ids.
    /// </summary>
    public enum DataSourceType : byte
    {
        Raw = 1,
        ImportDatabase = 2,
        MSExcelDAO = 12,
        SyllabusPlus = 75,
        CollectedData = 80,
        XML = 82,
        XMLDirectory = 83,
        XMLDatabase = 84,
        Email = 85,
    }
}
