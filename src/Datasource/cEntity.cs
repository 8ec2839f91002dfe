/*
 * Loads an entity's attributes from repository metadata tables and turns them into SQL pieces for
 * a query collector. GetRetrieveQuery builds two parameterised SELECT texts over attribute, label,
 * column and table metadata and caches them per data source. RetrieveAttributes and CheckOIDField
 * fill the '?' marks with the entity's ancestor OIDs through getOidValues and ProcessQueryParams,
 * then read the result rows by position. RetrieveAttributes creates column and entity attributes,
 * expands dependent related entities recursively under a name prefix, and picks default
 * attributes. CollectSql later walks the loaded attributes to set the FROM table, a subtype filter
 * and WHERE clauses on the collector's query. The static AttCache and ts are shared by every
 * entity.
 */
using System;
using System.Collections;
using System.Data;

using System.DirectoryServices;

namespace LORBEFEN.Datasource
{
	public class cEntity
	{
		private SDDataSource _vds;
		private string _ent_name;
		private string _oid;
		private string _inheritedFromOID;
		private bool _isRelatedEntity;
		private cAttributeBase _defaultAttribute;
		/// <summary>
		/// Set to 1 by RetrieveAttributes once its query has been opened, before any row is read.
		/// </summary>
		public int _attrState;
		private const int NUMBER_OF_PARAMETERS=10;
		public int num2;
		/// <summary>
		/// Attributes keyed by OID. AddAttribute keeps the first one stored for an OID, and
		/// CollectSql reads the entry under key "21" as pk.
		/// </summary>
		private Hashtable _attributes=new Hashtable();
		private Hashtable _linkerObjects=new Hashtable();
		public static int num=0;
		public static string atr_break="";
		#region cached SQL queries
		/// <summary>
		/// Static and keyed by SDDataSource, so all entities of one data source share the SQL texts
		/// built by GetRetrieveQuery.
		/// </summary>
		public static Hashtable AttCache=new Hashtable();
		/// <summary>
		/// Holds the attribute query text, the OID-check query text and the SequenceChangeNumber
		/// they were built at. A different number makes GetRetrieveQuery rebuild.
		/// </summary>
		public class VDSQueryCache{
			public String Attquery;
			public String Oidquery;
			public int LastSeq;
		}
		#endregion
		/// <summary>
		/// Registers itself with vds under oid before its own fields are assigned.
		/// </summary>
		public cEntity(SDDataSource vds,  string ent_name,string oid, string inheritedFromOID)
		{
			_vds = vds;
			_vds.AddEntity(oid,this);
			_inheritedFromOID= inheritedFromOID;
			_oid					= oid;
			_ent_name				= ent_name;
		}

		/// <summary>
		/// Runs the attribute collection, then, only when start is true, folds the collector's
		/// gathered WhereClauses into the query's WHERE with And. Example: an existing WHERE W and
		/// clauses C1 and C2 give W AND C1 AND C2. With no existing WHERE, a new one gets C1 AND
		/// C2.
		/// </summary>
		public void CollectSql(cSqlCollector collector,ArrayList list, bool start) {
			CollectSql(collector,list);
			if (!start)
				return;

			// comp stays null when there was no WHERE and there are no clauses, which leaves the
			// new Where's condition as it was built.
			CompositCondition comp=null;
			if (collector.Query.Where==null) {
				collector.Query.Where=new Where(collector.Query);
			} else {
				comp=new CompositCondition(collector.Query);
				comp.AddCondition(collector.Query.Where.Condition, BoolOperator.None);
			}

			ArrayList joins=new ArrayList();
			joins.Add(collector.Query.From);
			foreach (Join jn in collector.Query.From.Joins) {
				joins.Add(jn);
			}

			// The first clause opens comp with no operator only when there was no prior WHERE;
			// every later clause is joined with And.
			foreach (ConditionBase cond in collector.WhereClauses) {
				if (comp==null) {
					comp=new CompositCondition(collector.Query);
					comp.AddCondition(cond,BoolOperator.None);
				} else {
					comp.AddCondition(cond,BoolOperator.And);
				}
			}
			if (comp!=null)
				collector.Query.Where.Condition=comp;
		}

		/// <summary>
		/// Collects SQL for the attributes whose keys are in list. RegisteredSources is swapped for
		/// a fresh list and restored at the end, so sources registered while this entity collects
		/// are gone from the caller's level afterwards.
		/// </summary>
		public void CollectSql(cSqlCollector collector,ArrayList list) {
			ArrayList saved=collector.RegisteredSources;
			collector.RegisteredSources=new ArrayList();
            bool start = false;
			cColumnAttribute pk=(cColumnAttribute)_attributes["21"];
            
            // No FROM yet means this is the outermost entity, so its table becomes the FROM and
            // MainSource. Nested calls from cEntityAttribute find FROM already set and skip both
            // this step and the subtype filter.
            if (collector.Query.From == null) {
				start=true;
				// Without a pk column, the first attribute that has a column and is declared on an
				// entity of this same Name supplies the table. AttributesList order follows
				// Hashtable enumeration.
				if (pk.Column==null) {
					foreach (cAttributeBase atr in AttributesList) {
						if (atr.Column!=null && atr.BelongsTo.Name == Name) {
							collector.Query.From = new From(collector.Query, new Table(collector.Query , atr.Column.Table.Name));
							collector.MainSource = collector.Query.From;
							collector.RegisteredSources.Add(collector.MainSource);
                            break;
						}
					}
				}
				else {
					collector.Query.From = new From(collector.Query, new Table(collector.Query , pk.Column.Table.Name));
					collector.MainSource = collector.Query.From;
					collector.RegisteredSources.Add(collector.MainSource);
				}
			}

            if (start)
            {
                //UPDATES
                string sbtColumn = _vds.RetrieveSubTypeColumn(collector.Query.From.Name);
                string subtype = OID;

                // When the FROM table has a subtype column, rows are kept only if that column
                // equals this entity's OID or is null. The condition is queued in WhereClauses and
                // only applied by the three-argument CollectSql.
                if(sbtColumn!=null)
                {
                    Field f = new Field(collector.Query, collector.Query.From, sbtColumn);

                    CompositCondition comp = new CompositCondition(collector.Query);
                    Condition con = new Condition(collector.Query, f, Operator.Equals, subtype);
                    comp.AddCondition(con, BoolOperator.None);
                    UnaryCondition us = new UnaryCondition(collector.Query, f, UnaryOperator.IsNull);
                    comp.AddCondition(us, BoolOperator.Or);

                    collector.WhereClauses.Add(comp);
                }

            }

			// One scratch table is shared by every attribute's CollectSql within this call.
			Hashtable lst =new Hashtable();
			foreach(DictionaryEntry entry in _attributes) {
				if (list.Contains(entry.Key)) {
					cAttributeBase obj=	entry.Value as cAttributeBase;
					if (obj.Column!=null) {
						// The first attribute collected fixes the caption, unless a caller has
						// already set one.
						if (collector.CaptionToUse==null)
							collector.CaptionToUse=obj.Caption;
                        obj.CollectSql(collector,lst);
					}
				}
			}
			collector.RegisteredSources=saved;
		}

		public Source FindSource(cSqlCollector collector, string name)
		{
			return null;
		}

		/// <summary>
		/// A null attribute throws. An attribute whose OID is already present is ignored, so the
		/// first one is kept.
		/// </summary>
		public void AddAttribute(cAttributeBase attribute) {
			if (attribute==null)
				throw new Exception("Attruibute not set");

			if (!_attributes.ContainsKey(attribute.OID))  
				_attributes.Add(attribute.OID,attribute);
		}
		/// <summary>
		/// Static running total, across all entities, of the time RetrieveAttributes spends
		/// building parameters and running its query.
		/// </summary>
		public static TimeSpan ts =new TimeSpan(0);
		private ArrayList getOidValues(string ent_oid,int numberOfParameters)
		{
			return getOidValues(ent_oid,numberOfParameters,"-1");
		}

		/// <summary>
		/// Returns exactly numberOfParameters strings: belongsToOid first, then ent_oid and each
		/// ancestor up the ParentID chain until an empty ParentID, padded with "-1". Example with
		/// 10: entity A whose parent B has an empty parent, with belongsTo "-1", gives "-1", A, B
		/// and seven "-1". An ID missing from the sources throws, and so does a chain longer than
		/// numberOfParameters - 1.
		/// </summary>
		private ArrayList getOidValues(string ent_oid,int numberOfParameters, string belongsToOid)
		{
			Hashtable lstOrigin = new Hashtable();

			// Sources are indexed by ID; for a repeated ID the first source is kept.
			foreach (DSSourceHierarchical _source in VDS.GetSources())
				if (!lstOrigin.ContainsKey(_source.ID))
					lstOrigin.Add(_source.ID, _source);

			ArrayList lstValues = new ArrayList();

            lstValues.Add(belongsToOid);

			//hack !!!
			if (ent_oid  == "281478432555117" )
				ent_oid = "281478453133419";

			while (ent_oid != "")
			{
				if (!lstOrigin.ContainsKey(ent_oid))
					throw new Exception("Entity not found!");

				lstValues.Add(ent_oid);
				ent_oid = (lstOrigin[ent_oid] as DSSourceHierarchical).ParentID;
			}
				
			if (lstValues.Count > numberOfParameters)
				throw new Exception("Entity found with more then " + numberOfParameters + " parent entities!");
			while (lstValues.Count < numberOfParameters)
				lstValues.Add("-1");
			return lstValues;
		}

        #region get retrieve query

        /// <summary>
        /// Builds the SELECT text for RetrieveAttributes (checkOID false) or CheckOIDField
        /// (checkOID true), unless it is already cached for the current SequenceChangeNumber, and
        /// stores it in AttCache. The text keeps '?' marks that ProcessQueryParams fills later.
        /// </summary>
        public void GetRetrieveQuery(bool checkOID)
        {
            VDSQueryCache vdqc = (AttCache[VDS] as VDSQueryCache);

            string myAtq = null;
            string myoidAtq = null;
            // A cached text counts only if it was built at the data source's current
            // SequenceChangeNumber. Otherwise both stay null and the requested text is rebuilt.
            if (vdqc != null && vdqc.LastSeq == VDS.SequenceChangeNumber)
            {
                myAtq = vdqc.Attquery;
                myoidAtq = vdqc.Oidquery;
            }
            if ((myAtq == null && !checkOID) || (myoidAtq == null && checkOID))
            {
                cQueryFiller selector = new cQueryFiller(new Query());
                selector.query.Select.Distinct = true;
                selector.AddSource("a", VDS.FindDSSource("ifc_attributes"), JoinType.None);
                selector.AddSource("e", VDS.FindDSSource("ifc_entities"), JoinType.Left);
                selector.AddSource("l", VDS.FindDSSource("rep_labels_locale"), JoinType.Left);
                selector.AddSource("c", VDS.FindDSSource("IFC_columns"), JoinType.Left);
                selector.AddSource("t", VDS.FindDSSource("ifc_tables"), JoinType.Left);
                selector.AddSource("cref", VDS.FindDSSource("ifc_columns"), JoinType.Left);
                selector.AddSource("tref", VDS.FindDSSource("ifc_tables"), JoinType.Left);
                selector.AddSource("e_rel", VDS.FindDSSource("ifc_entities"), JoinType.Left);
                selector.AddSource("eref", VDS.FindDSSource("ifc_entities"), JoinType.Left);

                // RetrieveAttributes and CheckOIDField read these columns by position, so this
                // order must match their indexes: 0 atr_oid, 1 lal_text, 2 atr_entity_to_oid, 4
                // atr_defaultshow, 8 tab_oid, and so on up to 15 atr_att_oid.
                selector.AddField("a", "atr_oid");
                selector.AddField("l", "lal_text");
                selector.AddField("a", "atr_entity_to_oid");
                selector.AddField("a", "atr_name");
                selector.AddField("a", "atr_defaultshow");
                selector.AddField("c", "col_name");
                selector.AddField("c", "col_oid");
                selector.AddField("t", "tab_name");
                selector.AddField("t", "tab_oid");
                selector.AddField("cref", "col_name", "ref_col_name");
                selector.AddField("c", "col_primarykey");
                selector.AddField("tref", "tab_name", "ref_tab_name");
                selector.AddField("tref", "tab_oid", "ref_tab_oid");
                selector.AddField("c", "rel_col_to", "rel_col_oid");
                selector.AddField("a", "atr_dependent");
                selector.AddField("a", "atr_att_oid");



                selector.AddJoinCondition("e", "ent_oid", "a", "atr_ent_oid");

                string columnstring = _vds.RetrieveLanguageColumn("rep_labels_locale");
                string labelTypestring = _vds.RetrieveLanguagePackColumn("rep_labels_locale");
                // With a language column, labels join on label OID and the current language code.
                // They also join on a LIKE of the pack type, unless that type is "N.A." in any
                // case. Without a language column they join on label OID only.
                if (columnstring != null)
                {
                    selector.AddCompositeCondition("comp1");

                    selector.AddJoinCondition("l", "lal_lbl_oid", "a", "atr_lbl_oid", "comp1", BoolOperator.None);
                    string value = _vds.GetLanguageCode;
                    selector.AddJoinCondition("l", columnstring, Operator.Equals, value, "comp1", BoolOperator.And);

                    if (labelTypestring != null)
                    {
                        string labelType = _vds.GetLanguagePackType;
                        if (labelType.ToUpper() != "N.A.")
                            selector.AddJoinCondition("l", labelTypestring, Operator.LikeUpper, "%" + labelType + "%", "comp1", BoolOperator.And);
                    }
                }
                else
                    selector.AddJoinCondition("l", "lal_lbl_oid", "a", "atr_lbl_oid");

                selector.AddJoinCondition("c", "col_atr_oid", "a", "atr_oid");
                selector.AddJoinCondition("t", "tab_oid", "c", "col_tab_oid");
                selector.AddJoinCondition("cref", "col_oid", "c", "rel_col_to");
                selector.AddJoinCondition("tref", "tab_oid", "cref", "col_tab_oid");
                selector.AddJoinCondition("a", "atr_entity_to_oid", "e_rel", "ent_oid");
                selector.AddJoinCondition("eref", "ent_oid", "c", "col_ent_ref");

                // Condition tree: exp0 = exp2 AND exp1. exp2 = col_ent_ref IS NULL OR an IN list.
                // exp1 = exp3 AND exp4. exp3 = exp5 AND ent_oid in an IN list. exp5 =
                // atr_customfield 0, atr_custfieldact 1, or either null. exp4 = col_name NOT NULL
                // OR exp6, and exp6 = dependent with no relation OID.
                selector.AddCompositeCondition("exp0");
                //BIG OR

                //col ent ref NULL					
                selector.AddCompositeCondition("exp2", "exp0", BoolOperator.None);
                selector.AddWhereCondition("c", "col_ent_ref", UnaryOperator.IsNull, "exp2", BoolOperator.None);
                // Each IN list has NUMBER_OF_PARAMETERS placeholders, filled from getOidValues.
                selector.AddInCondition("c", "col_ent_ref", "exp2", BoolOperator.Or, NUMBER_OF_PARAMETERS);

                //atr and conditions
                selector.AddCompositeCondition("exp1", "exp0", BoolOperator.And);
                selector.AddCompositeCondition("exp3", "exp1", BoolOperator.None);

                //atr custom
                selector.AddCompositeCondition("exp5", "exp3", BoolOperator.None);
                selector.AddWhereCondition("a", "atr_customfield", Operator.Equals, "0", "exp5", BoolOperator.None);
                selector.AddWhereCondition("a", "atr_custfieldact", Operator.Equals, "1", "exp5", BoolOperator.Or);

                selector.AddWhereCondition("a", "atr_customfield", UnaryOperator.IsNull, "exp5", BoolOperator.Or);
                selector.AddWhereCondition("a", "atr_custfieldact", UnaryOperator.IsNull, "exp5", BoolOperator.Or);

                selector.AddInCondition("e", "ent_oid", "exp3", BoolOperator.And, NUMBER_OF_PARAMETERS);


                selector.AddCompositeCondition("exp4", "exp1", BoolOperator.And);
                selector.AddWhereCondition("c", "col_name", UnaryOperator.NotIsNull, "exp4", BoolOperator.None);

                //relations dependent - doesn't use custom fields
                selector.AddCompositeCondition("exp6", "exp4", BoolOperator.Or);
                selector.AddWhereCondition("a", "atr_dependent", Operator.Equals, "1", "exp6", BoolOperator.None);
                selector.AddWhereCondition("a", "atr_atr_relation_oid", UnaryOperator.IsNull, "exp6", BoolOperator.And);

                if (checkOID)
                    selector.AddWhereCondition("a", "atr_oid", Operator.Equals, "21", "exp0", BoolOperator.And);// '21' - OID

                selector.AddConditionToWhere("exp0");

                if (vdqc == null)
                {
                    vdqc = new VDSQueryCache();
                    AttCache[VDS] = vdqc;
                }
                vdqc.LastSeq = VDS.SequenceChangeNumber;

                if (!checkOID)
                {
                    myAtq = VDS.DependsOn.FormatSQL(selector.query, null);
                    vdqc.Attquery = myAtq;
                }
                else
                {
                    myoidAtq = VDS.DependsOn.FormatSQL(selector.query, null);
                    vdqc.Oidquery = myoidAtq;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns true when the OID-check query yields a row whose tab_oid (column 8) is not null.
        /// All 20 parameters default to "-1", except positions 0 and 10, which get "2".
        /// </summary>
        public bool CheckOIDField()
        {
            GetRetrieveQuery(true);

            string[] sqlparams = new string[20];
            for (int i = 0; i < sqlparams.Length; i++)
                sqlparams[i] = "-1";

            sqlparams[0] = "2"; //ent_oid

            sqlparams[10] = "2"; //atr_oid

            string query = (AttCache[VDS] as VDSQueryCache).Oidquery;

            query = ProcessQueryParams(query, sqlparams);

            IDataReader read = VDS.DependsOn.ExecuteReader(query);
            
            try
            {
                if (read.Read() && !read.IsDBNull(8))
                    return true;
            }
            finally
            {
                // The reader is closed whether or not a row was found.
                read.Close();
            }
           
            return false;
        }


		#region Retrieve Attributes

		public void RetrieveAttributes(cEntity belongsTo, DatasourceBase ds)
		{
			RetrieveAttributes(belongsTo,ds,"");
		}


		/// <summary>
		/// Runs the cached attribute query for this entity and creates an attribute per row for
		/// belongsTo. An empty prefix is a top-level load. A non-empty prefix marks a nested load
		/// of a dependent related entity: its names get the prefix, it expands no further
		/// dependents, and it sets no defaults from the repository flag.
		/// </summary>
		public void RetrieveAttributes(cEntity belongsTo, DatasourceBase ds, string prefix)
		{
			// Nested loads of entity "2" are skipped entirely.
			if (prefix != "" && OID == "2")
				return;

			GetRetrieveQuery(false);

			IDataReader read = null;

			try 
			{
				DateTime dt = DateTime.Now;

				ArrayList lstParams = new ArrayList();

                // Two lists of NUMBER_OF_PARAMETERS values make 20 parameters. Only the first list
                // carries belongsTo's OID, and only on nested loads; on top-level loads both lists
                // start with "-1".
                if (prefix != "")
                    lstParams.AddRange(getOidValues(OID, NUMBER_OF_PARAMETERS, belongsTo.OID));
                else
                    lstParams.AddRange(getOidValues(OID, NUMBER_OF_PARAMETERS));

                lstParams.AddRange(getOidValues(OID, NUMBER_OF_PARAMETERS));
				string[] sqlparams = lstParams.ToArray(typeof(string)) as string[];

                string query = (AttCache[VDS] as VDSQueryCache).Attquery;

                query = ProcessQueryParams(query, sqlparams);

                read = (ds as SDDataSource).DependsOn.ExecuteReader(query);
  

                ts += DateTime.Now - dt;
				
			} 
			catch 
			{
				throw;
			}
			_attrState = 1; //set attributes
			try 
			{
				// Columns are read in the order GetRetrieveQuery added its fields.
				while (read.Read()) 
				{
					
					string atr_oid=null;
					string lal_text=null;
					string atr_name=null;
					string col_name=null;
					string col_oid=null;
					string tab_name=null;
					string tab_oid=null;
					string ref_col_name=null;
					string col_primarykey=null;
					string ref_tab_name=null;
					string ref_tab_oid=null;
					string atr_entity_to=null;
					string rel_col_to_oid = null;
					string atr_dependent = null;
					string atr_defaultshow=null;
					string atr_att_oid = null;
					int n=0;

					if (!read.IsDBNull(n)) 
						atr_oid = read.GetValue(n).ToString();

					n++; 
					if (!read.IsDBNull(n)) 
					{
						// Both caption and name come from the label text. Column 3 (atr_name) is
						// skipped by the double increment below.
						lal_text =fixNameLength(prefix,read.GetString(n));
						atr_name =fixNameLength(prefix,read.GetString(n)); 
					}

					n++; if (!read.IsDBNull(n)) atr_entity_to = read.GetValue(n).ToString();

					n++; n++; 
					
					if (!read.IsDBNull(n)) atr_defaultshow = read.GetValue(n).ToString();

					n++;if (!read.IsDBNull(n)) col_name = read.GetString(n);

					n++;if (!read.IsDBNull(n)) col_oid = read.GetValue(n).ToString();
					
					n++;if (!read.IsDBNull(n)) tab_name = read.GetValue(n).ToString();						
					
					n++;if (!read.IsDBNull(n)) tab_oid = read.GetValue(n).ToString();						
					
					n++;if (!read.IsDBNull(n)) ref_col_name = read.GetString(n);
					
					n++;if (!read.IsDBNull(n)) col_primarykey = read.GetValue(n).ToString();						
					
					n++;if (!read.IsDBNull(n)) ref_tab_name = read.GetString(n);
					
					n++;if (!read.IsDBNull(n)) ref_tab_oid = read.GetValue(n).ToString();						

					n++;	if (!read.IsDBNull(n)) rel_col_to_oid = read.GetValue(n).ToString();

					n++; if (!read.IsDBNull(n)) atr_dependent = read.GetValue(n).ToString();

                    n++; if (!read.IsDBNull(n)) atr_att_oid = read.GetValue(n).ToString();
					
					cAttributeBase atrObj=null; 
					// Rows without a label are dropped, as are attribute "28" and one specific
					// attribute, entity and table combination.
					if (
						(atr_name 		== null) || 
						(atr_oid		== "28")  || 
						(atr_oid == "556335111" && belongsTo.OID == "556859410" && tab_oid == "584253466") )
                        continue;

                    atrObj = null;
					// A relation attribute has a target entity and atr_att_oid "19". On a
					// top-level load with atr_dependent "1", the target's attributes are loaded
					// into belongsTo under the prefix "label;" and renamed, and no attribute is
					// made for the relation itself.
					if (atr_entity_to!=null && atr_att_oid == "19"){
						if (atr_dependent == "1" && prefix=="") {
							//populate direct the Attributes from related entity
							cEntity tmpEnt = _vds.GetEntity(atr_entity_to,false);
							tmpEnt.RetrieveAttributes(belongsTo,ds,lal_text + ";");
							foreach (cAttributeBase b in tmpEnt.AttributesList) {

								cAttributeBase a = belongsTo.Attributes[b.OID] as cAttributeBase;
								if (a != null) {
									a.Name = fixNameLength(lal_text + ";",b.Name);
									a.Caption = fixNameLength(lal_text + ";",b.Caption);
								}
								alterDefaultAttribute(a.OID, belongsTo, a);
							}
							continue;
						}else {
							// Otherwise a cEntityAttribute is made for the relation. With it comes
							// a companion column attribute keyed "OID_" plus the attribute OID,
							// captioned label + "_OID", and bound to this row's column.
							atrObj = new cEntityAttribute(belongsTo,this,atr_oid,atr_entity_to,lal_text);
							cColumnAttribute oidAtr = new cColumnAttribute(belongsTo,this,"OID_" + atr_oid,lal_text + "_OID");
							oidAtr.Caption = lal_text + "_OID";
							cTable tbl1=new cTable(tab_name,tab_oid,OID);

							tbl1.addColumn(col_name,oidAtr.Caption,col_oid,null);
							oidAtr.Column =tbl1.addColumn(col_name,oidAtr.Caption,col_oid,null);
							alterDefaultAttribute(atrObj.OID, belongsTo, atrObj);
						}
					}else {
						atrObj = new cColumnAttribute(belongsTo,this,atr_oid,atr_name);
						alterDefaultAttribute(atr_oid, belongsTo, atrObj);
					}

					if (atrObj != null) 
					{
						atrObj.Caption = lal_text;
						
						// A null atr_defaultshow counts as not default; an explicit default from
						// AlteredDefaultValues takes priority over the repository flag.
						if (atr_defaultshow != null && int.Parse(atr_defaultshow) != 0 && prefix == "" && !(_vds.AlteredDefaultValues.ContainsKey(OID)))
							SetDefaultAttribute(belongsTo, atrObj);

						cTable myTable1 = null;
						// Only rows with a table OID get a column. Others keep none and are passed
						// over by CollectSql.
						if (tab_oid!=null) 
						{
							myTable1 = new cTable(tab_name,tab_oid,OID);
							myTable1.addColumn(col_name,lal_text,col_oid,rel_col_to_oid);
							atrObj.Column = myTable1.addColumn(col_name,lal_text,col_oid,rel_col_to_oid);
						}
					}
				}
			} 
			finally 
			{
			
				// Closes the reader even when building an attribute throws.
				read.Close();
			
			}
		
		}

		

		/// <summary>
		/// Splits on '?' and replaces each mark in turn with the next parameter in single quotes,
		/// doubling any quote inside. Example: "x=? and y=?" with "5" and "O'K" gives "x='5' and
		/// y='O''K'". A null parameter becomes ''.
		/// </summary>
		private string ProcessQueryParams(string query, params string[] sqlparams)
		{
			//most of the times the number of params is 20
			string[] vs = query.Split('?');
			query = vs[0];
			int k = 1;
			foreach (string param in sqlparams)
			{
				string value = param == null ? null : param.Replace("'", "''");
				query += "'" + value + "'" + vs[k++];
			}
							
			return query;
		}

		/// <summary>
		/// Makes attrBase the default when three things hold: the data source holds an altered
		/// default for this entity's OID, that value equals atr_oid, and belongsTo already has an
		/// attribute under it.
		/// </summary>
		private void alterDefaultAttribute(string atr_oid, cEntity belongsTo, cAttributeBase attrBase)
		{
			if (_vds.AlteredDefaultValues.ContainsKey(OID) && 
				belongsTo.Attributes.ContainsKey(_vds.AlteredDefaultValues[OID].ToString()) && 
				atr_oid == _vds.AlteredDefaultValues[OID].ToString())
				SetDefaultAttribute(belongsTo, attrBase);
		}

		

		/// <summary>
		/// Prepends prefix to atrName while keeping the result within MaxAllowedFieldLength. When
		/// too long, each prefix segment is cut to its first three characters, then atrName is
		/// truncated to fit. Example with a limit of 20: "Customer;Address;" + "Street" (23)
		/// becomes "Cus;Add;Street". Any '&amp;' is removed afterwards.
		/// </summary>
		private string fixNameLength(string prefix, string atrName)
		{
			if(prefix.Length + atrName.Length > VDS.DependsOn.MaxAllowedFieldLength)
			{
				string prefixname = "";
				string[] names = prefix.Split(';');
				foreach(string name in names)
				{
					if(name.Length >= 3)
						prefixname += name.Substring(0,3) + ";";
					else
						if(name.Length > 0)
							prefixname += name + ";";
				}
				prefix = prefixname + atrName;
				if(prefix.Length > VDS.DependsOn.MaxAllowedFieldLength)
					prefix = prefixname + atrName.Substring(0, VDS.DependsOn.MaxAllowedFieldLength - prefixname.Length);
				prefix = prefix ?? "";
			}
			else
			{
				prefix += atrName;
			}
			
			prefix = prefix.Replace("&","");

			return prefix;
		}
		#endregion

		public string InheritedFromOID
		{
			get{return _inheritedFromOID;}
		}


		public bool IsRelatedEntity
		{
			get{return _isRelatedEntity;}
			set {_isRelatedEntity = value;}
		}


		public string OID 
		{
			get{return _oid;}
		}

		public SDDataSource VDS {
			get{return _vds;}
		}
		public string Name {
			get{return _ent_name;}
		}


		public Hashtable Attributes {
			get{return _attributes;}
		}

		/// <summary>
		/// An altered default registered for this OID wins if it names an attribute present in
		/// Attributes; otherwise the stored default is returned.
		/// </summary>
		public cAttributeBase DefaultAttribute
		{
			get
			{
				if (VDS.AlteredDefaultValues.Contains(OID))
				{
					string operationInputs_AtrOid = (string) VDS.AlteredDefaultValues[OID];
					cAttributeBase defaultAttr = (cAttributeBase) Attributes[operationInputs_AtrOid];
					if (defaultAttr != null)
						return defaultAttr;
				}					
				//sau cel stabilit deja
				return _defaultAttribute;
			}
			set{_defaultAttribute = value;}
		}

		public void SetDefaultAttribute(cEntity belongsTo, cAttributeBase defAtr)
		{
			if(belongsTo != null)  // e entitate conectata 
				belongsTo.DefaultAttribute = defAtr;
			else // inseamna ca e defaultul chiar pe entitatea actuala
				_defaultAttribute = defAtr;
		}

		public string FillSelect()
		{
			return "";
		}


		/// <summary>
		/// Builds a new Fields on every read, casting each attribute to DSField. Order follows
		/// Hashtable enumeration.
		/// </summary>
		public Fields AttributesList
		{
			get
			{
				Fields list=new Fields();
				foreach (DSField field in Attributes.Values) 
					list.Add(field);
				return list;
			}
		}
		
	}
}
