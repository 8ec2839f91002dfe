/*
 * Rewrites a query's FROM and join table names, and the names of its fields, into the exact casing
 * the data source's catalog stores. The catalog lookup key is the owner and name joined by "###".
 * When From is set, Select must also be set, because its fields are corrected too.
 */
using System;
using LORBEFEN.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.Datasource
{
    public class cQueryCorrector
    {
        private Query _query;
        private DatasourceBase _ds;

        public cQueryCorrector(Query query, DatasourceBase ds)
        {
            this._query = query;
            this._ds = ds;
        }

        /// <summary>
        /// CHecks the query for case sensitive names...
        /// </summary>
        public void Correct()
        {
			if(query.From != null)
				{
				_query.From.Name = checkName( query.From );
				checkFields(_query.From);

				foreach( Join j in _query.From.Joins)
					{
					j.Name = checkName(j);
					checkFields(j);
					}

				foreach( FieldBase f in _query.Select.Fields)
					f.CorrectName(this._ds.Catalog);
			}
			else
			{
            DebugOutput.Write("cQueryCorrector: Query From is Empty Stepping over Correct() method");
			}

        }

        private void checkFields(Source source)
        {
            // Only sources backed by a table get their fields corrected; other suppliers are left
            // as they are.
            if (!(source.Supplier is Table))
                return;

            foreach (FieldBase f in source.Fields)
                f.CorrectName(_ds.Catalog);
        }

        private string checkName(Source source)
        {
            string caseSensitiveName = source.Owner + "###" + source.Name;
            return _ds.Catalog.GetCatalogCaseSensitiveName(caseSensitiveName);
        }
        /// <summary>
        /// Returns the completely filled query
        /// </summary>
        public Query query
        {
            get { return _query;}
        }
    }
}
