/*
 * Turns batches of class mutations into UCMDB web service calls: ProcessMutations sends inserts
 * through addCIsAndRelations, updates through updateCIsAndRelations and deletes through
 * deleteCIsAndRelations, in that order. Each request is built by CreateCiObjects. It turns every
 * ClassMutation in a Hashtable into a CI whose typed property arrays are chosen from an
 * attribute-name-to-type dictionary, and collects a Relation for mutations that carry source-CI
 * and relation-name system values. Requests go through the base class's lazily created ApiService
 * client and carry a CmdbContext naming CallerApp. Service exceptions are rethrown to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Text.RegularExpressions;

using SYVIVO.Common;
using LORBEFEN.Webservices.UCMDB;
using static LORBEFEN.Processing.uCMDBConsolidation;
namespace LORBEFEN.Webservices
{
    public class uCMDBClass :Webservice
    {
        /// <summary>
        /// Overrides the base value 0 with a fixed 1 for this service.
        /// </summary>
        override public int GetCustomerID
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Sent as callerApplication in every CmdbContext built by Context and in TestService. It
        /// is UCMDB until the setter changes it.
        /// </summary>
        private string _callerApp = "UCMDB";
        public uCMDBClass(string user, string password, string url)
            : base(user, password, url)
        {


        }

        public string CallerApp
        {
            get
            {
                return _callerApp;
            }
            set
            {
                _callerApp = value;
            }
        }

        /// <summary>
        /// Runs inserts, then updates, then deletes, skipping any empty table; each table must be
        /// non-null because Count is read directly. attype must hold the type of every property
        /// name used in the mutations other than ID, or CreateCiObjects throws
        /// KeyNotFoundException. Each step rethrows, so a failed insert call stops the updates and
        /// deletes from being sent. The responses of the three calls are discarded.
        /// </summary>
        public void ProcessMutations(MutationCollection mc, Dictionary<string, AttributeAttrType> attype)
        {
            if (mc.Inserts.Count > 0)
            {
                insertClass(mc.Inserts, attype);
            }
            if (mc.Updates.Count > 0)
            {
                updateClass(mc.Updates, attype);

            }
            if (mc.Deletes.Count > 0)
            {
                deleteClass(mc.Deletes, attype);
            }
        }

        private Dictionary<string, AttributeAttrType> GetAttributeTypes(string className)
        {
            Dictionary<string, AttributeAttrType> theList = new Dictionary<string, UCMDB.AttributeAttrType>();
            getCmdbClassDefinition webRequest = new getCmdbClassDefinition();

            webRequest.cmdbContext = new CmdbContext();
            webRequest.cmdbContext.callerApplication = CallerApp;

            do
            {
                if (className == "data")
                {
                    theList["data_adminstate"] = AttributeAttrType.STRING;
                    theList["data_allow_auto_discovery"] = AttributeAttrType.BOOLEAN;
                    theList["data_changecorrstate"] = AttributeAttrType.STRING;
                    theList["data_changeisnew"] = AttributeAttrType.BOOLEAN;
                    theList["data_changestate"] = AttributeAttrType.STRING;
                    theList["data_description"] = AttributeAttrType.STRING;
                    theList["data_externalid"] = AttributeAttrType.STRING;
                    theList["data_name"] = AttributeAttrType.STRING;
                    theList["data_note"] = AttributeAttrType.STRING;
                    theList["data_operationcorrstate"] = UCMDB.AttributeAttrType.STRING;
                    theList["data_operationisnew"] = UCMDB.AttributeAttrType.STRING;
                    theList["data_operationstate"] = UCMDB.AttributeAttrType.STRING;
                    theList["data_origin"] = UCMDB.AttributeAttrType.STRING;
                    theList["data_raweventlist"] = UCMDB.AttributeAttrType.STRING;
                    theList["data_source"] = UCMDB.AttributeAttrType.STRING;
                    theList["data_testcorrstate"] = UCMDB.AttributeAttrType.STRING;
                    theList["data_testisnew"] = UCMDB.AttributeAttrType.BOOLEAN;
                    theList["data_teststate"] = UCMDB.AttributeAttrType.STRING;
                    theList["data_updated_by"] = UCMDB.AttributeAttrType.STRING;
                    
                    
                    
                    className = "root";
                }
                else
                {
                    webRequest.className = className;

                    getCmdbClassDefinitionResponse response = this.ApiService.getCmdbClassDefinition(webRequest);


                    foreach (UCMDB.Attribute attribute in response.UcmdbClass.attributes)
                    {
                        theList[attribute.name] = attribute.attrType;
                    }

                    className = response.UcmdbClass.parentName;

                }
            }
            while (className != null && className != "none");

            return theList;
        }

        /// <summary>
        /// Requests the full class hierarchy and discards it, so the call only shows whether the
        /// service answers with the configured URL and credentials. Any failure propagates to the
        /// caller.
        /// </summary>
        public void TestService()
        {
            try
            {
                getAllClassesHierarchy alc=new getAllClassesHierarchy();

                alc.cmdbContext=new CmdbContext();
                alc.cmdbContext.callerApplication = CallerApp;

                this.ApiService.getAllClassesHierarchy(alc);
            }
            catch
            {
                
                throw;
            }
        }

        public void getAddCIsAndRelationsDemo()
        {
            addCIsAndRelations request = new addCIsAndRelations();
            request.cmdbContext = this.Context;
            request.updateExisting = true;

            CIsAndRelationsUpdates updates = new CIsAndRelationsUpdates();
            updates.CIsForUpdate = new CI[1];  // only 1 CI at a time

            CI ci = new CI();
            ID id= new ID();
            id.Value = "jdoe";
            id.temp = true;
            ci.ID = id;
            ci.type = "host";
            CIProperties props = new CIProperties();
            StrProp str = new StrProp();
            StrProp[] s= new StrProp[1];
            str.name = "host_key";
            string hostkey= "jdoe11";
            str.value = hostkey;
            s[0] = str;


            updates.CIsForUpdate[0] = ci;
            props.strProps = s;
            ci.props = props;
            updates.CIsForUpdate[0] = ci;
            request.CIsAndRelationsUpdates = updates;

            try
            {
                addCIsAndRelationsResponse response = (addCIsAndRelationsResponse)this.ApiService.addCIsAndRelations(request);
                for (int i = 0; i < response.CreatedIDsMap.Length; i++)
                {

                    ClientIDToCmdbID created =    response.CreatedIDsMap[i];
                }
            }
            catch 
            {
            }

        }


        public void DoDeleteLink(System.Collections.Hashtable deleteRelations)
        {
            deleteCIsAndRelations deleteRelationsRequest = new deleteCIsAndRelations();
            deleteRelationsRequest.cmdbContext = this.Context;

            CIsAndRelationsUpdates updates = new CIsAndRelationsUpdates();
            updates.CIsForUpdate = new CI[deleteRelations.Count];


            CI ci = new CI();
            ID id = new ID
            {
                Value = "jdoe",
                temp = false
            };
            ci.ID = id;
            CIProperties props = new CIProperties();
            StrProp str = new StrProp();
            StrProp[] s = new StrProp[1];
            str.name = "host_key";
            str.value = "jdoe";
            s[0] = str;

            updates.CIsForUpdate[0] = ci;
            props.strProps = s;
            ci.props = props;

            deleteRelationsRequest.CIsAndRelationsUpdates = updates;

            try
            {
                this.ApiService.deleteCIsAndRelations(deleteRelationsRequest);
            }
            catch
            {
                throw;
            }
        }

        public ArrayList RetrieveFromMap(int customerID, string tqlName, string callerApp)
        {
            return new ArrayList();
        }

        /// <summary>
        /// Builds the CIs with CreateCiObjects, then overwrites every ID with the record's real
        /// primary key so that the service targets existing CIs. The second loop enumerates the
        /// same Hashtable again; with no change in between, the order is the same, so cis[i]
        /// matches the i-th entry.
        /// </summary>
        public deleteCIsAndRelationsResponse deleteClass(Hashtable deletes, Dictionary<string, AttributeAttrType> attype)
        {
            deleteCIsAndRelations deleteRelationsRequest = new deleteCIsAndRelations();
            deleteRelationsRequest.cmdbContext = this.Context;

            CIsAndRelationsUpdates updates = new CIsAndRelationsUpdates();
            List<Relation> theListRelations = new List<Relation>();

            CI[] cis = new CI[deletes.Count];

            CreateCiObjects(deletes, cis, attype, theListRelations);

            int i = 0;
            foreach (DictionaryEntry de in deletes)
            {


                ClassMutation mtn = (ClassMutation)de.Value;

                cis[i].ID.temp = false;
                // Every deleted record must have a __$PK0 entry in RealPK, whose string form
                // becomes the non-temporary CMDB ID.
                cis[i].ID.Value =mtn.Record.RealPK["__$PK0"].ToString();

                i++;
            }

            updates.CIsForUpdate = cis;
            deleteRelationsRequest.CIsAndRelationsUpdates = updates;

            try
            {
                return (deleteCIsAndRelationsResponse)this.ApiService.deleteCIsAndRelations(deleteRelationsRequest);
            }
            catch (Exception e)
            {

                throw;
            }
        }


        /// <summary>
        /// updateExisting lets the add call also overwrite CIs that already exist. Relations
        /// gathered while the CIs are built are copied into relationsForUpdate only when there is
        /// at least one; otherwise the field stays unset.
        /// </summary>
        private addCIsAndRelations createInsertUpdateObjectModel(Hashtable mutations, Dictionary<string, AttributeAttrType> attype)
        {

            addCIsAndRelations request = new addCIsAndRelations();
            request.cmdbContext = this.Context;
            request.updateExisting = true;

            CIsAndRelationsUpdates updates = new CIsAndRelationsUpdates();

            List<Relation> theListRelations = new List<Relation>();

            CI[] cis = new CI[mutations.Count];

            CreateCiObjects(mutations, cis, attype, theListRelations);

            updates.CIsForUpdate = cis;

            request.CIsAndRelationsUpdates = updates;

            if (theListRelations.Count > 0)
            {
                Relation[] theArray= new Relation[theListRelations.Count];

                for(int i=0;i<theListRelations.Count;i++)
                {
                    theArray[i]=theListRelations[i];
                }

                request.CIsAndRelationsUpdates.relationsForUpdate = theArray;

            }

            return request;
        }

        /// <summary>
        /// Builds the same CI array as the insert model and wraps it in an updateCIsAndRelations
        /// request.
        /// </summary>
        private updateCIsAndRelations createUpdateObjectModel(Hashtable mutations, Dictionary<string, AttributeAttrType> attype)
        {


            updateCIsAndRelations request = new updateCIsAndRelations();
            request.cmdbContext = this.Context;

            CIsAndRelationsUpdates updates = new CIsAndRelationsUpdates();
            CI[] cis = new CI[mutations.Count];

            List<Relation> theListRelations = new List<Relation>();
            
            CreateCiObjects(mutations, cis, attype, theListRelations);

            updates.CIsForUpdate = cis;

            request.CIsAndRelationsUpdates = updates;

            return request;
        }


        /// <summary>
        /// Reads a double-quoted literal whose opening quote is at index 0 and returns its content
        /// up to the first unescaped quote; anything after that quote is ignored. Backslash escapes
        /// for backslash, single quote, double quote, t, n, r and 0 become their characters, and
        /// any other escape throws. Reaching the end without a closing quote throws String not
        /// terminated, which also happens for an input of length 0 or 1. For example, the input
        /// "a\tb" yields a, a tab character, then b.
        /// </summary>
        public string UnquoteStringOrChar(string data)
        {
            int i = 1;
            StringBuilder result = new StringBuilder(data.Length);
            while (i < data.Length)
            {
                char ch = data[i];
                if (ch == '"') return result.ToString();

                if (ch == '\\')
                {
                    // A backslash as the last character moves this index past the end, which
                    // throws IndexOutOfRangeException.
                    i++;
                    ch = data[i];
                    switch (ch)
                    {
                        case '\\':
                            result.Append('\\');
                            break;
                        case '\'':
                            result.Append('\'');
                            break;
                        case 't':
                            result.Append('\t');
                            break;
                        case 'n':
                            result.Append('\n');
                            break;
                        case 'r':
                            result.Append('\r');
                            break;
                        case '"':
                            result.Append('"');
                            break;
                        case '0':
                            result.Append('\0');
                            break;
                        default:
                            throw new Exception("Unknown Escape character '" + ch + "'");
                    }

                    i++;
                    continue;
                }

                result.Append(ch);
                i++;
            }
            throw new Exception("String not terminated");
        }

        /// <summary>
        /// Fills cis in the Hashtable's enumeration order, one CI per mutation, so cis must be at
        /// least as long as mutations. It appends to relations any link that the mutation's system
        /// values ask for. Properties are placed in two passes. The first pass counts the
        /// properties of each attribute type so that every typed array can be sized exactly. The
        /// second pass fills each array from the front, using Length minus the remaining count as
        /// the index and then decrementing the count.
        /// </summary>
        private void CreateCiObjects(Hashtable mutations, CI[] cis, Dictionary<string, AttributeAttrType> attype, List<Relation> relations)
        {
            int ciInd = 0;
            
            foreach (DictionaryEntry item in mutations)
            {
                ClassMutation mtn = (ClassMutation)item.Value;
                
                CI ci = new CI();
        
	ID id = new ID();

                // A mutation counts as an existing CI only when its Key is its ID property
                // followed by #. For ID abc and Key abc#, the CI gets the real ID abc. Any other
                // key, or a missing ID property, is sent as a temporary client ID equal to the
                // key.
                if (mtn.Properties.ContainsKey("ID")==true && mtn.Key == mtn.Properties["ID"] + "#")
                {
                    id.Value = mtn.Properties["ID"].ToString();
                    id.temp = false;
                }
                else
                {
                    id.Value = mtn.Key;
                    id.temp = true;
                }
                ci.ID = id;
                ci.type = mtn.TypeClass;

                CIProperties props = new CIProperties();

                // Every type starts at zero so that the first pass can increment without checking
                // for a missing key.
                var theCounts = new Dictionary<AttributeAttrType, int>();
                theCounts[AttributeAttrType.BOOLEAN] = 0;
                theCounts[AttributeAttrType.BYTES] = 0;
                theCounts[AttributeAttrType.DATE] = 0;
                theCounts[AttributeAttrType.DOUBLE] = 0;
                theCounts[AttributeAttrType.FLOAT] = 0;
                theCounts[AttributeAttrType.INTEGER] = 0;
                theCounts[AttributeAttrType.INTEGER_LIST] = 0;
                theCounts[AttributeAttrType.LONG] = 0;
                theCounts[AttributeAttrType.STRING] = 0;
                theCounts[AttributeAttrType.STRING_LIST] = 0;
                theCounts[AttributeAttrType.XML] = 0;
                theCounts[AttributeAttrType.ENUM] = 0;
                foreach (DictionaryEntry prop in mtn.Properties)
                {
                    // ID becomes the CI identifier, not a property. Every other property name must
                    // be a key of attype, or the lookup throws.
                    if (prop.Key.ToString() == "ID") continue;
                    // UCMDB system uses id as reserved field
                    theCounts[attype[prop.Key.ToString()]] = theCounts[attype[prop.Key.ToString()]] + 1;
                }

                // ENUM values are sent as integer properties, so their count joins INTEGER and the
                // ENUM entry is removed. With 2 INTEGER and 1 ENUM properties, intProps gets
                // length 3.
                theCounts[AttributeAttrType.INTEGER] = theCounts[AttributeAttrType.INTEGER] + theCounts[AttributeAttrType.ENUM];
                
                theCounts.Remove(AttributeAttrType.ENUM);
                
                // A type with no properties gets an empty array, which is later left off the CI.
                BytesProp[] bytesProps = new BytesProp[theCounts[AttributeAttrType.BYTES]];
                DateProp[] dateProps = new DateProp[theCounts[AttributeAttrType.DATE]];
                DoubleProp[] doubleProps = new DoubleProp[theCounts[AttributeAttrType.DOUBLE]];
                FloatProp[] floatProps = new FloatProp[theCounts[AttributeAttrType.FLOAT]];
                IntProp[] intProps = new IntProp[theCounts[AttributeAttrType.INTEGER]];
                IntListProp[] intListProps = new IntListProp[theCounts[AttributeAttrType.INTEGER_LIST]];
                StrProp[] strProps = new StrProp[theCounts[AttributeAttrType.STRING]];
                StrListProp[] strListProps = new StrListProp[theCounts[AttributeAttrType.STRING_LIST]];
                LongProp[] longProps = new LongProp[theCounts[AttributeAttrType.LONG]];
                BooleanProp[] booleanProps = new BooleanProp[theCounts[AttributeAttrType.BOOLEAN]];
                XmlProp[] xmlProps = new XmlProp[theCounts[AttributeAttrType.XML]];




                // Second pass: for a type with count n, the first property goes to index Length -
                // n = 0, and each decrement moves the next one up a slot. With 3 strings, the
                // slots used are 0, 1 and 2.
                foreach (DictionaryEntry prop in mtn.Properties)
                {
                    if (prop.Key.ToString() == "ID") continue;
                    AttributeAttrType attrType = attype[prop.Key.ToString()];
                    CIProp ciProp = null;
                    string theValue = prop.Value.ToString();
                    //all enum to be int.
                    switch (attrType)
                    {
                        case AttributeAttrType.BOOLEAN:
                           
                            // The counter is decremented only after the switch, so every index
                            // expression within one case refers to the same slot.
                            booleanProps[booleanProps.Length-theCounts[attrType]] = new BooleanProp();
                            ciProp = booleanProps[booleanProps.Length-theCounts[attrType]];

                           

                            // An empty value leaves valueSpecified false, so no boolean is sent.
                            // Otherwise only a first character of T, t or 1 gives true: True, tRUE
                            // and 1 are true, while No and 0 are false.
                            if (theValue != "")
                            {
                                
                                booleanProps[booleanProps.Length - theCounts[attrType]].value = (theValue[0]=='T' || theValue[0]=='t' || theValue[0]=='1');
                                booleanProps[booleanProps.Length - theCounts[attrType]].valueSpecified = true;
                            }
                            break;
                        case AttributeAttrType.BYTES:
                            bytesProps[bytesProps.Length - theCounts[attrType]] = new BytesProp();
                            ciProp = bytesProps[bytesProps.Length - theCounts[attrType]];
                            byte[] tmp = Encryption.StringToBytes(theValue);
                            bytesProps[bytesProps.Length - theCounts[attrType]].value = tmp;

                            break;
                        case AttributeAttrType.DATE:
                            dateProps[dateProps.Length - theCounts[attrType]] = new DateProp();
                            DateTime tmpDateValue= new DateTime();
                            // On a failed parse, TryParse leaves the default DateTime and
                            // valueSpecified stays false, so no date is marked as given. DOUBLE,
                            // FLOAT and LONG below follow the same pattern with 0.
                            if(DateTime.TryParse(theValue,out tmpDateValue))
                            {
                                dateProps[dateProps.Length - theCounts[attrType]].valueSpecified = true;
                            }
                            dateProps[dateProps.Length - theCounts[attrType]].value = tmpDateValue;
                            ciProp = dateProps[dateProps.Length - theCounts[attrType]];
                            
                            break;
                        case AttributeAttrType.DOUBLE:
                            doubleProps[doubleProps.Length - theCounts[attrType]] = new DoubleProp();
                            double tmpDoubleValue = new double();
                            if (Double.TryParse(theValue, out tmpDoubleValue))
                            {
                                doubleProps[doubleProps.Length - theCounts[attrType]].valueSpecified = true;
                            }
                            doubleProps[doubleProps.Length - theCounts[attrType]].value = tmpDoubleValue;
                            ciProp = doubleProps[doubleProps.Length - theCounts[attrType]];

                            break;
                        case AttributeAttrType.FLOAT:
                            floatProps[floatProps.Length - theCounts[attrType]] = new FloatProp();
                            float tmpFloatValue = new float();
                            if (float.TryParse(theValue, out tmpFloatValue))
                            {
                                floatProps[floatProps.Length - theCounts[attrType]].valueSpecified = true;
                            }
                            floatProps[floatProps.Length - theCounts[attrType]].value = tmpFloatValue;
                            ciProp = floatProps[floatProps.Length - theCounts[attrType]];
                            break;
                        // ENUM shares INTEGER's array and counter because the ENUM count was
                        // folded into INTEGER and its key removed; reading theCounts[ENUM] here
                        // would throw.
                        case AttributeAttrType.INTEGER:
                        case AttributeAttrType.ENUM:
                            intProps[intProps.Length - theCounts[AttributeAttrType.INTEGER]] = new IntProp();
                            int tmpIntValue = new int();
                            
                            // IntProp carries its value as a string and has no valueSpecified
                            // flag. TryParse leaves 0 on failure, so the fallback below sends 0
                            // for a value such as abc.
                            if (Int32.TryParse(theValue, out tmpIntValue))
                            {
                                intProps[intProps.Length - theCounts[AttributeAttrType.INTEGER]].value = tmpIntValue.ToString();
                            }

                            ciProp = intProps[intProps.Length - theCounts[AttributeAttrType.INTEGER]];
                            if(intProps[intProps.Length - theCounts[AttributeAttrType.INTEGER]].value==null)
                            {
                                intProps[intProps.Length - theCounts[AttributeAttrType.INTEGER]].value = tmpIntValue.ToString();
                            }
                            break;
                        case AttributeAttrType.INTEGER_LIST:
                            intListProps[intListProps.Length - theCounts[attrType]] = new IntListProp();
                            // The value is split on commas without trimming or parsing, so 1,2, 3
                            // gives the strings "1", "2" and " 3".
                            intListProps[intListProps.Length - theCounts[attrType]].intValues = theValue.Split(',');
                            ciProp = intListProps[intListProps.Length - theCounts[attrType]];
                            break;
                        case AttributeAttrType.LONG:
                            longProps[longProps.Length - theCounts[attrType]] = new LongProp();
                            long tmpLongValue = new long();
                            if (long.TryParse(theValue, out tmpLongValue))
                            {
                                longProps[longProps.Length - theCounts[attrType]].valueSpecified = true;
                            }
                            longProps[longProps.Length - theCounts[attrType]].value = tmpLongValue;
                            ciProp = longProps[longProps.Length - theCounts[attrType]];
                            break;
                        case AttributeAttrType.STRING:
                            strProps[strProps.Length - theCounts[attrType]] = new StrProp();
                            strProps[strProps.Length - theCounts[attrType]].value = theValue;
                            ciProp = strProps[strProps.Length - theCounts[attrType]];
                            break;
                        case AttributeAttrType.STRING_LIST:
                            strListProps[strListProps.Length - theCounts[attrType]] = new StrListProp();
                            // theValue format "stringlist1","stringlist2","test long string value"
                            string regExtPattern = "\"([^\"\\\\]*(\\\\.[^\"\\\\]*)*)\"";

                            // The pattern matches each double-quoted token, allowing
                            // backslash-escaped characters inside it, and UnquoteStringOrChar
                            // strips the quotes and resolves the escapes. Text outside quotes is
                            // ignored, so a value with no quotes yields an empty list.
                            MatchCollection matches = Regex.Matches(theValue, regExtPattern);
                            string[] results = new string[matches.Count];

                            for(int m=0;m<matches.Count;++m )
                            {
                                results[m] = UnquoteStringOrChar(matches[m].Value); 

                            }
                            strListProps[strListProps.Length - theCounts[attrType]].strValues = results;

                            ciProp = strListProps[strListProps.Length - theCounts[attrType]];
                            break;
                        case AttributeAttrType.XML:

                            xmlProps[xmlProps.Length - theCounts[attrType]] = new XmlProp();
                            xmlProps[xmlProps.Length - theCounts[attrType]].value = theValue;
                            ciProp = xmlProps[xmlProps.Length - theCounts[attrType]];
                            
                            break;
                    }

                    // ciProp holds the object created in the case above, and its name is the
                    // attribute name. The counter of the type just filled, INTEGER for ENUM, is
                    // then decremented so the next property of that type lands one slot further
                    // on.
                    ciProp.name = prop.Key.ToString();
                    if (attrType == AttributeAttrType.ENUM)
                    {
                        theCounts[AttributeAttrType.INTEGER] = theCounts[AttributeAttrType.INTEGER] - 1;
                    }
                    else
                    {
                        theCounts[attrType] = theCounts[attrType] - 1;
                    }
                }

                // Only non-empty arrays are attached, so types without properties stay unset on
                // the CIProperties instead of being sent as empty arrays.
                if (bytesProps.Length != 0)
                    props.bytesProps = bytesProps;
                if (dateProps.Length != 0)
                    props.dateProps = dateProps;
                if (doubleProps.Length != 0)
                    props.doubleProps = doubleProps;
                if (floatProps.Length != 0)
                    props.floatProps = floatProps;
                if (intProps.Length != 0)
                    props.intProps = intProps;
                if (intListProps.Length != 0)
                    props.intListProps = intListProps;
                if (strProps.Length != 0)
                    props.strProps = strProps;
                if (strListProps.Length != 0)
                    props.strListProps = strListProps;
                if (longProps.Length != 0)
                    props.longProps = longProps;
                if (booleanProps.Length != 0)
                    props.booleanProps = booleanProps;
                if (xmlProps.Length != 0)
                    props.xmlProps = xmlProps;

                ci.props = props;

                // ciInd follows the enumeration order, so cis and the relation IDs line up with
                // the order of the mutations.
                cis[ciInd] = ci;

                object sysVar;
                object relName;
                mtn.Record.OtherSysValues.TryGetValue("__$SYS_SourceCI_", out sysVar);
                mtn.Record.OtherSysValues.TryGetValue("__$SYS_Relation_", out relName);
                // A relation is built only when both system values are present. end1 is the source
                // CI ID as given, and end2 is this CI's ID with the same temporary flag.
                if (sysVar != null && relName != null)
                {
                    Relation rle = new Relation();
                    rle.end1ID = new ID();
                    rle.end1ID.Value = sysVar.ToString();
                    rle.end2ID = new ID();
                    rle.end2ID.temp = ci.ID.temp;
                    rle.end2ID.Value = ci.ID.Value;
                    rle.ID = new ID();
                    rle.ID.temp = true;
                    // The relation gets a temporary ID made unique within the request by the CI
                    // index; for example, the fourth CI gives relation3.
                    rle.ID.Value = "relation"+ciInd;
                    rle.type = relName.ToString();

                    relations.Add(rle);
        }
                ciInd++;

            }
        }

        /// <summary>
        /// Builds the add request, sends it and returns the service's response cast to
        /// addCIsAndRelationsResponse. Errors propagate unchanged.
        /// </summary>
        private addCIsAndRelationsResponse insertClass(Hashtable mutations, Dictionary<string, AttributeAttrType> fieldTypeList)
        {

            addCIsAndRelations request = createInsertUpdateObjectModel(mutations, fieldTypeList);
             
            try
            {
                return (addCIsAndRelationsResponse)this.ApiService.addCIsAndRelations(request);
            }
            catch
            {
        
                throw;
            }
        }

        /// <summary>
        /// Sends the update request and returns null, because the result of the update call is not
        /// kept.
        /// </summary>
        private addCIsAndRelationsResponse updateClass(Hashtable mutations, Dictionary<string, AttributeAttrType> attype)
        {
            updateCIsAndRelations request = createUpdateObjectModel(mutations, attype);

            try
            {
                this.ApiService.updateCIsAndRelations(request);
                return null;
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a new CmdbContext on every read. A CallerApp change therefore applies to every
        /// request built afterwards, and no context object is shared between requests.
        /// </summary>
        public CmdbContext Context
        {
            get
            {
                CmdbContext context = new CmdbContext();
                context.callerApplication = this.CallerApp;
                return context;
            }
        }
    }
}
