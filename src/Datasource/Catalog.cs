/*
 * Wraps a DatasourceBase and caches the sources it lists for each group. GetAllSources merges
 * every group named in SourceGroups through GetSources, which reuses a group's cached list unless
 * refetch is set. The two name lookups build lowercase-key tables from those sources. They then
 * try the key as given, then prefixed with the default search owner, then prefixed with "dbo", and
 * the catalog lookup refetches every group once before it throws. Owners are derived once from all
 * sources, and the remaining methods turn DataTables into source, key, owner and field objects.
 */
using System;
using System.Collections;
using System.Data;
using System.ServiceModel;
using Microsoft.Web.Services3;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.CodeLibrary;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;
using LORBEFEN.Core;
using SYVIVO.Common;
using System.Collections.Generic;

namespace LORBEFEN.Datasource
{
    public class Catalog
    {
        private DatasourceBase _dsb;
        private Owners         _owners;
        /// <summary>
        /// Maps a lowercased source key to the source name; built on the first catalog lookup and
        /// extended only after a miss triggers a refetch.
        /// </summary>
        Hashtable _catalogCaseSensitiveName;
        /// <summary>
        /// Maps lowercased source key + "###" + field name to the field name; it accumulates
        /// entries from every source looked up.
        /// </summary>
        Hashtable _fieldCaseSensitiveName;
        /// <summary>
        /// Cache of Sources per group name, filled by GetSources.
        /// </summary>
        Hashtable _sourcesGroups = new Hashtable();

        public Catalog(DatasourceBase dsb)
        {
            _dsb = dsb;
        }

        public string GetCatalogCaseSensitiveName(string key)
        {
            if (_catalogCaseSensitiveName == null)
            {
                _catalogCaseSensitiveName = new Hashtable();
                foreach (DSSource source in GetAllSources())
                {
                    // Lowercased keys that collide keep the first source's name.
                    if (!_catalogCaseSensitiveName.ContainsKey(source.Key.ToLower()))
                    {
                        _catalogCaseSensitiveName.Add(source.Key.ToLower(), source.Name);
                    }
                }
            }
            if (!_catalogCaseSensitiveName.ContainsKey(key.ToLower()))
            {
                // The owner prefix is plain concatenation: key "Orders" with default owner "Sales"
                // is looked up as "salesorders".
                if (!_catalogCaseSensitiveName.ContainsKey(_dsb.DefaultSearchOwner.ToLower() + key.ToLower()))
                {
                    string dsoKey = "dbo" + key;
                    if (!_catalogCaseSensitiveName.ContainsKey(dsoKey.ToLower()))
                    {
                        // Retry with extended search criteria
                        foreach (DSSource source in GetAllSources(true))
                        {
                            if (!_catalogCaseSensitiveName.ContainsKey(source.Key.ToLower()))
                            {
                                _catalogCaseSensitiveName.Add(source.Key.ToLower(), source.Name);
                            }
                        }

                        // After the refetch only the bare key and the "dbo" form are retried; the
                        // default-owner form is not checked again.
                        if (!_catalogCaseSensitiveName.ContainsKey(key.ToLower()))
                        {
                            if (!_catalogCaseSensitiveName.ContainsKey(dsoKey.ToLower()))
                            {
                                throw new Exception("Object name has not been found!");
                            }
                            key = dsoKey;

                        }
                    }
                    else
                    {
                        key = dsoKey;
                    }
                }
                else
                {
                    // The owner keeps its original case here, which is harmless because the final
                    // lookup lowercases the whole key.
                    key = _dsb.DefaultSearchOwner + key;
                }
            }
            return (string)_catalogCaseSensitiveName[key.ToLower()];
        }

        public string GetFieldCaseSensitiveName(string sourceName, string ownerName, string key)
        {
            DSSource source = Sources.FindSource(sourceName,ownerName);
            if (_fieldCaseSensitiveName == null)
            {
                _fieldCaseSensitiveName = new Hashtable();
                
            }
            // Each call adds this source's fields under source.Key + "###" + field name, so a key
            // passed in must have that form to match directly.
            foreach (DSField field in source.Fields)
            {
                string sourceKey = source.Key + "###" + field.Name;
                if (!_fieldCaseSensitiveName.ContainsKey(sourceKey.ToLower()))
                {
                    _fieldCaseSensitiveName.Add(sourceKey.ToLower(), field.Name);
                }
            }

            if (!_fieldCaseSensitiveName.ContainsKey(key.ToLower()))
            {
                if (!_fieldCaseSensitiveName.ContainsKey(_dsb.DefaultSearchOwner.ToLower() + key.ToLower()))
                {
                    // The key is prefixed before the check, so on success the "dbo" form is what
                    // gets looked up below.
                    key = "dbo" + key;
                    if (!_fieldCaseSensitiveName.ContainsKey(key.ToLower()))
                    {
                        throw new Exception("Object name has not been found!");
                    }
                }
                else
                {
                    key = _dsb.DefaultSearchOwner.ToLower() + key.ToLower();
                }
            }
            return (string)_fieldCaseSensitiveName[key.ToLower()];
        }

        public string[] SourceGroups
        {
            get
            {
                return _dsb.SourceGroups;
            }
        }

        public Sources Sources
        {
            get
            {
                return GetAllSources();
            }
        }

        public Sources GetSources(string sourceGroup)
        {
            return GetSources(sourceGroup, false);
        }

        public Sources GetSources(string sourceGroup, bool refetch)
        {
            // A missing group yields null from the Hashtable, which falls through to a fetch.
            Sources sources = (Sources)_sourcesGroups[sourceGroup];
            if (!refetch && sources != null)
            {
                return sources;
            }
            // With refetch set, the new list replaces the cached one even when a cached list
            // exists.
            sources = _dsb.GetSources(sourceGroup);
            _sourcesGroups[sourceGroup] = sources;
            return sources;
        }
        
        
        public DSSource FindDSSource(string name, string owner = null)
        {
            // The data source's own special query sources take priority over the catalog's list.
            DSSource source = _dsb.CheckQuerySource(name, owner); // Specials
            if (source != null)
            {
                return source;
            }
            return GetAllSources().FindSource(name, owner);
        }

        public Sources GetAllSources()
        {
            return GetAllSources(false);
        }

        public Sources GetAllSources(bool refetch)
        {
            // A new merged list is built on every call, including every read of the Sources
            // property; only the per-group lists are cached.
            Sources sources = new Sources();
            foreach (string group in SourceGroups)
            {
                sources.AddRange(GetSources(group, refetch));
            }
            return sources;
        }


        public Owners Owners
        {
            get
            {
                // Owners are computed once and are not refreshed when sources are later refetched.
                if (_owners == null)
                {
                    _owners = new Owners();
                    DSOwner owner;
                    Hashtable ht = new Hashtable();

                    foreach (DSSource source in GetAllSources())
                    {
                        // Owner names are deduplicated case-sensitively; Hashtable.Values gives no
                        // defined order, so the owner order is not stable.
                        if (!ht.ContainsKey(source.Owner))
                        {
                            ht.Add(source.Owner, source.Owner);
                        }
                    }

                    foreach (object key in ht.Values)
                    {
                        owner = new DSOwner((string)key);
                        _owners.Add(owner);
                    }
                }
                return _owners;
            }
        }

        public  DatasourceBase Datasource
        {
            get { return _dsb; }
        }

        public Sources SourceObjects(DataTable table, string sourceGroup)
        {
            return SourceObjects(table,sourceGroup,"");
        }

        public Sources SourceObjects(DataTable table, string sourceGroup, string defaultOwner)
        {
            Sources sources = new Sources();
            string owner="";
            foreach (DataRow row in table.Rows)
            {
                // A table with one column has no owner column, so every row takes defaultOwner
                // (empty through the two-argument overload); otherwise column 1 is the owner.
                if (table.Columns.Count == 1)
                {
                    owner = defaultOwner;
                }
                else
                {
                    owner = row[1].ToString().Trim();
                }
                DSSource source = new DSSource(row[0].ToString().Trim(), owner, this);
                sources.Add(source);
            }
            return sources;
        }

        public PrimaryKeys PrimaryKeyObjects(DataTable table, DSSource source)
        {
            PrimaryKeys keys = new PrimaryKeys();
            foreach (DataRow row in table.Rows)
            {
                // Unlike the other converters, the key name from column 0 is not trimmed.
                dsPrimaryKey key = new dsPrimaryKey(row[0].ToString(), source);
                keys.Add(key);
            }
            return keys;
        }

        

        public Owners OwnerObjects(DataTable table)
        {
            Owners owner = new Owners();

            foreach (DataRow row in table.Rows)
            {
                DSOwner fld = new DSOwner(row[0].ToString().Trim());
                owner.Add(fld);
            }
            return owner;
        }
        
        /// <summary>
        /// The name is read from column nameIdx; a "DataType" column wins over a "Type" column, and
        /// with neither the field keeps its constructor's type. The list is sorted before it is
        /// returned.
        /// </summary>
        public virtual Fields FieldObjects(DataTable table, DSSource source, int nameIdx = 0)
        {
            Fields fields = new Fields();

            foreach (DataRow row in table.Rows)
            {
                DSField field = new DSField(row[nameIdx].ToString());
				if (table.Columns.Contains("DataType")) {
					field.DataType = row["DataType"].ToString();
				} else if (table.Columns.Contains("Type")) {
					field.DataType = row["Type"].ToString();
				}
				fields.Add(field);
            }
            fields.Sort();
            return fields;
        }
    }
}
