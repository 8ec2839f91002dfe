namespace LORBEFEN.Datasource
{
    /// <summary>
    /// Table or link.
    /// </summary>
    public class AmSource : DSSource
    {
        public AmSource(string name, string owner, Catalog catalog) : base (name, owner, catalog)
        {
            Fields = new Fields(); // filled by AssetManager.GetSources
        }
        public string SqlTable
        {
            // CustomID holds the table's SQL name, while Name may be the friendly label.
            get { return this.CustomID; }
        }
    }

}
