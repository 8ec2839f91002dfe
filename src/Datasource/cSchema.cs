/*
 * Holds the entities of one locale in a table keyed by their id string; entities are added and
 * looked up by that id.
 */
using LORBEFEN.EntityClasses;
using System.Collections;

namespace LORBEFEN.Datasource
{
    public class cSchema
    {
        private string _locale;

        
        #region Dictionaries

        // de c_oid is ook gelijk
        private Hashtable _entities = new Hashtable();
        
        #endregion

        // constructors
        public cSchema(string locale)
        {
            this._locale = locale;
        }
        public void AddEntity(string ent_oid, cEntity entity)
        {
            // Hashtable.Add throws when the same id is added twice.
            this._entities.Add(ent_oid, entity);
        }

        public cEntity GetEntity(string ent_oid)
        {
            // Returns null for an unknown id.
            return this._entities[ent_oid] as cEntity;
        }

    }
}
