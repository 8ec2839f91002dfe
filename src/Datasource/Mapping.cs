using System;
using System.Security.Policy;
using System.IO;
using System.Data;
using System.Data.OleDb;
using LORBEFEN.EntityClasses;
using static System.Math;

namespace LORBEFEN.Datasource
        {
    /// <summary>
    /// Collection of SDMappings
    ///<seealso cref="System.Collections.ArrayList"/>
    /// </summary>
    /// <remarks></remarks>
    public class SDMappings: System.Collections.ArrayList
            {

        /// <summary>
        /// Get's a mapping in function os it's name
        /// </summary>
        /// <param name="mappingName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public SDMapping FindSDMapping(string mappingName)
                {
            // Linear search comparing against ToString, so the name looked up must include the
            // "__" class suffix when the name and class differ.
            foreach (SDMapping o in this)
                    {
                if (o.ToString() == mappingName)
                    return o;
                    }
            return null;
                    }

        /// <summary>
        /// Orders the mappings by name (using CompareTo so the number must be correct)
        /// </summary>
        /// <remarks></remarks>
        public void SortList()
                        {
            // Relies on SDMapping.CompareTo, which orders by ToString text with the default
            // culture comparison.
            Sort();
                    }
                }

    /// <summary>
    /// SDMappings class which expose all the needed methods for explore the repository tables
    /// You can find all the different mappings and all the field mappings
    ///<seealso cref="System.IComparable"/>
    /// </summary>
    /// <remarks></remarks>
    public class SDMapping: System.IComparable
            {

        private string _name;
        private string _className;
        private string _ree_oid;
        private SDDataSource _ds;
        private string _ent_oid;

        private SDMappingFields _sdMappingFields;

        /// <summary>
        /// Gets the name of the mapping
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Name
                    {
            get
                        {
                return _name;
                        }
                        }

        /// <summary>
        /// Gets the name of the repository entity
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string MappingClassName
                        {
            get
                            {
                return _className;
                            }
                            }

        /// <summary>
        /// Gets the OID of the repository entity (must be the same you read in REP_EXTERNAL_ENTITIES)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string REE_OID
                                {
            get
                                {
                return _ree_oid;
                                }
                                }
        /// <summary>
        /// Gets the OID of the ifc entity 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ENT_OID
                                    {
            get
                                    {
                return _ent_oid;
                                    }
                                    }


        /// <summary>
        /// Creates a new mapping object.
        /// It's used by the SDMappings class
        /// </summary>
        /// <param name="name"></param>
        /// <param name="className"></param>
        /// <param name="ree_oid"></param>
        /// <param name="ds"></param>
        /// <remarks></remarks>
        public SDMapping(string name, string className, string ree_oid, string ent_oid, SDDataSource ds)
                                        {
            _name = name;
            _className = className;
            _ree_oid = ree_oid;
            _ds = ds;
            _ent_oid = ent_oid;
                                        }

        /// <summary>
        /// Returns a list of SDMappingField for this mapping
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public SDMappingFields GetSDMappingFields()
                                        {
            return GetSDMappingFields(false);
                                        }

        /// <summary>
        /// Returns a list of SDMappingField for this mapping
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public SDMappingFields GetSDMappingFields(bool forceRefetch)
                                            {

            // The result is cached per mapping; pass forceRefetch to reload after the repository
            // has changed.
            if (_sdMappingFields != null && !forceRefetch)
                                                return _sdMappingFields;

            var q = new cQueryFiller(new Query());

            // Distinct removes the duplicate rows that the label and reference joins can produce.
            q.query.Select.Distinct = true;


            q.AddSource("rea", _ds.FindDSSource("REP_EXTERNAL_ATTRIBUTES"), JoinType.None);
            q.AddSource("rem", _ds.FindDSSource("REP_EXTERNATTR_MAPPINGS"), JoinType.Inner);
            q.AddSource("atr", _ds.FindDSSource("IFC_ATTRIBUTES"), JoinType.Inner);
            // A second left join on IFC_ATTRIBUTES gives the referenced attribute; it matches only
            // when rea_sea_atr_oid is set.
            q.AddSource("atr2", _ds.FindDSSource("IFC_ATTRIBUTES"), JoinType.Left);
            q.AddSource("lbl", _ds.FindDSSource("REP_LABELS_LOCALE"), JoinType.Left);
            q.AddSource("ent", _ds.FindDSSource("IFC_ENTITIES"), JoinType.Inner);

            q.AddField("rea", "rea_name", "XML_FIELD_NAME");
            q.AddField("atr", "atr_name", "ATTRIBUTE_NAME");
            q.AddField("atr", "atr_oid");
            q.AddField("atr", "atr_att_oid");
            q.AddField("atr2", "atr_oid", "refer_to_atr_oid");
            q.AddField("atr2", "atr_name", "refer_to_atr_name");
            q.AddField("atr2", "atr_ent_oid", "refer_to_ent_oid");
            q.AddField("ent", "ent_oid");
            q.AddField("rea", "rea_primarykey", "UNIQUE_KEY");
            q.AddField("lbl", "lal_text", "CAPTION");

            q.AddJoinCondition("rem", "rem_rea_oid", "rea", "rea_oid");
            q.AddJoinCondition("atr", "atr_oid", "rem", "rem_atr_oid");

            q.AddJoinCondition("atr2", "atr_oid", "rea", "rea_sea_atr_oid");


            var languageCol = _ds.RetrieveLanguageColumn("rep_labels_locale");
            var packCol = _ds.RetrieveLanguagePackColumn("rep_labels_locale");

            // When a language column exists, labels are limited to the current language inside one
            // composite join condition. Otherwise every label row joins, and one attribute can
            // appear once per language.
            if (languageCol != null)
                                        {
                q.AddCompositeCondition("comp1");
                q.AddJoinCondition("lbl", "lal_lbl_oid", "atr", "atr_lbl_oid", "comp1", BoolOperator.None);

                var la = _ds.GetLanguageCode;
                q.AddJoinCondition("lbl", languageCol, Operator.Equals, la, "comp1", BoolOperator.And);

                if (packCol != null)
                                            {
                    var pk = _ds.GetLanguagePackType;
                    // The pack value "N.A." in any letter case turns off the language pack filter.
                    if (pk.ToUpper() != "N.A.")
                                            {
                        q.AddJoinCondition("lbl", packCol, Operator.LikeUpper, "%" + pk + "%", "comp1", BoolOperator.And);
                                            }
                }
                                                }
            else
                q.AddJoinCondition("lbl", "lal_lbl_oid", "atr", "atr_lbl_oid");

            q.AddJoinCondition("ent", "ent_oid", "atr", "atr_ent_oid");

            q.AddCompositeCondition("a");
            // Group "a" keeps attributes of this external entity that have a name; group "b" is
            // ANDed into it and keeps attributes whose atr_dependent is NULL or "0".
            q.AddWhereCondition("rea", "rea_ree_oid", Operator.Equals, _ree_oid, "a", BoolOperator.None);
            q.AddWhereCondition("rea", "rea_name", UnaryOperator.NotIsNull, "a", BoolOperator.And);

            q.AddCompositeCondition("b", "a", BoolOperator.And);
            
            q.AddWhereCondition("atr", "atr_dependent", UnaryOperator.IsNull, "b", BoolOperator.None);
            q.AddWhereCondition("atr", "atr_dependent", Operator.Equals, "0", "b", BoolOperator.Or);
            
            q.AddConditionToWhere("a");

            var dt = _ds.ExecuteTable(q.query);

            _sdMappingFields = new SDMappingFields();

            foreach (System.Data.DataRow dr in dt.Rows)
                    {

                // Every DBNull value becomes a null string, so callers must handle null
                // properties.
                string xmlName = null, attributeName = null, caption = null, atrOid = null, referToAtrOid = null,
                    referToAtrName = null, referToEntOid = null, atrAttOid = null;

                if (dr["XML_FIELD_NAME"] != System.DBNull.Value)
                        { 
                    xmlName = dr["XML_FIELD_NAME"].ToString();
                        }
                if (dr["ATTRIBUTE_NAME"] != System.DBNull.Value)
                        {
                    attributeName = dr["ATTRIBUTE_NAME"].ToString();
                        }
                if (dr["CAPTION"] != System.DBNull.Value)
                            {
                    caption = dr["CAPTION"].ToString();
                            }
                if (dr["atr_oid"] != System.DBNull.Value)
                            {
                    atrOid = dr["atr_oid"].ToString();
                            }
                if (dr["refer_to_atr_oid"] != System.DBNull.Value)
                                    {
                    referToAtrOid = dr["refer_to_atr_oid"].ToString();
                                    }
                if (dr["refer_to_atr_name"] != System.DBNull.Value)
                                        {
                    referToAtrName = dr["refer_to_atr_name"].ToString();
                                        }
                if (dr["refer_to_ent_oid"] != System.DBNull.Value)
                                            {
                    referToEntOid = dr["refer_to_ent_oid"].ToString();
                                            }
                if (dr["atr_att_oid"] != System.DBNull.Value)
                                            {
                    atrAttOid = dr["atr_att_oid"].ToString();
                                            }
                var field = new SDMappingField(attributeName, caption, atrOid, xmlName, referToAtrOid, referToAtrName, referToEntOid, atrAttOid);

                _sdMappingFields.Add((SDMappingField)field);

            }

            return _sdMappingFields;
                                        }

        public override string ToString()
                                        {
            // The class name is added only when it differs from the name, for example
            // "Orders__OrderMap". FindSDMapping and sorting depend on this form.
            return _name != _className ? _name + "__" + _className : _name;
                                        }

        public int CompareTo(object obj)
                    {
            // Throws when obj is null. Other object types are compared by their ToString text.
            return ToString().CompareTo(obj.ToString());
                }
            }

    /// <summary>
    /// Represents a field in a SDMapping, a field can be file or Object or SubObject
    ///<seealso cref="System.IComparable"/>
    /// </summary>
    /// <remarks></remarks>
    public class SDMappingField: System.IComparable
                {
        private string _name;
        private string _caption;
        private string _oid;
        private string _xmlField;
        private string _referToAtrOid;
        private string _referToAtrName;
        private string _referToEntOid;
        private string _atrAttOid;

        /// <summary>
        /// Gets a string which represents the type of the attribute:
        /// 4: Object
        /// 5: SubObject
        /// 9: File
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string AttributeType
                {
            get
                {
                return _atrAttOid;
                }
                }
        /// <summary>
        /// Gets the name of the field in Mapping (for files, SubObjects or Objects)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Name
                    {
            get
                {
                return _name;
                    }
                    }


        /// <summary>
        /// Gets the OID of the field in Mapping
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string OID
                            {
            get
                            {
                return _oid;
                            }
                            }

        /// <summary>
        /// Gets the name of the original field for File or the name of Ifc class for objects and subobjects in export document (XML)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string XmlField
                            {
            get
                            {
                return _xmlField;
                            }
                            }

        /// <summary>
        /// Gets the caption of the field in the mapping
        /// This is the equivalent of the Friendly name in previous versions of SYVIVO
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Caption
                            {
            get
                            {
                return _caption;
                            }
                            }

        /// <summary>
        /// Gets the name of the related repository information for objects and subobject
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ReferToAtrName
                            {
            get
                            {
                return _referToAtrName;
                            }
                            }

        /// <summary>
        /// Gets the OID of the related repository information for objects and subobject
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ReferToAtrOid
                            {
            get
                            {
                return _referToAtrOid;
                            }
                            }

        /// <summary>
        /// Gets the OID of the ifc entity which contains this field
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ReferToEntOid
                            {
            get
                            {
                return _referToEntOid;
                            }
                            }


        /// <summary>
        /// Returns XmlField
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public override string ToString()
                            {
            return _xmlField;
                            }
        /// <summary>
        /// Creates a new SDMappingField object, but It must be used internally
        /// </summary>
        /// <param name="name"></param>
        /// <param name="caption"></param>
        /// <param name="oid"></param>
        /// <param name="xmlField"></param>
        /// <param name="referToAtrOid"></param>
        /// <param name="referToAtrName"></param>
        /// <param name="referToEntOid"></param>
        /// <param name="atrAttOid"></param>
        /// <remarks></remarks>
        public SDMappingField(string name, string caption, string oid, string xmlField, string referToAtrOid, string referToAtrName, string referToEntOid, string atrAttOid)
                            {
            _name = name;
            _caption = caption;
            _oid = oid;
            _xmlField = xmlField;
            _referToAtrOid = referToAtrOid;
            _referToAtrName = referToAtrName;
            _referToEntOid = referToEntOid;
            _atrAttOid = atrAttOid;
                            }

        public int CompareTo(object obj)
                            {
            // Compares Name with the other object's ToString, which for an SDMappingField is its
            // XmlField and not its Name. A null Name throws.
            return Name.CompareTo(obj.ToString());
                            }
                        }


    /// <summary>
    /// Collection of SDMappingField
    ///<seealso cref="System.Collections.ArrayList"/>
    /// </summary>
    /// <remarks></remarks>
    public class SDMappingFields: System.Collections.ArrayList
                            {
        /// <summary>
        /// Returns a SDMappingField defined with Repository OID
        /// </summary>
        /// <param name="origin"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public SDMappingField FindSDMappingField(string origin)
                            {
            foreach (SDMappingField o in this)
                            {
                // Exact, case-sensitive OID match; the first match wins and null is returned when
                // there is none.
                if (o.OID == origin)
                                    return o;
                            }
            return null;
                            }

        public SDMappingField FindSDMappingFieldByExternalName(string extName)
                                {
            foreach (SDMappingField o in this)
                                        {
                // Case-insensitive match on XmlField; a field whose XmlField is null throws here,
                // and so does a null extName.
                if (o.XmlField.ToUpper() == extName.ToUpper())
                                            return o;
                    }
            return null;
                }
            }
        }
