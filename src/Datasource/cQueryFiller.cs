/*
 * Builds a Query step by step from string aliases. The first source added becomes the FROM, and
 * later ones become joins against it. Fields, IN lists, join and WHERE conditions, and ORDER BY
 * entries are then attached by naming those aliases. Conditions can be grouped into named
 * composite conditions that nest through a parent alias, and a composite is attached later as a
 * join condition or as the WHERE. Order matters: sources before anything that names them, and a
 * composite condition before anything that adds to it or hangs it somewhere.
 */
using System;
using LORBEFEN.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections;

namespace LORBEFEN.Datasource
{
    public class cQueryFiller
    {

        private Query _query;
        /// <summary>
        /// Maps a field alias to its Field or CompositeField; AddOrderBy and the composite-field
        /// methods reuse entries through it.
        /// </summary>
        private Hashtable _fieldList = new Hashtable();
        /// <summary>
        /// Maps a table alias to its From or Join. Hashtable.Add throws on a repeated alias, and an
        /// unknown alias reads as null.
        /// </summary>
        private Hashtable _sourceList = new Hashtable();
        private ArrayList _onConditionList = new ArrayList();
        private ArrayList _whereList = new ArrayList();
        private ArrayList _groupByList = new ArrayList();
        private ArrayList _havingList = new ArrayList();
        private ArrayList _orderByList = new ArrayList();

        // composite condition storages
        private Hashtable _CompositeConditionList = new Hashtable();

        // methods
        public cQueryFiller() : this(new Query()) // default constructor to get always a query..
        { }

        /// <summary>
        /// Replaces any existing Select with a new empty one, so fields already on a passed-in
        /// query are dropped.
        /// </summary>
        public cQueryFiller(Query query)
        {
            this._query = query;
            _query.Select = new Select(query);
        }


        public void AddSource(string tableAlias, DSSource sourceDS)
        {
            // use the normal join type
            AddSource(tableAlias, sourceDS, JoinType.None);
        }

        public void AddSource(string tableAlias, DSSource sourceDS, JoinType joinType)
        {
            Source source = null;
            // The first source becomes the FROM. Each later source is built as a join on that FROM
            // with the given type, and its condition is added afterwards with AddJoinCondition.
            if (this._query.From == null)
            {
                source = new From(this._query, new Table(this._query, sourceDS.Name, sourceDS.Owner));
                _query.From = (From) source;
            }
            else
                source = new Join(this._query, this._query.From, joinType, new Table(query, sourceDS.Name, sourceDS.Owner));

            _sourceList.Add(tableAlias, source);
        }

        public void AddSource(string tableAlias, string tableName, string owner)
        {
            // use the noraml join type
            AddSource(tableAlias, tableName, owner, JoinType.None);
        }

        public void AddSource(string tableAlias, string tableName, string owner, JoinType joinType)
        {

            DSSource sourceDS = new DSSource(tableName, owner, null);
            AddSource(tableAlias, sourceDS, joinType);
        }

        public Source GetSource(string alias)
        {
            if (_sourceList.ContainsKey(alias))
                return (Source)_sourceList[alias];
            else
                return null;
        }

        /// <summary>
        /// Creates the composite field under fieldAlias on first use, then appends parts in call
        /// order; later calls add to the same field.
        /// </summary>
        public void AddToCompositeField(string fieldAlias, string stringValue)
        {
            CompositeField cf = getCompositeField(fieldAlias);
            LiteralField lt = new LiteralField(_query, stringValue);
            cf.AddField(lt);
        }

        public void AddToCompositeField(string fieldAlias, string fieldName, string tableAlias)
        {
            CompositeField cf = getCompositeField(fieldAlias);
            // tableAlias must already be registered, otherwise the cast yields null and GetField
            // fails.
            Field field = ((Source)_sourceList[tableAlias]).GetField(fieldName);
            cf.AddField(field);
        }
 
         
        public void AddField(string tableAlias, string fieldName)
        {
            AddField(tableAlias, fieldName, fieldName);
        }

		public void AddField(string tableAlias, string fieldName, string fieldAlias)
		{
			// Throws when no source exists. The field alias must be new, because _fieldList.Add
			// throws on a duplicate.
			if(_sourceList.Count == 0)
                throw new Exception("First set the sources used!");
			
			Field f = new Field(_query, (Source) _sourceList[tableAlias], fieldName, fieldAlias);
			_query.Select.Fields.Add(f);
			_fieldList.Add(fieldAlias, f);

		}

        /// <summary>
        /// Adds an IN test with the given values to an existing composite condition; the overload
        /// below gives a placeholder count instead of values.
        /// </summary>
        public void AddInCondition(string leftAlias, string leftField, string cc_alias, BoolOperator bop, params object[] pars)
        {
            if (_sourceList.Count == 0)
                throw new Exception("First set the tables used");

            Field lf = ((Source)_sourceList[leftAlias]).GetField(leftField);
            if (!_CompositeConditionList.ContainsKey(cc_alias))
                throw new Exception("No composite condition has been created!");

            ((CompositCondition)_CompositeConditionList[cc_alias]).AddCondition(new InCondition(this._query, lf, pars), bop);
        }

        public void AddInCondition(string leftAlias, string leftField, string cc_alias, BoolOperator bop, int numberOfPlaceHolders)
        {
            if (_sourceList.Count == 0)
                throw new Exception("First set the tables used");

            Field lf = ((Source)_sourceList[leftAlias]).GetField(leftField);
            if (!_CompositeConditionList.ContainsKey(cc_alias))
                throw new Exception("No composite condition has been created!");

            ((CompositCondition)_CompositeConditionList[cc_alias]).AddCondition(new InCondition(this._query, lf, numberOfPlaceHolders), bop);
        }

  #region Joins

        public void AddCompositeCondition(string cc_alias)
        {
            AddCompositeCondition(cc_alias, "", BoolOperator.None);
        }

        /// <summary>
        /// An empty parent alias registers a root composite. Otherwise the new composite is nested
        /// in the parent with bop; for example, "b" with parent "a" and Or places b inside a as an
        /// OR term.
        /// </summary>
        public void AddCompositeCondition(string cc_alias, string cc_parent_alias, BoolOperator bop)
        {
            CompositCondition ccParent = null;

            if(cc_parent_alias != "")
                {
                if ( ! _CompositeConditionList.ContainsKey(cc_parent_alias))
                    throw new Exception("No composite condition has been created!");

                // get the object
                ccParent = (CompositCondition) _CompositeConditionList[cc_parent_alias];
                }

            CompositCondition cc = new CompositCondition(this._query);
            _CompositeConditionList.Add(cc_alias, cc);

            if(ccParent != null)
                ccParent.AddCondition(cc, bop);
        }

        public void AddJoinCondition(string leftAlias, string leftField, string rightAlias, string rightField)
        {
            AddJoinCondition(leftAlias, leftField, rightAlias, rightField, "", BoolOperator.None);
        }

        public void AddJoinCondition(string leftAlias, string leftField, string rightAlias, string rightField, string cc_alias, BoolOperator bop)
        {
            AddJoinCondition(leftAlias, leftField, rightAlias, rightField, cc_alias, bop, true);
        }

        public void AddJoinCondition(string leftAlias, string leftField, string rightAlias, string rightField, string cc_alias, BoolOperator bop, bool addCondition)
        {
            if (_sourceList.Count == 0)
                throw new Exception("First set the tables used");

            Source lt = (Source)_sourceList[leftAlias];
            Source rt = (Source)_sourceList[rightAlias];

            Field lf = lt.GetField(leftField);
            Field rf = rt.GetField(rightField);

            // Without a composite, a single equality becomes the join's condition, replacing any
            // earlier one. The left source is chosen if it is a Join, otherwise the right one, and
            // it throws when neither is.
            if (cc_alias == "")
            {
                // we are not connecting composite conditions, so don't use our special logic, use default link

                Join join;
                if (lt is Join)
                    join = lt as Join;
                else if (rt is Join)
                    join = rt as Join;
                else
                    throw new Exception("Unknown object Join not found for add joincondition");

                join.JoinCondition = new Condition(_query, lf, Operator.Equals, rf);
            }
            else
            {

                // the name does exists, so the object exists, then we can use it..
                // and also it will be addec, this is special! later you can adf
                if (!_CompositeConditionList.ContainsKey(cc_alias))
                    throw new Exception("No composite condition has been created!");

                // get the object
                CompositCondition cc = (CompositCondition)_CompositeConditionList[cc_alias];

                // add the composite condition
                cc.AddCondition(new Condition(_query, lf, Operator.Equals, rf), bop);

                // get only the join object...
                if (addCondition)
                {
                    Join join;
                    if (lt is Join)
                        join = lt as Join;
                    else if (rt is Join)
                        join = rt as Join;
                    else
                        throw new Exception("Unknown object Join not found for add joincondition");

                    // The join's condition becomes the whole composite, including any terms added
                    // to it before or after.
                    join.JoinCondition = cc;
                }
            }

        }

        /// <summary>
        /// Attaches an existing composite as the condition of the source under leftAlias, which is
        /// cast to Join.
        /// </summary>
        public void IetsJoin(string leftAlias, string cc_alias)
        {
            Source lt = (Source)_sourceList[leftAlias];
            
            if (!_CompositeConditionList.ContainsKey(cc_alias))
                throw new Exception("No composite condition has been created!");

            // get the object
            CompositCondition cc = (CompositCondition)_CompositeConditionList[cc_alias];

            ((Join)lt).JoinCondition = cc;
        }


        // Aiso added for the who filter

        public void AddJoinCondition(string leftAlias, string leftField, Operator op, string sValue, string cc_alias, BoolOperator bop)
        {
            if (_sourceList.Count == 0)
                throw new Exception("First set the tables used");

             Source lt = (Source)_sourceList[leftAlias];

            Field lf = lt.GetField(leftField);

            if (!_CompositeConditionList.ContainsKey(cc_alias))
                throw new Exception("No composite condition has been created!");

            // get the object
            CompositCondition cc = (CompositCondition)_CompositeConditionList[cc_alias];

            // add the composite condition
            cc.AddCondition(new Condition(_query, lf, op, sValue), bop);

            ((Join)lt).JoinCondition = cc;
        }

        public void AddJoinCondition(string leftAlias, string leftField, UnaryOperator op, string cc_alias, BoolOperator bop)
        {
            if (_sourceList.Count == 0)
                throw new Exception("First set the tables used");

             Source lt = (Source)_sourceList[leftAlias];

            Field lf = lt.GetField(leftField);

            if (!_CompositeConditionList.ContainsKey(cc_alias))
                throw new Exception("No composite condition has been created!");

            // get the object
            CompositCondition cc = (CompositCondition)_CompositeConditionList[cc_alias];

            // add the composite condition
            cc.AddCondition(new UnaryCondition(_query, lf, op), bop);

            ((Join)lt).JoinCondition = cc;
        }

#endregion Joins

#region Wheres

        public void AddWhereCondition(string tableLeftAlias, string leftField, Operator op, string tableRightAlias, string rightField)
        {
            AddWhereCondition(tableLeftAlias, leftField, op, tableRightAlias, rightField, "", BoolOperator.None);
        }

        public void AddWhereCondition(string tableLeftAlias, string leftField, Operator op, string tableRightAlias, string rightField, string cc_alias, BoolOperator bop)
        {
            Field lf = ((Source)_sourceList[tableLeftAlias]).GetField(leftField);
            Field rf = ((Source)_sourceList[tableRightAlias]).GetField(rightField);


            // Without a composite, the condition replaces any earlier WHERE condition, so two
            // plain calls keep only the last one; combining them needs a composite and
            // AddConditionToWhere.
            if (cc_alias == "")
            {
                // no composite thingy

                if (_query.Where == null)
                    _query.Where = new Where(_query);

                Condition c = new Condition(this._query, lf, op, rf);
                // normal query
                
                _query.Where.Condition = c;
            }
            else
            {
                if (!_CompositeConditionList.ContainsKey(cc_alias))
                    throw new Exception("No composite condition has been created!");

                // get the object
                ((CompositCondition)_CompositeConditionList[cc_alias]).AddCondition(new Condition(this._query, lf, op, rf), bop);
            }
        }

        public void AddWhereCondition(string tableAlias, string fieldName, Operator op, string stringValue)
        {
            AddWhereCondition(tableAlias, fieldName, op, stringValue, "", BoolOperator.None);
        }

        public void AddWhereCondition(string tableAlias, string fieldName, UnaryOperator op)
        {
            AddWhereCondition(tableAlias, fieldName, op, "", BoolOperator.None);
        }

        public void AddWhereCondition(string tableAlias, string fieldName, UnaryOperator op, string cc_alias, BoolOperator bop)
        {
         
            Field field = ((Source)_sourceList[tableAlias]).GetField(fieldName);

            if (cc_alias == "")
            {
                // normal query
                if (_query.Where == null)
                    _query.Where = new Where(_query);

                // Same rule as the other overloads: a plain unary test overwrites the current
                // WHERE condition.
                UnaryCondition c = new UnaryCondition(this._query, field, op);
                _query.Where.Condition = c;
            }
            else
            {
                if (!_CompositeConditionList.ContainsKey(cc_alias))
                    throw new Exception("No composite condition has been created!");

                // get the object
                ((CompositCondition)_CompositeConditionList[cc_alias]).AddCondition(new UnaryCondition(this._query, field, op), bop);
            }
           
        }

        public void AddWhereInCondition(string tableAlias, string fieldName, object[] list, string cc_alias, BoolOperator bop)
        {
            Field f1 = ((Source)_sourceList[tableAlias]).GetField(fieldName);

            if (cc_alias == "")
            {
                // normal query
                if (_query.Where == null)
                    _query.Where = new Where(_query);

                // Without a composite, the IN test becomes the whole WHERE condition.
                ConditionBase c = new InCondition(this._query, f1, list);
                _query.Where.Condition = c;
            }
            else
            {
                 if (!_CompositeConditionList.ContainsKey(cc_alias))
                    throw new Exception("No composite condition has been created!");

                // get the object
                ((CompositCondition)_CompositeConditionList[cc_alias]).AddCondition(new InCondition(this._query, f1, list), bop);
            }

        }

        public void AddWhereCondition(string tableAlias, string fieldName, Operator op, string stringValue, string cc_alias, BoolOperator bop)
        {
            Field field2 = ((Source)_sourceList[tableAlias]).GetField(fieldName);

            if (cc_alias == "")
            {
                // normal query
                if (_query.Where == null)
                    _query.Where = new Where(_query);

                Condition c = new Condition(this._query, field2, op, stringValue);
                _query.Where.Condition = c;
            }
            else
            {
                 if (!_CompositeConditionList.ContainsKey(cc_alias))
                    throw new Exception("No composite condition has been created!");

                // get the object
                ((CompositCondition)_CompositeConditionList[cc_alias]).AddCondition(new Condition(this._query, field2, op, stringValue), bop);
            }

        }

        public void AddConditionToWhere(string cc_alias)
        {
            if (!_CompositeConditionList.ContainsKey(cc_alias))
                throw new Exception("No composite condition has been created!");

            if (_query.Where == null)
                _query.Where = new Where(this._query);

            // Puts the composite, with all the terms added to it so far and later, in place as the
            // WHERE condition, replacing any single condition set before.
            _query.Where.Condition = (CompositCondition)_CompositeConditionList[cc_alias];
        }

#endregion Wheres

#region OrderBy

        public void AddOrderBy(string fieldAlias, string fieldName, string sourceAlias, OrderByDirection obd)
        {
            FieldBase field;
            // An unknown alias makes a new field on sourceAlias and registers it but does not add
            // it to the SELECT; a known alias reuses the selected or composite field.
            if (!_fieldList.ContainsKey(fieldAlias))
            {
                // this one does not exists, so we can use it..
                Source src = GetSource(sourceAlias);
                field = new Field(this._query,  src, fieldName, fieldAlias);
                _fieldList[fieldAlias] = field;
            }
            else
            {
                field = (FieldBase)_fieldList[fieldAlias];
            }

            if (_query.OrderBy == null)
                _query.OrderBy = new OrderBy(this._query);

            OrderByField obf = new OrderByField(field, obd);

            _query.OrderBy.Fields.Add(obf);
        }

        public void  AddOrderBy(string fieldAlias, OrderByDirection obd)
        {
            // This overload only orders by an alias that was already registered through AddField,
            // a composite field or the overload above.
            if (!_fieldList.ContainsKey(fieldAlias))
                        throw new Exception("Field has not been added!");

            FieldBase field = (FieldBase)_fieldList[fieldAlias];

            if (_query.OrderBy == null)
                _query.OrderBy = new OrderBy(this._query);

            OrderByField obf = new OrderByField(field, obd);

            _query.OrderBy.Fields.Add(obf);


        }

#endregion OrderBy

        
  #region private methods

        private CompositeField getCompositeField(string alias)
        {
            // Creates the composite on first use, adds it to the SELECT once and registers it
            // under the alias.
            if (!_fieldList.ContainsKey(alias))
            {
                CompositeField compf = new CompositeField(_query);
                compf.Alias = alias;
                _query.Select.Fields.Add(compf);
                _fieldList.Add(alias, compf);
                return compf;

            }
            else
                return (CompositeField) _fieldList[alias];
        }
 #endregion

        // property for test and ssob
        public Query query
        {
            get { return _query; }
            // Setting a new query does not clear the alias tables, whose sources and fields stay
            // bound to the query they were built with.
            set { _query = value; }
        }
    }
}
