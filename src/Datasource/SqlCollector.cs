/*
 * Holds a non-ANSI Oracle dialect and a container for query-building state.
 * LocalizedOracleNAServer replaces JOIN syntax with comma-separated sources and marks the fields
 * listed in JoinList with Oracle's (+) outer-join operator. SqlCollector keeps the query being
 * built, its main and registered sources, the where clauses and the current attribute and caption.
 * FindSource looks a source up by name among those sources.
 */
using System;
using System.Collections;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.Datasource
{
    public class LocalizedOracleNAServer : LocalizedOracleServer
    {
        #region Members

        /// <summary>
        /// Fields in this list are on the outer-joined side and get (+); while it is null, no field
        /// is treated that way.
        /// </summary>
        public ArrayList JoinList;

        #endregion

        #region Constructor

        public LocalizedOracleNAServer() { }

        #endregion

        #region on non ansi you have to use the out join in the where clause - there are no joins

        /// <summary>
        /// Returns no keyword, because joins are expressed in the WHERE clause instead.
        /// </summary>
        public override string Join(JoinType join)
        {
            return "";
        }

        /// <summary>
        /// Omits placeholder {0} and starts with a comma, so each joined source is appended to the
        /// FROM list.
        /// </summary>
        public override string JoinFormat
        {
            get
            {
                return ", {1} {2} {3} ";
            }
        }

        /// <summary>
        /// A JoinList field with owner S and column C gives S.C(+) in object tokens. Without an
        /// owner in a SELECT, it is wrapped in NVL, and float columns are cast to FLOAT around the
        /// base formatting. All other fields use the base formatting of the column name.
        /// </summary>
        public override string FormatField(string owner, Field field)
        {
            if (JoinList != null && JoinList.Contains(field))
            {
                string joinedField = ObjectStartToken + field.Column + ObjectEndToken + "(+)";
                if (owner != null && owner != "")
                {
                    return owner + "." + joinedField;
                }
                else
                {
                    if (this.IsSelect)
                        if (field.IsFloat)
                        {
                            return "CAST(NVL(" + base.FormatField(owner, field) + ", \'\') as FLOAT)";
                        }
                        else
                        {

                            return "NVL(" + joinedField + ", '')";
                        }
                    else
                        return joinedField;
                }
            }
            else
            {
                return base.FormatField(owner, field.Column);
            }
        }

        /// <summary>
        /// Formats the field through the string overload and, when a caption is given, appends AS
        /// with the caption between the caption tokens.
        /// </summary>
        public override string FormatField(string owner, string field, string caption)
        {
            string result;
            result = FormatField(owner, field);

            if (caption != null && caption != "")
            {
                result += " AS " + CaptionStartToken + caption + CaptionEndToken;
            }
            return result;
        }

        /// <summary>
        /// The alias follows the source after a space with no AS, the form Oracle accepts for table
        /// aliases; an owner is prefixed with a dot.
        /// </summary>
        public override string FormatSource(string owner, string source, string alias)
        {
            string objectField = ObjectStartToken + source + ObjectEndToken + " " + ObjectStartToken + alias + ObjectEndToken;
            if (owner != null && owner != "")
            {
                return owner + "." + objectField;
            }
            else
            {
                return objectField;
            }
        }
        #endregion
    }

    public class SqlCollector
    {
        /// <summary>
        /// Starts with a new Query and builds a Select for it; this class keeps no reference to the
        /// Select.
        /// </summary>
        public SqlCollector()
        {
            this._query = new Query();
            new Select(this._query);
        }

        #region methods
        #region FindSource
        /// <summary>
        /// MainSource must be set before this is called, since its Name is read first. Registered
        /// sources are then searched in order and the first name match wins. The result is null
        /// when nothing matches or no sources are registered.
        /// </summary>
        public Source FindSource(string sourceName)
        {
            if (this._mainSource.Name == sourceName)
                return this._mainSource;
            else
            {
                if (_registeredSources == null)
                    return null;

                foreach (Source source in this._registeredSources)
                {
                    if (source.Name == sourceName)
                        return source;
                }
                return null;
            }
        }


        #endregion
        #endregion

        private Hashtable _tables = new Hashtable();

        private string _captionToUse;

        public string CaptionToUse
        {
            get { return _captionToUse; }
            set { _captionToUse = value; }
        }

        private cEntityAttribute _currentAttribute;

        public cEntityAttribute CurrentAttribute
        {
            get { return _currentAttribute; }
            set { _currentAttribute = value; }
        }

        private Query _query;

        public Query Query
        {
            get { return _query; }
            set { _query = value; }
        }

        private Source _mainSource;

        public Source MainSource
        {
            get { return _mainSource; }
            set { _mainSource = value; }
        }

        /// <summary>
        /// Starts null; FindSource treats null as having no registered sources.
        /// </summary>
        private ArrayList _registeredSources;

        public ArrayList RegisteredSources
        {
            get { return _registeredSources; }
            set { _registeredSources = value; }
        }

        /// <summary>
        /// Starts as an empty list, unlike RegisteredSources.
        /// </summary>
        private ArrayList _whereClauses = new ArrayList();

        public ArrayList WhereClauses
        {
            get { return _whereClauses; }
            set { _whereClauses = value; }
        }
    }
}
