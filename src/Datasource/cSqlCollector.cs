/*
 * Holds the working state used while turning entity attributes into a query: a caption, relations,
 * the current attribute, the query, its main source, the other registered sources and a list of
 * where clauses. Every member is a plain property apart from FindSource, which finds a source by
 * name.
 */
using LORBEFEN.EntityClasses;
using System.Collections;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.Datasource
{
    public class cSqlCollector
    {

        /// <summary>
        /// ONLY USED TO COLLECT THE VALUES AND load it into A SQL OBJECT
        /// </summary>
        private string _captionToUse;
        private Hashtable _tables = new Hashtable();
        private Hashtable _relations;

        private ArrayList _registeredSources;
        private ArrayList _whereClauses = new ArrayList();

        private cEntityAttribute _currentAttribute;
        private Query _query;
        private Source _mainSource;
        
        public cSqlCollector()
        {
            _query = new Query();
            Select select = new Select(_query);
        }

        public Source FindSource(string sourceName)
        {
            // MainSource must be set before this call. The main source is checked first, then the
            // registered sources in list order, and the first match by name wins.
            if (this._mainSource.Name == sourceName)
                return this._mainSource;

            // RegisteredSources starts out null, so until it is set only the main source can be
            // found.
            if (this._registeredSources == null)
                return null;

            foreach (Source s in this._registeredSources)
                if (s.Name == sourceName)
                    return s;

            return null;
        }

        // properties
        public string CaptionToUse
        {
            get { return _captionToUse; }
            set { _captionToUse = value; }
        }
        public Hashtable Relations
        {
            get { return _relations; }
            set { _relations = value; }
        }
        public cEntityAttribute CurrentAttribute
        {
            get { return _currentAttribute; }
            set { _currentAttribute = value; }
        }
         public Query Query
        {
            get { return _query; }
            set { _query = value; }
        }
        public Source MainSource
        {
            get { return _mainSource; }
            set { _mainSource = value; }
        }
        public ArrayList RegisteredSources
        {
            get { return _registeredSources; }
            set { _registeredSources = value; }
        }
        public ArrayList WhereClauses
        {
            get { return _whereClauses; }
            set { _whereClauses = value; }
        }
    }
}
