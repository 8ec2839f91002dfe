/*
 * An attribute that points to another entity. Its CollectSql left-joins the referenced entity's
 * key table, then lets that entity collect its display attribute into the same query through the
 * join. The resulting field is tagged with this attribute's OID.
 */
using System;
using System.Collections;

namespace LORBEFEN.Datasource
{
	public class cEntityAttribute : cAttributeBase
	{
		#region Members
		private string      _relatedToOID;
		private cEntity     _relatedTo;
		private cTable      _linkTable;
        

		#endregion
		#region Constructor

        /// <summary>
        /// relatedToOID is kept as text; RelatedTo resolves it on first read.
        /// </summary>
        public cEntityAttribute(cEntity belongsTo, cEntity definedAt, string oid, string relatedToOID, string name)
            : base(belongsTo, definedAt, oid, name)
		{
			_relatedToOID		= relatedToOID;
            
		}


		
		#endregion
		#region collect sql
		public override void CollectSql(cSqlCollector collector,Hashtable tables)
		{
			Query query=collector.Query;
			Source source=null;
			// When selected, this attribute's table is reused from the collector or else added
			// with an inner join.
			if (Selected) {
				source = collector.FindSource(Column.Table.Name);
				if (source == null) 
					source = CreateInnerJoin(collector, Column.Table.Name);
			}
            // Shows the related entity's DefaultAttribute, falling back to its attribute "21",
            // which is also the join key. Nothing is added when neither exists or no source was
            // found.
            if(SelectedAttribute && RelatedTo != null)
            {
                collector.CaptionToUse = this.Caption;

                ArrayList lst = new ArrayList();
                cAttributeBase defb = RelatedTo.DefaultAttribute;
                collector.CurrentAttribute = this;
                if (defb == null)
                    defb = RelatedTo.Attributes["21"] as cAttributeBase;

                if (defb != null && source != null)
                {
                    lst.Add(defb.OID);
                    ((cAttributeBase)RelatedTo.Attributes[defb.OID]).SelectedAttribute = true;

                    cAttributeBase pk = (cAttributeBase)RelatedTo.Attributes["21"];
                    // Left join of the related entity's key table, on this attribute's column
                    // equal to its key column. The key field takes collector.CaptionToUse as its
                    // alias.
                    Join join = new Join(query, query.From, JoinType.Left, new Table(query, pk.Column.Table.Name, query.From.Owner));
                    Field field1 = new Field(collector.Query, source, Column.Name);
                    Field field2 = new Field(query, join, pk.Column.Name, collector.CaptionToUse);
                    Condition cond = new Condition(query, field1, Operator.Equals, field2);

                    string languageColumn = DefinedAt.VDS.RetrieveLanguageColumn(join.Name);
                    string languagePackColumn = DefinedAt.VDS.RetrieveLanguagePackColumn(join.Name);
                    // Applies the same language and pack-type filter as the label join in
                    // cEntity.GetRetrieveQuery. It goes on the join condition, so unmatched rows
                    // stay in the result.
                    if (languageColumn != null)
                    {
                        CompositCondition comp = new CompositCondition(query);
                        Field languageField = new Field(query, join, languageColumn);
                        string languageCode = DefinedAt.VDS.GetLanguageCode;
                        Condition languageCond = new Condition(query, languageField, Operator.Equals, languageCode);
                        comp.AddCondition(cond, BoolOperator.None);
                        comp.AddCondition(languageCond, BoolOperator.And);
                        if (languagePackColumn != null)
                        {
                            string labelType = DefinedAt.VDS.GetLanguagePackType;
                            Field packField = new Field(collector.Query, join, languagePackColumn);
                            if (labelType.ToUpper() != "N.A.")
                            {
                                Condition packCond = new Condition(query, packField, Operator.LikeUpper, "%" + labelType + "%");
                                comp.AddCondition(packCond, BoolOperator.And);
                            }
                        }
                        join.JoinCondition = comp;
                    }
                    else
                        join.JoinCondition = cond;

                    // MainSource points at the join only while RelatedTo collects. FROM is already
                    // set, so that nested CollectSql adds no FROM or subtype filter. The last
                    // selected field is then marked with this OID as its Origin.
                    Source savedSource = collector.MainSource;
                    collector.MainSource = join;
                    RelatedTo.CollectSql(collector, lst);
                    if (collector.Query.Select.Fields.Count > 0)
                        ((Field)collector.Query.Select.Fields[collector.Query.Select.Fields.Count - 1]).Origin = OID;
                    collector.MainSource = savedSource;
                    collector.CaptionToUse = null;
                }
            }
		}


		#endregion
		#region properties

		public virtual cEntity RelatedTo 
		{
			set { _relatedTo = value; }
            get
            {

                // Resolved once through the owning entity's data source and cached; a set value
                // replaces it.
                if (_relatedTo == null)
                {
                    _relatedTo = BelongsTo.VDS.GetEntity(_relatedToOID, true);
                }

                return _relatedTo;
            }
		}

        public virtual string RelatedToOID
        {
            set { _relatedToOID = value; }
            get { return _relatedToOID; }
        }

		public cTable LinkTable {
			get{return _linkTable;}set{_linkTable=value;}
		}

		#endregion
	}
}
