using System.Collections.Generic;

namespace LORBEFEN.Datasource
{
    /// <summary>A physical table of the SD repository that holds columns of an entity.</summary>
    public class cTable
    {
        private readonly string _name;
        private readonly List<cColumn> _columns = new List<cColumn>();

        public cTable(string name, string tabOid, string entOid)
        {
            _name = name;
        }

        public string Name { get { return _name; } }

        /// <summary>Returns the column with this OID, adding it first when the table lacks it.</summary>
        public cColumn addColumn(string name, string caption, string colOid, string relColToOid)
        {
            cColumn column = _columns.Find(c => c.OID == colOid && c.Name == name);
            if (column == null)
            {
                column = new cColumn(name, caption, colOid, this, relColToOid);
                _columns.Add(column);
            }
            return column;
        }
    }
}
