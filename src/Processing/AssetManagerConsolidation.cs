/*
 * Writes mapped changes into an AssetManager datasource. It resolves and caches the target
 * datasource from the main task, and imports the target table into a staging table so rows can be
 * compared. It then applies inserts, updates and deletes record by record through an AMAPI
 * connection. StartConsolidate must run before the Consolidate methods, because it opens that
 * connection and fills the column lookups and key field they use; FinishConsolidate releases them.
 * The update and delete paths read the key from the first mandatory field, __$PK0, in each pivot's
 * RealPK, while the link methods open and release their own connection on each call.
 */
using System;







using System.Collections;
using System.Collections.Generic;

using qx.license;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.Datasource;
using System.Data;



namespace LORBEFEN.Processing {
	[ModuleRequireLicense(ModuleType.AssetManager, LicenseType.ImportExport)]
    [LORBEFENModule(ICMModuleID.AssetManager, "AssetManager")]
	public class AssetManagerConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService {
		/// <summary>
		/// Reading either of these two properties always throws NotSupportedException.
		/// </summary>
		public LORBEFEN.EntityClasses.TaskEntity TargetTask => throw new NotSupportedException();
		public System.Collections.Hashtable TargetPrimaryKeys => throw new NotSupportedException();

		#region ctor & private

		/// <summary>
		/// Cached datasource, reused until the task's datasource reports a higher
		/// SequenceChangeNumber.
		/// </summary>
		private AssetManager _amds;
		private List<MandatoryFieldEntry> _mandatoryFields;

		public AssetManagerConsolidation(Context context)
			: base(context) {
		}

		#endregion
		#region IConsolidationService Members

		public override bool PrimaryKeyRequired {
			get { return true; }
		}

		public override bool UseRealPrimaryKeyName {
			get { return false; }
		}

		public override DatasourceBase TargetDataSource {
			get {
				var ds = MainTask.DataSource;
				// For example, a cached number of 3 against a datasource at 4 re-resolves the
				// datasource, while equal numbers reuse the cache.
				if (_amds == null || _amds.SequenceChangeNumber < ds.SequenceChangeNumber) {
					try {
						_amds = (AssetManager)ds.GetDatasource();
					}
					catch {
						// Any exception from GetDatasource or from the cast is replaced by this
						// message, and the original exception is not kept.
						throw new Exception("Only datasources of the type AssetManager are allowed");
					}
					// Stamping the new copy means the next access compares against the number it
					// was resolved at.
					_amds.SequenceChangeNumber = ds.SequenceChangeNumber;
				}
				return _amds;
			}
		}

		#endregion

		#region IMappingMetaService Members

		public bool SupportTargetFilter {
			get { return true; }
		}

		public List<string> TargetColumns {
			get {
				var list = new List<string>();
				// Columns come only from the first mapping's target source.
				var source = TargetDataSource.FindDSSource(MainTask.Mapping[0].Target);
				foreach (DSField field in source.Fields) {
					list.Add(field.Name);
				}
				return list;
			}
		}

		public List<string> Targets {
			get {
				var tabels = new List<string>();
				foreach (DSSource source in TargetDataSource.GetSources("Tables")) {
					tabels.Add(source.Name);
				}
				return tabels;
			}
		}
        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter) {
            // Builds a SELECT of every mapped target column that is not display-only, drawn from
            // the target table.
            var q = new Query();
            q.Select = new Select(q);
            var t = new Table(q, _mappings.Target);
            var from = new From(q, t);
            foreach (MappingLinkEntity link in MappingLinks) {
                if (!link.DisplayOnly) {
                    var field = new Field(q, from, link.TargetColumn);
                    q.Select.Fields.Add(field);
                }
            }
            TargetDataSource.FindDSSource(_mappings.Target);
            var imports = new Imports(MainTask, the_context);
            // The target is imported into a staging table named after it, and the client-side
            // filter below deletes from that table.
            var targetName = "IMPORTED_AM_" + _mappings.Target;
            // A server filter becomes the query's WHERE condition; otherwise the import runs
            // unfiltered and the filter is applied afterwards.
            q.Where = new Where(q, targetFilter != "" && isServerFilter ? new CustomCondition(q, targetFilter) : null);
            imports.ImportAMMappingData((AssetManager)TargetDataSource, q, targetName, Mappings);
            if(targetFilter != "" && !isServerFilter) {
                // Deletes staged rows whose filter is not true; the CASE form also removes rows
                // where the filter is unknown. For example, with the filter x > 5 and x null, the
                // CASE yields 0 and the row is deleted.
                var sql = string.Format("DELETE [{0}{1}] WHERE NOT (case when ({2}) then 1 else 0 end) = 1", Prefix.Value, targetName, targetFilter);
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), sql, true);
            }
        }
		/// <summary>
		/// Built once and then reused. The key count comes from the datasource's primary keys or,
		/// when it has none, from the number of IsKey mapping links; two keys give __$PK0 and
		/// __$PK1, each compared for deletes.
		/// </summary>
		public override List<MandatoryFieldEntry> MandatoryFields {
			get {
				if (_mandatoryFields == null) {
					int pkCount;
					PrimaryKeys pks = (TargetDataSource as AssetManager).FindDSSource(Mappings.Target).PrimaryKeys;
					if (pks != null && pks.Count > 0) {
						pkCount = pks.Count;
					}
					else {
						pkCount = 0;
						foreach (MappingLinkEntity ml in Mappings.MappingLink) {
							if (ml.IsKey) {
								pkCount++;
							}
						}
					}
					_mandatoryFields = new List<MandatoryFieldEntry>();
					int i = 0;
					for (int pk = 0; pk < pkCount; pk++) {
						MandatoryFieldEntry mandatory = new MandatoryFieldEntry() {
							CompareTargets = MandatoryFieldCompareTarget.Delete,
							Name = "__$PK" + i,
							Alias = "__$PK" + i
						};
						i++;
						_mandatoryFields.Add(mandatory);
					}
				}
				return _mandatoryFields;
			}
		}

		#endregion
		#region sync methods

		/// <summary>
		/// Connection and per-column lookups, set by StartConsolidate and cleared by
		/// FinishConsolidate.
		/// </summary>
		private AMAPI _conn;
		private Dictionary<string, AMFieldTypes> _targetFieldTypes;
		private Dictionary<string, string> _targetFields;
		private AmField _pkField;

		/// <summary>
		/// Opens the asset manager connection and queries for the columns real data type.
		/// </summary>
		public void StartConsolidate() {
			_conn = ((AssetManager)TargetDataSource).OpenConnection();
			_conn.AddMsg = AddMsg;
			_targetFieldTypes = new Dictionary<string, AMFieldTypes>();
			_targetFields = new Dictionary<string, string>();
			var source = TargetDataSource.FindDSSource(_mappings.Target) as AmSource;
			// The key column is the datasource's first primary key, or else the first IsKey
			// mapping link's target column; with neither, pkName stays null when passed to
			// FindField.
			string pkName = source.PrimaryKeys != null && source.PrimaryKeys.Count > 0 ? source.PrimaryKeys[0].Name : null;
			if (pkName == null) {
				foreach (MappingLinkEntity ml in Mappings.MappingLink) {
					if (ml.IsKey) {
						pkName = ml.TargetColumn;
						break;
					}
				}
			}
			_pkField = (AmField)source.Fields.FindField(pkName);
			foreach (AmField item in source.Fields) {
				// Each column name maps to its AssetManager field type and SQL field name, which
				// ConsolidateUpdatesInserts uses to write values.
				_targetFieldTypes[item.Name] = item.FieldType;
				_targetFields[item.Name] = item.SqlField;
			}
		}

		public void FinishConsolidate() {
			_conn.ReleaseConnection();
			_conn = null;
			_targetFieldTypes = null;
			_targetFields = null;
			_pkField = null;
		}

		public string ConsolidationPrefix {
			get { return "AM_"; }
		}

		public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry) {
			ConsolidateUpdatesInserts(modification, actions, consolidationType, progressEntry);
		}

		public void ConsolidateUpdatesInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry) {
			bool doRecord = false;
			string sqlTable = ((TargetDataSource.FindDSSource(_mappings.Target) as AmSource)).SqlTable;
			for (int i = 0; i < actions.Count; i++) {
				// LastIndex is set before each pivot is processed, so it holds the position of the
				// pivot being handled, including skipped ones.
				actions.LastIndex = i;
				Pivot pivot = actions[i];
				int pk = 0;
				if (modification == ModificationType.Update) {
					// An int key is used as it is and a string key is parsed; "42" gives 42, while
					// "abc" skips the pivot. Any other type leaves pk at 0, so the check below
					// skips the update.
					object mainno = pivot.RealPK["__$PK0"];
					if (mainno is int)
						pk = (int)mainno;
					else if (mainno is string && !int.TryParse((string)mainno, out pk) )
						continue;
				}
				// Inserts always proceed; updates need a nonzero key.
				if (modification != ModificationType.Update || pk != 0) {
					int rec = 0;
					for (int j = 0; j < MappingLinks.Count; j++) {
						MappingLinkEntity ml = MappingLinks[j];
						if (!ml.DisplayOnly) {
							// Inserts write every column that is not display-only, and updates
							// write only the columns GetChanged(j) reports. Index j addresses
							// MappingLinks, GetChanged and NewValues alike, so their order must
							// match.
							if (modification == ModificationType.Insert) {
								doRecord = true;
							}
							else {
								doRecord = pivot.GetChanged(j);
							}
							if (doRecord) {
								// set fields
								if (rec == 0) {
									rec = _conn.CreateRecord(sqlTable);
									if (modification == ModificationType.Update) {
										// For updates the key is set first, as amInt, from the raw
										// __$PK0 value.
										_conn.SetFieldValue(rec, _pkField.SqlField, pivot.RealPK["__$PK0"].ToString(), AMFieldTypes.amInt);
									}
								}
								_conn.SetFieldValue(rec, _targetFields[ml.TargetColumn],
									pivot.NewValues[j], _targetFieldTypes[ml.TargetColumn]);
							}
						}
					}
					// Progress counts records written, which can be fewer than the pivots.
					if (rec != 0) {
						if (modification == ModificationType.Insert) {
							_conn.InsertRecord(rec);
						}
						else {
							_conn.UpdateRecord(rec);
						}
						progressEntry.AddAmount(1);
						// The handle is released after each insert or update so that handles do
						// not accumulate.
						_conn.ReleaseHandle(rec);
					}
				}
			}
		}

		public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry) {
			ConsolidateUpdatesInserts(modification, actions, consolidationType, progressEntry);
		}

		/// <summary>
		/// Uses the same key conversion as updates; pivots whose key is 0, of another type, or
		/// unparseable are skipped.
		/// </summary>
		public void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry) {
			string sqlTable = ((TargetDataSource.FindDSSource(_mappings.Target) as AmSource)).SqlTable;
			for (int i = 0; i < actions.Count; i++) {
				actions.LastIndex = i;
				Pivot pivot = actions[i];
				object mainno = pivot.RealPK["__$PK0"];
				int pk = 0;
				if (mainno is int)
					pk = (int)mainno;
				else if (mainno is string && !int.TryParse((string)mainno, out pk) )
					continue;
                if (pk != 0) {
	                // The record is looked up by its main id and then deleted through that handle.
	                int rec = _conn.GetRecordFromMainId(sqlTable, pk);
					_conn.DeleteRecord(rec);
					progressEntry.AddAmount(1);
					_conn.ReleaseHandle(rec);
				}
			}
		}

		#endregion

        #region ILinkService Members

		/// <summary>
		/// Each row is parsed with int.Parse, so a non-numeric id throws; the finally block still
		/// releases the connection before the exception leaves.
		/// </summary>
		public void CreateLinks(System.Collections.IEnumerable dataRows, string linkNameField, string fromField, string toField) {
            int failedToCreate = 0;
            int createdLinks = 0;

			AMAPI amConn = ((AssetManager)TargetDataSource).OpenConnection();
            try {
                amConn.AddMsg = AddMsg;
                using (AMAPI.AMLinkContext ctx = new AMAPI.AMLinkContext(amConn)) {
                    foreach (DataRow row in dataRows) {
                        string linkName = row[linkNameField].ToString();
                        int fromId = int.Parse(row[fromField].ToString());
                        int toId = int.Parse(row[toField].ToString());
                        // A nonzero result from CreateLink counts as a failure, and the loop
                        // continues with the next row.
                        if (amConn.CreateLink(ctx, fromId, toId, linkName) != 0) {
                            failedToCreate++;
                        } else {
                            createdLinks++;
                        }
                    }
                }
            } finally {
                amConn.ReleaseConnection();
            }
            // Reports the totals once at the end; the failure count appears only when it is above
            // zero.
            if (failedToCreate >0)
                AddMsg(String.Format("{0} link(s) created, {1}, failed to create", createdLinks, failedToCreate));
            else
                AddMsg(String.Format("{0} link(s) created", createdLinks));
		}

        /// <summary>
        /// Mirrors CreateLinks, with DeleteLink in place of CreateLink, the same parsing and
        /// counting rules, and its own connection.
        /// </summary>
        public void DeleteLinks(System.Collections.IEnumerable dataRows, string linkNameField, string fromField, string toField) {
            int failedToDelete = 0;
            int deletedLinks = 0;

            AMAPI amConn = ((AssetManager)TargetDataSource).OpenConnection();
            try {
                amConn.AddMsg = AddMsg;
                using (AMAPI.AMLinkContext ctx = new AMAPI.AMLinkContext(amConn)) {
                    foreach (DataRow row in dataRows) {
                        string linkName = row[linkNameField].ToString();
                        int fromId = int.Parse(row[fromField].ToString());
                        int toId = int.Parse(row[toField].ToString());
                        if (amConn.DeleteLink(ctx, fromId, toId, linkName) != 0) {
                            failedToDelete++;
                        }
                        else {
                            deletedLinks++;
                        }
                    }
                }
            } finally {
                amConn.ReleaseConnection();
            }
            if (failedToDelete > 0)
                AddMsg(String.Format("{0} link(s) deleted, {1}, failed to delete", deletedLinks, failedToDelete));
            else
                AddMsg(String.Format("{0} link(s) deleted", deletedLinks));
        }
        #endregion
    }
}
