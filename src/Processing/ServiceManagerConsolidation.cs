/*
 * Connects a consolidation task to a ServiceManager datasource in two directions.
 * CreateAndImportTarget reads the target's current rows through the datasource into a local
 * IMPORTED_SM_ table. ConsolidateUpdates, ConsolidateInserts and ConsolidateDeletes send each
 * pending record back through an IcmWse web-service client. A target is either a catalog file
 * ("File (implicit)") or an external-access object ("Service (explicit)"); the objects are loaded
 * lazily from the extaccess table and matched to mapping columns by caption. StartConsolidate must
 * run first, because it builds the shared icmWse client and sets dateTimeFormat. Each record is
 * written into the client's KeyList, KeyProps and InstanceProps, sent, and then cleared with
 * Reset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using qx.license;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using System.IO;
using System.Web.Services.Protocols;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.Processing
{
	#region ServiceManagerConsolidation
	[ModuleRequireLicense(ModuleType.consolidation, LicenseType.serviceManager)]
	[LORBEFENModule(ICMModuleID.ServiceManager, "ServiceManager")]
	public class ServiceManagerConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService, IExtendedMappingService
	{
		/// <summary>
		/// Reading this property always throws NotSupportedException; the class offers no target
		/// task.
		/// </summary>
		public LORBEFEN.EntityClasses.TaskEntity TargetTask => throw new NotSupportedException();
		/// <summary>
		/// Reading this property always throws NotSupportedException as well.
		/// </summary>
		public System.Collections.Hashtable TargetPrimaryKeys => throw new NotSupportedException();
		/// <summary>
		/// Cached datasource behind SMS. UnquoteStringOrChar reads it directly, so SMS must have
		/// been read at least once before that method runs.
		/// </summary>
		private LORBEFEN.Datasource.ServiceManager _sms;
		
		/// <summary>
		/// Gets the datasource again when none is cached, or when the task's DataSourceEntity has a
		/// higher SequenceChangeNumber than the cached copy. A datasource that is not a
		/// ServiceManager turns the cast failure into a plain Exception.
		/// </summary>
		private LORBEFEN.Datasource.ServiceManager SMS
		{ get { LORBEFEN.EntityClasses.DataSourceEntity ds = this.MainTask.DataSource;
			if (_sms == null || _sms.SequenceChangeNumber < ds.SequenceChangeNumber)
			{ try { _sms = ((LORBEFEN.Datasource.ServiceManager)ds.GetDatasource()); }
				catch { throw new Exception("Only datasources of the type ServiceManager are allowed");}
				// Copies the entity's sequence number onto the new instance, so later reads reuse
				// it until the entity's number rises again.
				_sms.SequenceChangeNumber = ds.SequenceChangeNumber; }
			return _sms; } }

		/// <summary>
		/// Parsed from the "UseSM7WS" connection option, defaulting to "False". bool.Parse accepts
		/// only true or false in any letter case and throws on anything else. The getter is read
		/// again on every access inside the mapping loops.
		/// </summary>
		private bool UseSM7WS
		{
			get { return bool.Parse(SMS.GetConnectionOption("UseSM7WS", "False")); }
		}

		/// <summary>
		/// Web-service client created by StartConsolidate. It stays null before that call, and the
		/// Consolidate methods and FinishConsolidate use it without checking.
		/// </summary>
		private IcmWse icmWse;
		public ServiceManagerConsolidation(Context context):base(context)
		{
		}

		public override bool CanUpdatePartOfKey
		{
			get {return true;}
		}

		/// <summary>
		/// Uses the first mapping's target with the current TargetType, so in service mode the list
		/// holds field captions rather than physical names.
		/// </summary>
		public List<string> TargetColumns
		{ get
		{string workTable = this.MainTask.Mapping[0].Target;
			return new List<string>(GetFields(TargetType, workTable)); } }

		public List<string> Targets
		{ get { return new List<string>(GetTargets(this.TargetType, CurrentFilterGroup)); } }
		/// <summary>
		/// Queries the target's mapped fields from ServiceManager and imports the rows into the
		/// local table IMPORTED_SM_&lt;target&gt;. The filter is either attached to the web-service
		/// query or applied afterwards with a SQL delete.
		/// </summary>
		public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
		{
                        List<object> fields = new List<object>();
                        IExtendedMappingService extForm = null;
                        string ic_table_name = _mappings.Target;
                        string target_name;
                        // extForm only chooses between the two branches below: left null for file
                        // targets, set to this for service targets.
                        if (TargetType == TypeNameService)
				extForm = this;
                        Query wsQuery;
                        // multiFieldsMap groups master/detail fields under their grandparent
                        // field. targetFieldNames pairs each queried SmField with the mapping
                        // column it fills during import.
                        Dictionary<SmField, List<SmField>> multiFieldsMap = new Dictionary<SmField, List<SmField>>();
                        Dictionary<SmField, String> targetFieldNames = new Dictionary<SmField, string>();
                        string systemTableName;

                        if (extForm == null)
                        {
				// File mode: mapping target columns are physical field names in the catalog table.
				SmSource target_table= (SmSource)SMS.Catalog.FindDSSource(_mappings.Target,null);
                                foreach (MappingLinkEntity mf in this.MappingLinks)
                                {
                                        if (!mf.DisplayOnly)
                                        {
                                                SmField field = (SmField)target_table.Fields.FindField(mf.TargetColumn) ;
                                                // A field mapped by more than one link is queried
                                                // once and keeps the first link's column name.
                                                if (!targetFieldNames.ContainsKey(field))
                                                {
                                                        fields.Add(field.Name);
                                                        targetFieldNames.Add(field, mf.TargetColumn);
                                                }
                                        }
                                }
                                wsQuery = SMS.CollectQuery(_mappings.Target, fields);
                                systemTableName = _mappings.Target;
                        }
                        else
                        {
				// Service mode: the target is an external-access object, and its File names the
				// catalog table actually queried.
				ExternalAccess ea = Objects[_mappings.Target];
                                SmSource target_table = (SmSource)SMS.Catalog.FindDSSource(ea.File, null);
                                foreach (MappingLinkEntity mf in this.MappingLinks)
                                {
                                        if (!mf.DisplayOnly)
                                        {
                                                // FieldCaptions and FieldNames are parallel lists,
                                                // so the caption's index gives the physical field
                                                // name.
                                                int index = ea.FieldCaptions.IndexOf(mf.TargetColumn);
                                                SmField field = (SmField)target_table.Fields.FindField(ea.FieldNames[index]);
                                                // With the SM7 web service, the two attachment
                                                // pseudo-fields added in InitializeExtendedMapping
                                                // have no catalog field. They are registered for
                                                // import under a new SmField and left out of the
                                                // query.
                                                if (UseSM7WS && field == null)
                                                {
                                                        if (ea.FieldNames[index].Equals("_ICM_attach_filename")
                                                                || ea.FieldNames[index].Equals("_ICM_attach_data"))
                                                        {
                                                                targetFieldNames.Add(new SmField(ea.FieldNames[index], null), mf.TargetColumn);
                                                                continue;
                                                        }
                                                }
                                                SmField top_field = (SmField)field.ParentField;
                                                // When the parent shares the field's physical field
                                                // and has no SaUniqueFileName, the field is grouped
                                                // under the grandparent. In this branch it is added
                                                // to the query without the duplicate check used in
                                                // the else branch.
                                                if (top_field.PhysicalField == field.PhysicalField
                                                        && String.IsNullOrEmpty(top_field.SaUniqueFileName))
                                                {
                                                        //we're dealing with a master/detail record, we want to fetch all
                                                        //fields of the table as they'll use similar (or shared) selection criteria
                                                        top_field = top_field.ParentField as SmField;
                                                        List<SmField> mappedFields;
                                                        if (!multiFieldsMap.TryGetValue(top_field, out mappedFields))
                                                        {
                                                                mappedFields = new List<SmField>();
                                                                multiFieldsMap[top_field] = mappedFields;
                                                        }
                                                        fields.Add(field.Name);
                                                        mappedFields.Add(field);
                                                }
                                                else
                                                {
                                                        if (!targetFieldNames.ContainsKey(field))
                                                        {
                                                                fields.Add(field.Name);
                                                        }
                                                }
                                                // As in file mode, the first mapping link for a
                                                // field decides its column name.
                                                if (!targetFieldNames.ContainsKey(field))
                                                {
                                                        targetFieldNames.Add(field, mf.TargetColumn);
                                                }
                                        }
                                }
                                wsQuery = SMS.CollectQuery(ea.File, fields);
                                systemTableName = ea.File;
                        }
                        Imports imp = new LORBEFEN.Processing.Imports(MainTask, this.the_context);
                        // Server filter: the filter text becomes a CustomCondition in the query's
                        // Where clause, so ServiceManager returns only matching rows.
                        if (targetFilter != String.Empty && isServerFilter)
                        {
                                LORBEFEN.Datasource.CustomCondition ff = new LORBEFEN.Datasource.CustomCondition(wsQuery, targetFilter);
                                wsQuery.Where = new LORBEFEN.Datasource.Where(wsQuery, ff);
                        }
                        // For example, target "incidents" gives "IMPORTED_SM_incidents", using the
                        // "SM_" ConsolidationPrefix.
                        target_name = "IMPORTED_" + this.ConsolidationPrefix + _mappings.Target;
                        // The last argument is true only for file targets.
                        imp.ImportSMMappingData(SMS, wsQuery, target_name, systemTableName, multiFieldsMap, targetFieldNames, TypeNameFile == TargetType);

                        //We need to take care of records that got inserted from the webservice but didnt match the criteria for server and now do so
                        //we first delete the records that now have the criteria
                        if (targetFilter != String.Empty && !isServerFilter)
                        {
                                // Rows where the filter is false or evaluates to NULL are deleted,
                                // because the CASE yields 0 for both. With target "incidents" and
                                // filter "status='open'", the statement becomes DELETE
                                // [<prefix>IMPORTED_SM_incidents] WHERE NOT (case when
                                // (status='open') then 1 else 0 end) = 1.
                                string deleteNq = string.Format("DELETE [{0}{1}] WHERE NOT (case when ({2}) then 1 else 0 end) = 1",
                                        System.Prefix.Value, target_name, targetFilter);
                                Job.ExecuteDirectNQ(LORBEFEN.EntityClasses.DataSourceEntity.ImportConnection(-1), deleteNq, true);
                        }
                }

		/// <summary>
		/// Must run before any Consolidate call. It builds icmWse from the connection options; the
		/// stored password is decrypted from hex, and the old-version flag comes from the
		/// consolidation task.
		/// </summary>
		public void StartConsolidate()
		{
			LORBEFEN.EntityClasses.ConsolidationTaskEntity task = MainTask.ConsolidationTask[0];
			string host = SMS.GetConnectionOption("Server");
			string port = SMS.GetConnectionOption("Port");
			string user = SMS.GetConnectionOption("User");
			string pass = SYVIVO.Common.Encryption.DecryptAsHex(SMS.GetConnectionOption("Password"));
            bool useSM7WS = bool.Parse (SMS.GetConnectionOption("UseSM7WS", "False"));
			bool oldVersion;
			task.GetSMOptions(out oldVersion);
			icmWse = new IcmWse(oldVersion, host, port, user, pass, SMS.WSPath, useSM7WS);
			// Clears the new client's key and property collections before the first record is
			// sent.
			icmWse.Reset();

	#region setup datetime format globally as conversion is handled in WS for different Service Manager DateTime formats
			// Each "/" is escaped as "\/" so DateTime.ToString in FixPropertyTyping writes a
			// literal slash instead of the culture's date separator. For example, "dd/MM/yyyy" is
			// stored as "dd\/MM\/yyyy".
			dateTimeFormat = SMS.GetConnectionOption("DateTimeFormat","").Replace("/", "\\/");
			icmWse.InstanceClassName = _mappings.Target;
	#endregion // setup datetime format globally as conversion is handled in WS for different Service Manager DateTime formats
		}

		public bool SupportTargetFilter
		{
			get {return true; }
		}

		/// <summary>
		/// Sets CloseSession and then calls Test on the client. Any exception from either step is
		/// swallowed, so finishing never fails here.
		/// </summary>
		public void FinishConsolidate()
		{
			try
			{
				icmWse.CloseSession = true;
				icmWse.Test();
			}catch {}
		}

		/// <summary>
		/// Used by CreateAndImportTarget to build the local import table name.
		/// </summary>
		public string ConsolidationPrefix
		{ get { return "SM_"; } }

		/// <summary>
		/// Handles both inserts and updates; ConsolidateInserts forwards here, and modification
		/// decides between create and update. A setup phase maps mapping columns to SmFields and
		/// collects the key names. Then each record fills icmWse's properties, including grouped
		/// array data, calls Create or Update, logs the response, and resets the client.
		/// </summary>
		public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
		{

                        StringBuilder sb = new StringBuilder();
			LORBEFEN.Datasource.DatasourceBase.WriteLog(14, "SM Consolidation started on " + icmWse.Url + ".(modification type = " + modification.ToString() + ")", "", "ServiceManagerConsolidation.ConsolidateUpdates", "SM");

			try
			{

				LORBEFEN.Datasource.SmSource target_table;
				// multiFieldsMap lists the mapped subfields under each repeating-group top field.
				// targetFieldsMap is the reverse lookup, from a subfield to its top field.
				// fieldnames maps each mapping target column to its SmField.
				Dictionary<SmField, List<SmField>> multiFieldsMap = new Dictionary<SmField, List<SmField>>();
				Dictionary<SmField, SmField> targetFieldsMap = new Dictionary<SmField, SmField>();
				Dictionary<String, SmField> fieldnames;
                                String[] KeyList;
				if (TargetType == TypeNameService)
				{
					ExternalAccess ea = Objects[_mappings.Target];
					target_table = SMS.FindDSSource(ea.File) as LORBEFEN.Datasource.SmSource;
                                        // In service mode, key names are turned into captions,
                                        // because the mapping columns and KeyProps entries use
                                        // captions.
                                        foreach (LORBEFEN.Datasource.SmPrimaryKey pk in target_table.SmKey)
                                        {
                                                int index = ea.FieldNames.IndexOf(pk.Name);
                                                icmWse.KeyList.Add(ea.FieldCaptions[index]);
                                        }

                                        fieldnames = new Dictionary<String, SmField>();
                                        foreach (LORBEFEN.EntityClasses.MappingLinkEntity link in this.MappingLinks)
					{
						if (!link.DisplayOnly)
						{
							int index = ea.FieldCaptions.IndexOf(link.TargetColumn);
							LORBEFEN.Datasource.SmField field = (SmField)target_table.Fields.FindField(ea.FieldNames[index]);
							// SM7 attachment pseudo-fields have no catalog field, so a new SmField
							// with the same name stands in for them in fieldnames.
							if (UseSM7WS && field == null)
							{
								if (ea.FieldNames[index].Equals("_ICM_attach_filename"))
								{
									LORBEFEN.Datasource.SmField att_f = new SmField("_ICM_attach_filename", null);
									fieldnames[link.TargetColumn] = att_f;
								}
								if (ea.FieldNames[index].Equals("_ICM_attach_data"))
								{
									LORBEFEN.Datasource.SmField att_f = new SmField("_ICM_attach_data", null);
									fieldnames[link.TargetColumn] = att_f;
								}
							}
							else
							{
								fieldnames[link.TargetColumn] = field;
								SmField tempField = field;
								SmField tempFieldTop = tempField.PhysicalField;
								// A field inside a structure other than the root is grouped only
								// when that structure sits in an array, as in a repeating group.
								// Fields in a plain nested structure are handled as scalars.
								if ((tempField.ParentField as LORBEFEN.Datasource.SmField).IsStructure
									&& tempField.ParentField != tempField.Source.RootField)
								{
									//we're in a data structure
									if ((tempField.ParentField as LORBEFEN.Datasource.SmField).ParentField.IsArray)
									{
										// it's inside a repeating group like Operation Instruction
										tempFieldTop = (SmField)((SmField)tempField.ParentField as LORBEFEN.Datasource.SmField).ParentField;
										List<LORBEFEN.Datasource.SmField> lst;
										if (!multiFieldsMap.TryGetValue(tempFieldTop, out lst))
										{
											lst = new List<LORBEFEN.Datasource.SmField>();
											multiFieldsMap[tempFieldTop] = lst;
										}
										// Dictionary.Add throws if the same field is mapped by two
										// links in a grouped position.
										targetFieldsMap.Add(field, tempFieldTop);
										lst.Add(field);
									}
								}
								else if ((tempField.ParentField as LORBEFEN.Datasource.SmField).IsArray)
								{
									// A field directly under an array is grouped under its
									// physical field, or under its parent array when it is its own
									// physical field.
									tempFieldTop = tempField.PhysicalField;
									if (tempField == tempFieldTop)
										tempFieldTop = tempField.ParentField as LORBEFEN.Datasource.SmField;
									List<LORBEFEN.Datasource.SmField> lst;
									if (!multiFieldsMap.TryGetValue(tempFieldTop, out lst))
									{
										lst = new List<LORBEFEN.Datasource.SmField>();
										multiFieldsMap[tempFieldTop] = lst;
									}
									targetFieldsMap.Add(field, tempFieldTop);
									lst.Add(field);
								}
							}
						}
					}
				}
				else
				{
					// File mode: key and field names are physical names matched exactly. No
					// grouping happens, so targetFieldsMap stays empty and every field goes
					// through FixPropertyTyping or ParseRCFMText.
					target_table = SMS.FindDSSource(_mappings.Target) as LORBEFEN.Datasource.SmSource;
					foreach (LORBEFEN.Datasource.SmPrimaryKey pk in target_table.SmKey)
					{
						icmWse.KeyList.Add(pk.Name);
					}
					fieldnames = new Dictionary<String, SmField>();
					foreach (LORBEFEN.EntityClasses.MappingLinkEntity link in MappingLinks)
					{
						if (!link.DisplayOnly)
						{
							fieldnames[link.TargetColumn] = target_table.Fields.Find
							(delegate(LORBEFEN.Datasource.DSField field)
							{ return field.Name == link.TargetColumn; }) as LORBEFEN.Datasource.SmField;
						}
					}
				}
				// Snapshot of the key list built above. It is restored after each record's Reset,
				// so every record starts with the same keys.
				KeyList = new string[icmWse.KeyList.Count];
				icmWse.KeyList.CopyTo(KeyList);
				for (int i = 0; i < actions.Count; ++i)
				{
					actions.LastIndex = i;
					Pivot rec = actions[i];
					// Only one of the two requests is created, and the non-null one selects Create
					// or Update. The field data itself travels through icmWse's properties, not
					// the request object.
					Update__TEMPLATE_CLASS__Request u_req = null;
					Create__TEMPLATE_CLASS__Request c_req = null;
					if (modification == ModificationType.Insert)
					{
						c_req = new Create__TEMPLATE_CLASS__Request();
					}
					else
					{
						u_req = new Update__TEMPLATE_CLASS__Request();
					}

					bool send;
					ArrayList exportOnlyInfoList = new ArrayList();
					Dictionary<SmField, List<string>> fieldsData = new Dictionary<SmField, List<string>>();
					String logKeys = String.Empty;
					String logFields = String.Empty;
					List<LORBEFEN.Datasource.SmField> requiredTopTables = new List<LORBEFEN.Datasource.SmField>();

					// Pre-pass for service mode: a repeating group becomes required when any of
					// its mapped fields is sent, which happens on insert or when that field
					// changed.
					if (TargetType == TypeNameService)
					{
						for (int j = 0; j < MappingLinks.Count; j++)
						{
							if (!MappingLinks[j].DisplayOnly)
							{
								LORBEFEN.Datasource.SmField field = fieldnames[MappingLinks[j].TargetColumn];
								SmField top_field;
								if ((targetFieldsMap.TryGetValue(field, out top_field)))
								{
									send = modification == ModificationType.Insert || rec.GetChanged(j);
									if (send && !requiredTopTables.Contains(top_field))
										requiredTopTables.Add(top_field);
								}
							}
						}
					}

					// Main pass over the non-auxiliary links. It decides whether each value is
					// sent and routes it as a key, a grouped array value or a scalar property.
					for (int j = 0; j < MappingLinks.Count; j++)
					{
						if (!MappingLinks[j].Auxiliary)
						{
							
							send = false;
							if (modification == ModificationType.Insert)
							{
								send = true;
							}
							else
							{
								send = rec.GetChanged(j);
								if(MappingLinks[j].ExportOnly)
								{
									ExportOnlyItem export = new ExportOnlyItem(MappingLinks[j], j);
									exportOnlyInfoList.Add(export);
								}
							}

							LORBEFEN.Datasource.SmField f;
							// An unchanged field that is not blocked is still sent when its group
							// is required, so the whole group is rebuilt with all its columns. For
							// example, if only one column of an Operation Instruction group
							// changed, the others are sent too.
							if (send == false && rec.IsBlocked(j) == false && targetFieldsMap.TryGetValue(fieldnames[MappingLinks[j].TargetColumn], out f))
							{
								if (requiredTopTables.Contains(f))
									send = true;
							}

							// Keys use the new value on insert and the old value on update, so
							// updates find the record by its key before the change. Key columns
							// never go into InstanceProps here.
							if (MappingLinks[j].IsKey)
							{
								string val = (modification == ModificationType.Insert ? rec.NewValues[j] : rec.OldValues[j]);
								icmWse.KeyProps[MappingLinks[j].TargetColumn] = val;
								logKeys += (logKeys.Length > 0 ? ", " : "") + MappingLinks[j].TargetColumn + " = " + val;
							}
							else if (send == true)
							{
								logFields += (logFields.Length > 0 ? "," : "") + MappingLinks[j].TargetColumn;

								LORBEFEN.Datasource.SmField fld = fieldnames[MappingLinks[j].TargetColumn];
								// File mode: RCFM-formatted fields and arrays are parsed into
								// nested structures, and other fields are typed as scalars.
								if (TargetType == TypeNameFile)
								{
									if (fld.RcFormat || fld.Type == LORBEFEN.Datasource.RcfmType.Array)
									{
										ParseRCFMText(fld, rec.NewValues[j]);
									}
									else
									{
										FixPropertyTyping(rec, j, MappingLinks[j], fld);
									}
								}
								else
								{
									LORBEFEN.Datasource.SmField topfield;
									// A grouped field's value is decoded into a string list and
									// kept in fieldsData for the assembly step. continue skips the
									// scalar path.
									if ((targetFieldsMap.TryGetValue(fld, out topfield)))
									{
										if (!requiredTopTables.Contains(topfield))
											requiredTopTables.Add(topfield);

										try
										{
											fieldsData[fld] = DecodeStringArray(rec.NewValues[j]);
										}
										catch (Exception e)
										{
											throw new Exception("The Source data of mapping field " + MappingLinks[j].Name + " is incorrectly formatted", e);
										}
										continue;
									}
									FixPropertyTyping(rec, j, MappingLinks[j], fld);
								}
							}
						}
					}
					// Builds one WsArray per required group. A group with one field becomes a flat
					// array of strings named after its mapping column. A group with several fields
					// becomes an array of structures, one per row.
					foreach (LORBEFEN.Datasource.SmField mainfield in requiredTopTables)
					{
						WsArray arr = new WsArray();
						string name=mainfield.Name;
						// Stripping ".text" only sets the fallback name. A mapping column found in
						// the loop below replaces it.
						if (mainfield.IsStringArray) name=mainfield.Name.Replace(".text", String.Empty);
						List<SmField> subFields = multiFieldsMap[mainfield];
						if (subFields.Count == 1)
						{
							foreach (var mapEntry in fieldnames) 
							{ 
								// Reverse lookup in fieldnames; the first mapping column pointing
								// at this field gives the property name.
								if (mapEntry.Value==subFields[0]) 
								{ 
									name=mapEntry.Key;
									break; 
								} 
							}
							List<string> data;
							if (!fieldsData.TryGetValue(subFields[0], out data))
								continue;
							icmWse.InstanceProps[name] = arr;
							int cnt = data.Count;
							for (int k = 0; k < cnt; ++k)
							{
								arr.Add(data[k]);
							}
						}
						else
						{
							// Multi-field groups always add the property, even when no subfield
							// has data; that case gives an empty array.
							icmWse.InstanceProps[name] = arr;
							int rows = 0;
							foreach (LORBEFEN.Datasource.SmField field in subFields)
							{ List<string> data;
								if (!fieldsData.TryGetValue(field, out data))
									continue;
								// The row count is the longest subfield list. For example, with
								// lists of 3 and 2 values there are 3 structures, and the third
								// gets null for the shorter field.
								if (data.Count > rows)
									rows = data.Count;
							}
							for (int k = 0; k < rows; ++k)
							{
								WsStructure str = new WsStructure();
								foreach (LORBEFEN.Datasource.SmField field in subFields)
								{
									string fieldname = field.Name;
									foreach (var mapEntry in fieldnames) 
									{ 
										if (mapEntry.Value==field) 
										{ 
											fieldname=mapEntry.Key;
											break; 
										} 
									}
									List<string> data;
									// Subfields without data are left out of every row structure.
									if (!fieldsData.TryGetValue(field, out data))
										continue;
									if (k < data.Count)
										str[fieldname] = data[k];
									else
										str[fieldname] = null;
								}
								arr.Add(str);
							}
						}
					}
					icmWse.InstanceClassName = _mappings.Target;
					LORBEFEN.Datasource.DatasourceBase.WriteLog(15,
						(c_req != null ? "Request create '" : "Request update '") + _mappings.Target + "'. Fields: " + logFields + ". Key: " + logKeys,
						"", "ServiceManagerConsolidation.ConsolidateUpdates", "SM");
					if (c_req != null)
					{
						// Each sent record counts one unit of progress. When the reply is an
						// XmlElement, each child element is passed to AddMsg as name=value and
						// logged.
						object o = icmWse.Create__TEMPLATE_CLASS__(c_req);
                        progressEntry.AddAmount(1);
						if (o is System.Xml.XmlElement)
						{
							sb.Length = 0;
							sb.AppendFormat("IcmWse.Create response:\r\n");
							foreach (XmlNode node in ((System.Xml.XmlElement)o).ChildNodes)
							{
								AddMsg(node.Name + "=" + node.InnerText);
								sb.AppendFormat("\t{0} = {1}\r\n", node.Name, node.InnerText);
							}
							LORBEFEN.Datasource.DatasourceBase.WriteLog(16, sb.ToString(), "", "ServiceManagerConsolidation.ConsolidateUpdates", "SM");
						}
					}
					else
					{
						object o = icmWse.Update__TEMPLATE_CLASS__(u_req);
                        progressEntry.AddAmount(1);
						if (o is System.Xml.XmlElement)
						{
							sb.Length = 0;
							sb.AppendFormat("IcmWse.Update response:\r\n");
							foreach (System.Xml.XmlNode node in ((System.Xml.XmlElement)o).ChildNodes)
							{
								AddMsg(node.Name + "=" + node.InnerText);
								sb.AppendFormat("\t{0} = {1}\r\n", node.Name, node.InnerText);
							}
							LORBEFEN.Datasource.DatasourceBase.WriteLog(17, sb.ToString(), "", "ServiceManagerConsolidation.ConsolidateUpdates", "SM");
						}
					}
					// Reset clears the per-record state. KeyList is then rebuilt from the
					// snapshot, so keys do not pile up across records.
					icmWse.Reset();
					icmWse.KeyList = new List<string>(KeyList);
				}
				icmWse.Reset();
				LORBEFEN.Datasource.DatasourceBase.WriteLog(18, "WS call ended successfully.", "", "ServiceManagerConsolidation.ConsolidateUpdates", "SM");
			}
			catch (Exception e)
			{
				// Resets the client so no partial record stays behind. The log entry holds the
				// message, every inner exception message and the stack trace, and then the
				// exception is rethrown.
				icmWse.Reset();
				sb.Length = 0;
				sb.AppendFormat("The following exception occured: {0}\r\n", e.Message);
				for(Exception exc=e.InnerException;exc!=null;exc=exc.InnerException)
					sb.AppendLine(exc.Message);				
				sb.AppendLine(e.StackTrace ?? string.Empty);
				LORBEFEN.Datasource.DatasourceBase.WriteLog(19, sb.ToString(), "", "ServiceManagerConsolidation.ConsolidateUpdates",  "SM");
				throw e;
			}
		}

		/// <summary>
		/// Writes one scalar value into InstanceProps with type-specific formatting. Boolean "t"
		/// and "f" become "true" and "false", and other values pass through unchanged. Dates are
		/// reformatted, and anything else is copied as is.
		/// </summary>
		private void FixPropertyTyping(Pivot rec, int j, LORBEFEN.EntityClasses.MappingLinkEntity link, LORBEFEN.Datasource.SmField field)
		{
			if (field.Type == LORBEFEN.Datasource.RcfmType.Boolean)
			{
				if (rec.NewValues[j] == "t")
				{
					icmWse.InstanceProps[link.TargetColumn] = "true";
				}
				else
					if (rec.NewValues[j] == "f")
				{
					icmWse.InstanceProps[link.TargetColumn] = "false";
				}
				else
				{
					icmWse.InstanceProps[link.TargetColumn] = rec.NewValues[j];
				}
			}
			else
			{
				if (field.Type == LORBEFEN.Datasource.RcfmType.DateTime)
				{
					DateTime dt;
					// TryParse uses the current culture. A value that fails to parse, including an
					// empty string, is sent as null.
					if (DateTime.TryParse(rec.NewValues[j], out dt))
					{
						if (String.IsNullOrEmpty(dateTimeFormat))
						{
							// With no DateTimeFormat option, the date goes out in XML local form
							// with its time-zone offset.
							icmWse.InstanceProps[link.TargetColumn] = XmlConvert.ToString(dt, XmlDateTimeSerializationMode.Local);
						}
						else
						{
							icmWse.InstanceProps[link.TargetColumn] = dt.ToString(dateTimeFormat);
						}
					}
					else
					{
						icmWse.InstanceProps[link.TargetColumn] = null;
					}
				}
				else
					if (field.Name.StartsWith("_ICM"))
				{
					icmWse.InstanceProps[field.Name] = rec.NewValues[j];
				}
				else
				{
					icmWse.InstanceProps[link.TargetColumn] = rec.NewValues[j];
				}
			}
		}

		/// <summary>
		/// Splits an encoded array into strings. The array-start and array-end tags are removed by
		/// length, then quoted elements or null are read one at a time with separator tags between
		/// them. Empty input gives an empty list. Elements must be quoted or null, because
		/// UnquoteStringOrChar skips the character at the read position as an opening quote.
		/// </summary>
		private List<String> DecodeStringArray(string input)
		{
			List<string> result = new List<string>();
			int arrStLen = SMS.TextP4Tags.ArrayStart.Length;
			int arrEndLen = SMS.TextP4Tags.ArrayEnd.Length;
			int arrSepLen = SMS.TextP4Tags.ArraySep.Length;
			string arrSep = SMS.TextP4Tags.ArraySep;
			if (input.Trim() != "")
				input = input.SafeSubstring(arrStLen, input.Length - arrStLen - arrEndLen);
			for (int i = 0; i < input.Length; )
			{
				string st = UnquoteStringOrChar(input, ref i);
				// UnquoteStringOrChar leaves i on the closing quote, or on the last letter of
				// null; this step moves past it.
				++i;
				result.Add(st);
				string ar_sep = input.SafeSubstring(i, arrSepLen);
				// An empty remainder ends the array; any other text at this point must be the
				// separator, or parsing fails.
				if (ar_sep.Length > 0)
					if (ar_sep != arrSep)
					{
						throw new Exception("Array separator '" + arrSep + "' expected at " + i + ", found '" + input.SafeSubstring(i, 100) + "'");
					}
				i += arrSepLen;
			}
			return result;
		}

		/// <summary>
		/// Unescaping string according to options in connection configuration and null values
		/// Skipping escape codes is not natively supported by service manager and may result to
		/// unpredictable bugs for example when entering a backslash character.
		/// </summary>
		public string UnquoteStringOrChar(string data, ref int idx)
		{
			// The null check is case-sensitive here, unlike the unquoted-token check in
			// ParseRCFMText.
			if (data.Length - idx >= 4 && data.Substring(idx, 4) == "null")
			{
				idx += 3;
				return null;
			}
				idx += 1;
			StringBuilder sb = new StringBuilder(data.Length);
			bool val_SkipEscapeCodes;
			// A missing or invalid option leaves the flag false, so escape sequences are decoded
			// by default.
			bool.TryParse(_sms.GetConnectionOption("SkipEscapeCodes"), out val_SkipEscapeCodes);
			if (val_SkipEscapeCodes == true)
			{
				for (int i = idx; i < data.Length; ++i)
				{
					char l = data[i];

					if (l == '\"')
					{
						idx = i;
						return sb.ToString();
					}
					else
					{
						sb.Append(l);
					}
				}
			}
			else
			{
				for (int i = idx; i < data.Length; ++i)
				{
					char l = data[i];
					if (l == '\"')
					{
						idx = i;
						return sb.ToString();
					}
					else if (l == '\\')
					{
						// The escaped character is read directly. The supported escapes are \\,
						// \', \t, \n, \r, \" and \0; any other throws.
						i++;
						l = data[i];
						if (l == '\\')
						{
							sb.Append('\\');
						}
						else if (l == '\'')
						{
							sb.Append('\'');
						}
						else if (l == 't')
						{
							sb.Append('\t');
						}
						else if (l == 'n')
						{
							sb.Append('\n');
						}
						else if (l == 'r')
						{
							sb.Append('\r');
						}
						else if (l == '"')
						{
							sb.Append('"');
						}
						else if (l == '0')
						{
							sb.Append('\0');
						}
						else
						{
							throw new Exception("Unknown Escape character '" + l + "'");
						}
					}
					else
					{
						sb.Append(l);
					}
				}
			}
			// Reached only when no closing quote was found before the end of data.
			throw new Exception("String " + sb.ToString() + "not terminated at end of string");
		}

		/// <summary>
		/// Empty until StartConsolidate reads the DateTimeFormat option; empty means the XML date
		/// format is used.
		/// </summary>
		private string dateTimeFormat="";
		/// <summary>
		/// Backing field for CurrentFilterGroup.
		/// </summary>
		private string _filter="";

		/// <summary>
		/// Parses nested text into WsArray and WsStructure values under icmWse.InstanceProps,
		/// stepping through the SmField schema in step with the text. Opening brackets save the
		/// container field and child index on stacks, and closing brackets restore them. typeStack
		/// says whether values go into the innermost array or structure. For example, an array of
		/// structures with children x and y given [{"1",2},{"3",null}] yields two structures:
		/// x="1", y="2" and x="3", y=null.
		/// </summary>
		private void ParseRCFMText(LORBEFEN.Datasource.SmField field, string data)
		{
			StringBuilder row = new StringBuilder(1024);
			int l = data.Length;
			Stack<LORBEFEN.Datasource.SmField> fieldStack = new Stack<LORBEFEN.Datasource.SmField>();
			Stack<int> idxStack = new Stack<int>();
			Stack<WsArray> arrayStack = new Stack<WsArray>();
			Stack<WsStructure> structureStack = new Stack<WsStructure>();
			Stack<LORBEFEN.Datasource.RcfmType> typeStack = new Stack<LORBEFEN.Datasource.RcfmType>();
			structureStack.Push(icmWse.InstanceProps);
			int fieldIdx = 0;
			for (int i = 0; i < l; ++i)
			{
				char c = data[i];
				switch (c)
				{
					case '[':
						if (field.Type != LORBEFEN.Datasource.RcfmType.Array)
							throw new Exception("Array  expected");
						WsArray arr = new WsArray();
						fieldStack.Push(field);
						idxStack.Push(fieldIdx);
						field = field.ChildFields[0] as LORBEFEN.Datasource.SmField;
						fieldIdx = 0;
						// The new array is stored under the element field's name, because field
						// has already moved to the first child.
						structureStack.Peek().Add(field.Name, arr);
						arrayStack.Push(arr);
						typeStack.Push(LORBEFEN.Datasource.RcfmType.Array);
						break;
					case '{':
						if (field.Type != LORBEFEN.Datasource.RcfmType.Structure)
							throw new Exception("Structure expected");
						WsStructure str = new WsStructure();
						fieldStack.Push(field);
						idxStack.Push(fieldIdx);
						// A structure inside an array becomes an element; otherwise it is stored
						// under the structure field's name.
						if (typeStack.Count > 0 && typeStack.Peek() == LORBEFEN.Datasource.RcfmType.Array)
						{
							arrayStack.Peek().Add(str);
						}
						else
						{
							structureStack.Peek().Add(field.Name, str);
						}
						field = field.ChildFields[0] as LORBEFEN.Datasource.SmField;
						fieldIdx = 0;
						structureStack.Push(str);
						typeStack.Push(LORBEFEN.Datasource.RcfmType.Structure);
						break;
					case '}':
						fieldIdx = idxStack.Pop();
						field = fieldStack.Pop();
						structureStack.Pop();
						typeStack.Pop();
						break;
					case ']':
						fieldIdx = idxStack.Pop();
						field = fieldStack.Pop();
						arrayStack.Pop();
						typeStack.Pop();
						break;
					case '"':
						string st = UnquoteStringOrChar(data, ref i);
						// A quoted value must be followed directly by a delimiter.
						char n = data[i + 1];
						if (n != ','
							&& n != ']'
							&& n != '}'
							&& n != '"'
							&& n != '\'')
							throw new Exception("String unexpected terminated at " + i + ": " + st);
						if (typeStack.Peek() == LORBEFEN.Datasource.RcfmType.Array)
						{
							arrayStack.Peek().Add(st);
						}
						else
						{
							structureStack.Peek().Add(field.Name, st);
						}
						break;
					// In an array the element field stays the same. In a structure the comma moves
					// on to the next child field by position.
					case ',':
						if (fieldStack.Peek().Type == LORBEFEN.Datasource.RcfmType.Array)
						{
							break;
						}
						++fieldIdx;
						field = fieldStack.Peek().ChildFields[fieldIdx] as LORBEFEN.Datasource.SmField;
						break;
					default:
						row.Length = 0;
						c = data[i];
						while (c != ','
							&& c != ']'
							&& c != '}'
							&& c != '"'
							&& c != '\'')
						{
							row.Append(c);
							i++;
							c = data[i];
						}
						// Steps back so the loop's increment lands on the delimiter that ended the
						// unquoted token.
						i--;
						String val = row.ToString();
						LORBEFEN.Datasource.RcfmType type = typeStack.Peek();
						// Unquoted null is matched in any letter case.
						if (val.ToLower() == "null")
						{
							val = null;
						}
						if (type == LORBEFEN.Datasource.RcfmType.Array)
						{
							arrayStack.Peek().Add(val);
						}
						else
						{
							structureStack.Peek().Add(field.Name, val);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Inserts share the update path; ConsolidateUpdates sees ModificationType.Insert and sends
		/// create requests.
		/// </summary>
		public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, 
			ConsolidateType consolidationType, ProgressEntryBase progressEntry)
		{
			ConsolidateUpdates(modification, actions, consolidationType, progressEntry);
		}

		/// <summary>
		/// Deletes each record by key only. Key columns are the mapping links whose target column
		/// matches a primary key, by caption in service mode. Keys with no mapping link are
		/// skipped, so fewer key values may be sent.
		/// </summary>
		public void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
		{

			StringBuilder sb = new StringBuilder();
			LORBEFEN.Datasource.DatasourceBase.WriteLog(20, "SM Consolidation started on " + icmWse.Url, "", "ServiceManagerConsolidation.ConsolidateDeletes", "SM");

			try
			{

				LORBEFEN.Datasource.SmSource target_table;
				List<int> keyCols = new List<int>();
				if (this.TargetType == ServiceManagerConsolidation.TypeNameService)
				{
					ExternalAccess ea = Objects[_mappings.Target];
					target_table = SMS.FindDSSource(ea.File) as LORBEFEN.Datasource.SmSource;
					foreach (LORBEFEN.Datasource.SmPrimaryKey pk in target_table.SmKey)
					{
						int index = ea.FieldNames.IndexOf(pk.Name);
						for (int j = 0; j < MappingLinks.Count; ++j)
						{
							LORBEFEN.EntityClasses.MappingLinkEntity link = MappingLinks[j];
							if (!link.DisplayOnly && link.TargetColumn == ea.FieldCaptions[index])
							{
								// For example, keys mapped by links 2 and 5 give keyCols [2, 5],
								// and rec.OldValues is read at those indices.
								keyCols.Add(j);
								break;
							}
						}
					}
				}
				else
				{
					target_table = SMS.FindDSSource(_mappings.Target) as LORBEFEN.Datasource.SmSource;
					foreach (LORBEFEN.Datasource.SmPrimaryKey pk in target_table.SmKey)
					{
						for (int j = 0; j < MappingLinks.Count; ++j)
						{
							LORBEFEN.EntityClasses.MappingLinkEntity link = MappingLinks[j];
							if (!link.DisplayOnly && link.TargetColumn == pk.Name)
							{
								keyCols.Add(j);
								break;
							}
						}
					}
				}
				for (int i = 0; i < actions.Count; ++i)
				{
					actions.LastIndex = i;
					Pivot rec = actions[i];
					Delete__TEMPLATE_CLASS__Request d_req = new Delete__TEMPLATE_CLASS__Request();
					// Unlike ConsolidateUpdates, the client is reset at the start of each record
					// as well as after it.
					icmWse.Reset();
					icmWse.InstanceClassName = _mappings.Target;
					String log = String.Empty;
					for (int j = 0; j < keyCols.Count; j++)
					{
						int k = keyCols[j];
						string key = MappingLinks[k].TargetColumn;
						icmWse.InstanceProps.Add(key, rec.OldValues[k]);
						icmWse.KeyList.Add(key);
						log += (log.Length > 0 ? "," : "") + key + " = " + rec.OldValues[k];
					}
					LORBEFEN.Datasource.DatasourceBase.WriteLog(21, "Request delete from '" + target_table.Name + "'. Key: " + log,
						"", "ServiceManagerConsolidation.ConsolidateDeletes", "SM");
					object o = icmWse.Delete__TEMPLATE_CLASS__(d_req);
                    progressEntry.AddAmount(1);
					if (o is System.Xml.XmlElement)
					{
						sb.Length = 0;
						sb.AppendFormat("IcmWse.Delete response:\r\n");
						foreach (XmlNode node in ((System.Xml.XmlElement)o).ChildNodes)
						{
							AddMsg(node.Name + "=" + node.InnerText);
							sb.AppendFormat("\t{0} = {1}\r\n", node.Name, node.InnerText);
						}
						LORBEFEN.Datasource.DatasourceBase.WriteLog(22, sb.ToString(), "", "ServiceManagerConsolidation.ConsolidateDeletes", "SM");
					}
					icmWse.Reset();
				}
				LORBEFEN.Datasource.DatasourceBase.WriteLog(23, "WS call ended successfully.", "", "ServiceManagerConsolidation.ConsolidateDeletes", "SM");
			}
			catch (Exception e)
			{
				// Only the top-level message is logged before the exception is rethrown.
				icmWse.Reset();
				LORBEFEN.Datasource.DatasourceBase.WriteLog(24, "The following exception occured: " + e.Message, "", "ServiceManagerConsolidation.ConsolidateDeletes", "SM");
				throw e;
			}
		}

		/// <summary>
		/// These two strings are stored in the mapping's TargetType option and select the file or
		/// service behaviour throughout.
		/// </summary>
		public const string TypeNameFile="File (implicit)";
		public const string TypeNameService = "Service (explicit)";
		/// <summary>
		/// External-access objects keyed by ObjectName. The sorted keys give GetTargets an
		/// alphabetical list.
		/// </summary>
		SortedList<string, ExternalAccess> _objects;

		/// <summary>
		/// Loads the external-access list on first use.
		/// </summary>
		private SortedList<string, ExternalAccess> Objects
		{
			get
			{
				if(!inited)
				{
					InitializeExtendedMapping();
				}
				return _objects;
			}
		}

		List<string> _webserviceObjects;
		private List<string> WebserviceObjects
		{
			get
			{
				if(!inited)
				{
					InitializeExtendedMapping();
				}
				return _webserviceObjects;
			}
		}
		
		/// <summary>
		/// A DB null gives an empty list; otherwise the value is split on newlines, so "a\nb" gives
		/// ["a", "b"].
		/// </summary>
		List<String> getArray(IDataReader r, int index)
		{
			string[] result;
			if (r.IsDBNull(index))
				result = new string[0];
			else
				result = r.GetString(index).Split('\n');
			return new List<string>(result);
		}
		bool inited=false;
		public void InitializeExtendedMapping()
		{
			// The flag is set before the query runs, so a failure while loading is not retried on
			// later calls.
			if (inited) return;
			inited = true;
			List<object> fields = new List<object>();
			
			fields.Add("service.name");
			fields.Add("object.name");
			fields.Add("name");
			fields.Add("allowed.actions");
			fields.Add("action.names");
			fields.Add("soafield");
			fields.Add("soacaption");
			// The reader's column indices 0 to 6 follow the order of the fields added above.
			Query q = SMS.CollectQuery("extaccess", fields);
			_objects=new SortedList<string, ExternalAccess>();
			_webserviceObjects=new List<string>();
			// An empty first entry lets the filter list offer "no filter", which GetTargets treats
			// as every object.
			_webserviceObjects.Add(string.Empty);
			using (IDataReader r = SMS.SelectQuery(q))
			{
				while (r.Read())
				{
					ExternalAccess item = new ExternalAccess(r.GetString(0), r.GetString(1), r.GetString(2));
					item.AllowedActions = getArray(r, 3);
					item.ActionNames = getArray(r, 4);
					item.FieldNames = getArray(r, 5);
					item.FieldCaptions = getArray(r, 6);
					item.Fixup();
                    // For probsummary and incidents under SM7, two attachment pseudo-fields are
                    // appended in pairs, but only while the name and caption lists are the same
                    // length, so they stay parallel.
                    if (UseSM7WS)
                    { if (item.File == "probsummary" || item.File == "incidents")
                        { if (item.FieldNames.Count == item.FieldCaptions.Count)
                            { item.FieldNames.Add("_ICM_attach_filename");
                                item.FieldCaptions.Add("Attachment Filename");
                                item.FieldNames.Add("_ICM_attach_data");
                                item.FieldCaptions.Add("Attachment Data");
                            }
                        }
                    }


					
					// Service names are kept once each. A later row with the same ObjectName
					// replaces the earlier one.
					if (!_webserviceObjects.Contains(item.ServiceName))
						_webserviceObjects.Add(item.ServiceName);
					_objects[item.ObjectName]=item;
				}
			}
		}

		

		#region IMappingMetaService Members

		

		public string TypeCaption
		{
			get {return "External access type";}
		}

		public string[] TypeNames
		{
			get {return new string[] {TypeNameFile, TypeNameService} ;}
		}

		public string TargetType
		{
			// Stored in the mapping's options; a mapping without the option is treated as a file
			// target.
			get { return _mappings.GetOption("TargetType", TypeNameFile); }
			set { _mappings.SetOption("TargetType", value);  }
		}

		public string CurrentFilterGroup
		{
			get { return _filter; }
			// Also records in the "FilterSet" option whether a non-empty filter group is set, as
			// "True" or "False".
			set { _filter = value; _mappings.SetOption("FilterSet", (!String.IsNullOrEmpty(_filter)).ToString()); }
		}

		public string GetFilterGroupCaption(string typeName)
		{
			switch (typeName)
			{
				case ServiceManagerConsolidation.TypeNameFile:
					return "";
				case ServiceManagerConsolidation.TypeNameService:
					return "Target service (filter)";
				default:
					return "";
			}
		}
		public string[] GetFilterGroupValues(string typeName)
		{
			switch (typeName)
			{
				case ServiceManagerConsolidation.TypeNameFile:
					return new string[0] ;
				case ServiceManagerConsolidation.TypeNameService:
					return WebserviceObjects.ToArray() ;
				default:
					// Unknown type names give null here, while GetTargetCaption and GetTargets
					// throw.
					return null;
			}
		}

		public string GetTargetCaption(string typeName)
		{
			switch (typeName)
			{
				case ServiceManagerConsolidation.TypeNameFile:
					return "Target file";
				case ServiceManagerConsolidation.TypeNameService:
					return "Target object";
				case "":
					return "Target";
				default:
					throw new Exception("Invalid typeName " + typeName);
			}
		}

		/// <summary>
		/// File targets are the catalog's Files sources, sorted by name. Service targets are object
		/// names, all of them when filterGroup is empty, otherwise only those whose ServiceName
		/// matches, in key order.
		/// </summary>
		public string[] GetTargets(string typeName, string filterGroup)
		{
			switch (typeName)
			{
				case ServiceManagerConsolidation.TypeNameFile:
					{
						string[] result = new string[SMS.GetSources("Files").Count];
						int i = 0;
						foreach (SmSource table in SMS.GetSources("Files"))
						{
							result[i] = table.Name;
							++i;
						}
						ArrayList arr = new ArrayList(result);
						arr.Sort();
						arr.CopyTo(result, 0);
						return result;
					}
				case ServiceManagerConsolidation.TypeNameService:
					if(filterGroup=="")
					{
						string[] result=new string[Objects.Count];
						Objects.Keys.CopyTo(result, 0);
						return result;
					}
					else
					{
						List<string> result=new List<string>();
						foreach(ExternalAccess obj in Objects.Values)
						{
							if(obj.ServiceName==filterGroup) result.Add(obj.ObjectName);
						}
						return result.ToArray();
					}
				default:
					throw new Exception("Invalid typeName " + typeName);
			}
		}

		/// <summary>
		/// Unknown targets give an empty string, which matches the "no filter" group.
		/// </summary>
		public string GetFilterGroupFromTarget(string target)
		{
			if (Objects.ContainsKey(target))
				return Objects[target].ServiceName;
			else
				return string.Empty;
		}

		/// <summary>
		/// File targets return physical field names in catalog order. Service targets return
		/// captions, and an unknown service target makes the Objects lookup throw.
		/// </summary>
		public string[] GetFields(string typeName, string target)
		{
			switch (typeName)
			{
				case ServiceManagerConsolidation.TypeNameFile:
					LORBEFEN.Datasource.Fields flds = SMS.FindDSSource(target).Fields;
					string[] result = new string[flds.Count];
					int idx = 0;
					foreach (SmField field in flds)
					{
						result[idx] = field.Name;
						++idx;
					}
					return result;
				case ServiceManagerConsolidation.TypeNameService:
					return Objects[target].FieldCaptions.ToArray();
				default:
					throw new Exception("Invalid typeName " + typeName);
			}
		}

		#endregion
	}
	#endregion ServiceManagerConsolidation
}
