/*
 * Parses two positional text formats into object trees and renders one of them as a Windows Forms
 * tree. A dictionary file is read whole and split into pairs of lines, a numeric table type
 * followed by the table record. Each record is cut in order into fields, keys, name, IDs and
 * shadow tables, and every nested object is handed to a child element through Initialize and then
 * Execute. After a table is parsed, its primary key fields are copied into each shadow table that
 * lacks them, and a shadow table can emit a SELECT statement. A link file is read the same way and
 * keeps only links whose type line is 201.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Windows.Forms;



namespace LORBEFEN.Datasource
{
	/// <summary>
	/// Summary description for DbDictFile.
	/// </summary>
	public class DbDictFile:DbDictElement
	{
		public System.Collections.Hashtable KeyTypes=new Hashtable();
		public DbDictTables tables=new DbDictTables() ;
		public DbDictFile()
		{
			
		}

        /// <summary>
        /// Takes a file path and replaces it with the whole file text, which goes to the base; a
        /// missing file sets the error and returns false without reaching the base.
        /// </summary>
        public override bool Initialize(string data)
        {
            string filename = data;

            if (File.Exists(filename))
            {
                StreamReader fileToRead = new StreamReader(filename);
                data = fileToRead.ReadToEnd();
                fileToRead.Close();
            }
            else
            {
                _error = "File not found.";
                return false;
            }
            return base.Initialize(data);
        }
		/// <summary>
		/// Must follow a successful Initialize; the stored text goes to the table list, whose
		/// Initialize already parses and executes every table.
		/// </summary>
		public override bool Execute(Element parent)
		{
		    
			tables.Initialize(Data); 
			tables.Execute(parent);
 			
			return base.Execute (parent);
		}
	}
	/// <summary>
	/// Summary description for DbDictTableKeys.
	/// </summary>
	public class DbDictTableKeys:DbDictElement
	{
		public  System.Collections.ArrayList Keys=new ArrayList();
		public DbDictTableKeys()
		{
        }

        /// <summary>
        /// Replaces the text with the result of GetNextObject on it, so Execute works only on that
        /// part.
        /// </summary>
        public override bool Initialize(string data)
        {
            Data = data;
            Data = GetNextObject();
            return base.Initialize(Data);
        }

        public override bool Execute(Element parent)
        {
            // Each pass takes one chunk as a key record; the loop relies on GetNextChunk
            // shortening Data and stops once Data is empty.
            while (Data.Length > 0)
            {
                string key = GetNextChunk(); 
                DbDictTableKey keyEl = new DbDictTableKey();
                // The key joins the list before it is parsed, so a key that fails to parse still
                // stays in Keys.
                Keys.Add(keyEl);
                keyEl.Initialize(key);
                // The parent is where the key looks up its field names, so it must be a
                // DbDictTable whose Fields are already parsed.
                keyEl.Execute(parent);
                
                }
			return base.Execute (parent);
		}
		/// <summary>
		/// Adds one node per key, labelled with the key type, with one child node per field name of
		/// that key.
		/// </summary>
		public override TreeNode AppendToThree(TreeNode rootNode)
		{
			foreach(DbDictTableKey key in Keys)
			{
				KeyTypes keyType=key.Type;
				TreeNode keyRoot=new TreeNode("KeyType:"+keyType.ToString(),6,6);
				foreach (DbDictField field in key.Fields)
				{
					keyRoot.Nodes.Add(new TreeNode(field.FieldName,7,7));
				}
				rootNode.Nodes.Add(keyRoot); 
			}
			return base.AppendToThree (rootNode); 
		}
	}
	/// <summary>
	/// Summary description for DbDictTableKey.
	/// </summary>
	public class DbDictTableKey:DbDictElement
	{
		public KeyTypes Type=KeyTypes.Unknown;
		public  System.Collections.ArrayList Fields=new ArrayList();   
		public DbDictTableKey()
		{
			
		}
       
        /// <summary>
        /// Keeps only the inner structure of the first object, through GetNextObject and then
        /// GetNextStruct.
        /// </summary>
        public override bool Initialize(string data)
        {
            Data = data;
            Data = GetNextObject();
            Data = GetNextStruct();
            return base.Initialize(Data);
            
        }
 		public override bool Execute(Element parent)
		{
			// The first chunk is the key type, converted through ToInt and cast to KeyTypes.
			Type=(KeyTypes)ToInt(GetNextChunk());
			string fieldList=GetNextObject(); 
			// From here on, Data is only the field list, so the loop below reads field names and
			// nothing else.
			Data=fieldList; 
			string fieldName="";
			// Throws InvalidCastException if parent is not a DbDictTable.
			DbDictTable table=(DbDictTable)parent;
			while (Data.Length>0)
			{
				
				fieldName=Dequote(GetNextChunk()); 
				// The lookup is by exact, case-sensitive name; a missing name is skipped, and only
				// the last missing name remains in the error.
				DbDictField field=table.Fields.GetFieldByName(fieldName); 
				if (field!=null)
				{
					Fields.Add(field); 
				}
				else
				{
					_error="Field '"+fieldName+"' not found in fieldlist."; 
				}
				
			}
			return base.Execute (parent);
		}
		
	}
	/// <summary>
	/// Summary description for DbDictTables.
	/// </summary>
	public class DbDictTables:DbDictElement
	{
		public  System.Collections.ArrayList tables=new ArrayList();

		public DbDictTables()
		{
		}
		/// <summary>
		/// Reads the text two lines at a time: a numeric table type, then the table record on the
		/// next line. Each table is parsed and executed at once, with this list as its parent.
		/// Example: four lines give two tables, while three lines give one table and then an error.
		/// </summary>
		public override bool Initialize(string data)
		{
			//cut the tables
			
			StringReader reader=new StringReader(data);
			string line=reader.ReadLine(); 
			while (line!=null)
			{
				DbDictTable table=new DbDictTable ();
				// Convert.ToInt32 throws FormatException if the type line is not an integer.
				table.TableType =Convert.ToInt32(line); 
				line=reader.ReadLine(); 
				if (line!=null)
				{
					table.Initialize(line);
					
					tables.Add(table);
					table.Execute(this); 
				}
				else
				{
					_error="Table type found. No table data found."; 
					// Tables parsed before the dangling type line stay in the list.
					return false; 
				}
				line=reader.ReadLine(); 
			    
			}
			// Returns true without calling base.Initialize.
			return true;
		}


	}
	/// <summary>
	/// Summary description for DbDictTable.
	/// </summary>
	public class DbDictTable:DbDictElement
	{
		public int TableType=-1;
		public DbDictFields Fields=new DbDictFields(); 
		public DbDictTableKeys Keys=new DbDictTableKeys();  
		public string TableName="";
		
		public string LastEditDT;
		public int TableID=-1;
		public int RootID=-1;

		/// <summary>
		/// Case-insensitive lookup that returns a new empty DbDictField, not null, when nothing
		/// matches; DbDictFields.GetFieldByName is case-sensitive and returns null instead.
		/// </summary>
		public DbDictField FieldByName(string fieldName)
		{
			foreach (DbDictField field in Fields.Fields)
			{
				if (field.FieldName.ToLower()==fieldName.ToLower()) return field;
			}
			return new DbDictField();
		}
		/// <summary>
		/// Builds a subtree for this table with nodes for the root ID, the flat field list, the
		/// field nesting, the shadow tables, the keys and an empty SQL node. It returns the table
		/// node, not rootNode.
		/// </summary>
		public override TreeNode AppendToThree(TreeNode rootNode)
		{
			
			TreeNode tablenode=new TreeNode(TableName,0,0); 
			TreeNode properties=new TreeNode("properties",4,4);
			properties.Nodes.Add(new TreeNode(RootID.ToString(),7,7)); 
			tablenode.Nodes.Add(properties); 
			TreeNode fields=new TreeNode("fields",5,5);
			Fields.AppendToThree(fields);
			tablenode.Nodes.Add(fields);
			TreeNode structure=new TreeNode("struct",4,4);
			Fields.AppendStructToThree(structure);
			tablenode.Nodes.Add(structure);
			TreeNode shadowing=new TreeNode("shadowing",4,4);
			ShadowTables.AppendToThree(shadowing);
			tablenode.Nodes.Add(shadowing);
			
			TreeNode keys=new TreeNode("keys",4,4);
			Keys.AppendToThree(keys); 
			tablenode.Nodes.Add(keys); 
			TreeNode sql=new TreeNode("SQL",4,4);
			tablenode.Nodes.Add(sql);
			
			rootNode.Nodes.Add(tablenode); 
			return tablenode;  
		}

		public DbDictShadowTables ShadowTables=new DbDictShadowTables();

		public string LastEditBy="";

		public DbDictTable()
		{
		}
        
        /// <summary>
        /// Narrows the record to the inner structure of its first object, as the other record
        /// elements do.
        /// </summary>
        public override bool Initialize(string data)
        {
            Data = data;
            Data = GetNextObject();
            Data = GetNextStruct();
            return base.Initialize(Data);
        }
    
        /// <summary>
        /// Reads the record by position, so the GetNextChunk calls must stay in this order; adding
        /// or removing one shifts every later value. Fields must be parsed before keys, because
        /// keys look up field names in them. Both must come before shadow tables, which take their
        /// fields from Fields and are then completed with primary key fields.
        /// </summary>
        public override bool Execute(Element parent)
		{
			string fieldList= GetNextChunk(); 
			Fields.Initialize(fieldList); 
			// Fields run with the outer parent, not with this table.
			Fields.Execute(parent);
			string keys=GetNextChunk(); 

			Keys.Initialize(keys); 
			// Keys get this table as parent so they can find their fields.
			Keys.Execute(this);

			TableName=Dequote(GetNextChunk()) ;
			TableID=ToInt(GetNextChunk()); 
			// These chunks are read only to move past them; their values are not used afterwards.
			int dum1=ToInt(GetNextChunk());
			string dumText=(GetNextChunk());
			int dum7=ToInt(GetNextChunk());
			int dum9=ToInt(GetNextChunk());
			string dum10= (GetNextChunk());
			RootID=ToInt(GetNextChunk());
			
			string shadowTables=GetNextChunk();
			ShadowTables.Initialize(shadowTables);
			// Overload resolution picks DbDictShadowTables.Execute(DbDictTable), because this is
			// statically a DbDictTable.
			ShadowTables.Execute(this); 

			//get the keyrecords ad create the keyfields
			foreach (DbDictTableKey key in Keys.Keys)
			{
				// For each primary key field, a shadow table that does not already list the field
				// receives the main table's field of the same name, so the key field appears in
				// that shadow's field list.
				if (key.Type==KeyTypes.Primairy)
				{
					foreach (DbDictField field in key.Fields)
					{
						if (field.FieldName!="")
						{
							//check in the  shadows
							foreach (DbDictShadowTable tab in ShadowTables.Tables)
							{
								if (!tab.FieldExists(field.FieldName)) //the shadow doesnt have this as key
								{
									DbDictField fld;
									fld=Fields.GetFieldByName(field.FieldName);
									// GetFieldByName is case-sensitive; on a miss the error is
									// recorded and the shadow table goes without that field.
									if (fld==null) 
									{
										_error="Shadow key field '"+field.FieldName+"' not found as field in main table";
									}
									else
									{
										tab.Fields.Add(fld); 
									}
								}
								
								
							}
						}
					}
				}
			}
			
			// Finds the deepest Level among the shadow table's fields and appends an integer
			// record_number field when that level exceeds 1. Example: fields at levels 1 and 2
			// give level 2, so record_number is added; levels 0 and 1 add nothing.
			foreach (DbDictShadowTable tab in ShadowTables.Tables)
			{
				//set the level and ident for the shadowfields
				int level=0;
				foreach (DbDictField field in tab.Fields)
				{
					if (field.Level > level) level=field.Level;
				}

				//add the key for the join (incidents_key <=> allg_begozr_key)
				if (level>1) 
				{
					DbDictField mainkeyfield=new DbDictField();
					mainkeyfield.FieldName="record_number";
					mainkeyfield.Type=1; //integer
					// The shadow name and type are set by hand, because ShadowFields and the
					// SELECT list read the name from ShadowFieldInfo.
					mainkeyfield.ShadowFieldInfo.FieldName=mainkeyfield.FieldName;
					mainkeyfield.ShadowFieldInfo.FieldType="int";
					tab.Fields.Add(mainkeyfield);
				}
				

			}

			// Two chunks are skipped before the last-edit values; the final integer is read and
			// not used.
			GetNextChunk(); 
			GetNextChunk(); 
			LastEditDT=Dequote(GetNextChunk()); 
			LastEditBy=Dequote(GetNextChunk()); 
			int one=ToInt(GetNextChunk()); 

			return base.Execute (parent);
		}
	}

	/// <summary>
	/// Summary description for DbDictFields.
	/// </summary>
	public class DbDictFields:DbDictElement
	{
		public System.Collections.ArrayList Fields=new ArrayList();
		public DbDictFields()
		{
    	}
		/// <summary>
		/// Exact, case-sensitive match that returns the first hit, or null when none matches.
		/// </summary>
		public DbDictField GetFieldByName(string fieldName)
		{
			foreach (DbDictField field in Fields)
			{
				if (field.FieldName==fieldName) return field; 
			}
			return null; 
		}
		public bool FieldExists(string fieldName)
		{
			foreach (DbDictField field in Fields)
			{
				if (field.FieldName==fieldName) return true;
			}
			return false; 
		}
		/// <summary>
		/// Returns a new list of the fields that are shadowed and carry the given alias; the alias
		/// comparison is case-sensitive.
		/// </summary>
		public System.Collections.ArrayList ShadowFields(string tableAlias)
		{
			System.Collections.ArrayList shadowFields=new ArrayList(); 
			foreach (DbDictField field in Fields)
			{
				if (field.ShadowFieldInfo.Shadowed && (field.ShadowFieldInfo.TableAlias==tableAlias))
				{
					shadowFields.Add(field);
				}
			}
			
			return shadowFields; 
		}
		public override bool Initialize(string data)
		{
			Data=data; 
			Data=GetNextObject();
			return base.Initialize (Data);
		}
		/// <summary>
		/// Each chunk becomes one field, appended in text order; AppendStructToThree depends on
		/// that order to rebuild the nesting.
		/// </summary>
		public override bool Execute(Element parent)
		{
			while (Data.Length>0)
			{
				DbDictField field=new DbDictField(); 
				string chunk=GetNextChunk();
				field.Initialize(chunk);
				field.Execute(parent); 
				Fields.Add(field); 
				
			}
			return base.Execute (parent);
		}
		public override TreeNode AppendToThree(TreeNode rootNode)
		{
			foreach (DbDictField field in Fields)
			{
				field.AppendToThree(rootNode);
			}
			return base.AppendToThree (rootNode);
		}

		/// <summary>
		/// Rebuilds the nesting from each field's Level: a deeper field goes under the previous
		/// field's node, and a shallower one climbs back through Parent once per level. Levels may
		/// rise by only one per field; a jump such as 0 to 2 throws. Example: levels 0, 1, 1, 0 put
		/// both level-1 fields under the first field and the last field back under the starting
		/// node. It returns the node the last field was added under.
		/// </summary>
		public TreeNode AppendStructToThree(TreeNode rootNode)
		{
			int count=0; 
			TreeNode f=null; 
			foreach(DbDictField field in Fields)
			{
				while (count>field.Level)
				{
					rootNode=rootNode.Parent; 
					count--; 
				}
				if (field.Level>count)
				{
					rootNode=f;
					count++; 
					if (field.Level!=count)
					{
						throw new Exception ("FOUT");
					}
				}
				f=field.AppendToThree(rootNode); 
			}
			return rootNode; 
		}
	}

	/// <summary>
	/// Summary description for DbDictField.
	/// </summary>
	public class DbDictField:DbDictElement
	{
		public string FieldName="";
		public int Level=-1;  //cel niveau voor structures
		public int Type=-1; 
		public int Index=-1; 
		public string dum1="";
		public string dum2="";
		public string dum3="";
		public DbDictShadowFieldInfo ShadowFieldInfo=new DbDictShadowFieldInfo(); 

		

		public DbDictUnknownObj obj1;
		public DbDictUnknownObj obj2;

		public  DbDictField()
		{
		}
        public override bool Initialize(string data)
        {
            Data = data;
            Data = GetNextObject();
            Data = GetNextStruct();
            return base.Initialize(Data);
        }
		/// <summary>
		/// Reads the values by position; the shadow info and both unknown objects each go through
		/// Initialize and then Execute, in that order.
		/// </summary>
		public override bool Execute(Element parent)
		{
			
			//format={<String name><Integer per of struct><integer info><integer format>objekt2>objekt3>objekt4}

			FieldName=Dequote(GetNextChunk()); 
			Level=ToInt(GetNextChunk()); 
			Index=ToInt(GetNextChunk()); 
			Type=ToInt(GetNextChunk());
			dum1=GetNextChunk();
			dum2=GetNextChunk();
			dum3=GetNextChunk();
			string obj=(GetNextChunk());
			ShadowFieldInfo.Initialize(obj);
			ShadowFieldInfo.Execute(parent);
			
			obj=GetNextChunk(); 
			obj1=new DbDictUnknownObj(); 
			obj1.Initialize(obj);
			obj1.Execute(parent); 
			
			obj=GetNextChunk();
			obj2=new DbDictUnknownObj(); 
			obj2.Initialize(obj);
			obj2.Execute(parent); 
			
			return base.Execute (parent);
		}
		/// <summary>
		/// Returns the field's own node so AppendStructToThree can place deeper fields under it;
		/// the ShadowInfo node is attached only for shadowed fields.
		/// </summary>
		public override TreeNode AppendToThree(TreeNode rootNode)
		{
			TreeNode node=new TreeNode(FieldName,5,5); 
			node.Nodes.Add(new TreeNode("Index:"+Index.ToString(),7,7));
			node.Nodes.Add(new TreeNode("Type:"+Type.ToString(),7,7));
			node.Nodes.Add(new TreeNode("Level:"+Level.ToString(),7,7)); 

			
	
			TreeNode shadowInfo=new TreeNode("ShadowInfo",6,6); 
			if (ShadowFieldInfo.Shadowed)
			{
				ShadowFieldInfo.AppendToThree(shadowInfo);
				node.Nodes.Add(shadowInfo);
			}
			rootNode.Nodes.Add(node);
			return node; 
		}
	}
	public class DbDictShadowFieldInfo:DbDictElement
	{
		public bool Shadowed;
		public string TableAlias=""; //alias for the table in SQL Code
		public string FieldName=""; //name of the shadowed field
		public string FieldType=""; //must be specified because shadow tables make no direct relation with field table
		public bool SqlRC;
		
		

		/// <summary>
		/// Adds the shadow name, type and alias as three leaf nodes, with no check of Shadowed
		/// here.
		/// </summary>
		public override TreeNode AppendToThree(TreeNode rootNode)
		{
			
		
				
				rootNode.Nodes.Add(new TreeNode(FieldName,7,7)); 
			
				rootNode.Nodes.Add (new TreeNode(FieldType,7,7)); 
				rootNode.Nodes.Add(new TreeNode(TableAlias,7,7)); 
			
			
			return base.AppendToThree (rootNode); 
		}
		public DbDictShadowFieldInfo()
		{
	
		}
        public override bool Initialize(string data)
        {
            Data = data;
            Data = GetNextObject();
            Data = GetNextStruct();
            return base.Initialize(Data);
        }
		/// <summary>
		/// Reads the alias, name, type and an optional flag; Shadowed holds only when both the
		/// alias and the name are non-empty.
		/// </summary>
		public override bool Execute(Element parent)
		{
			TableAlias=Dequote(GetNextChunk());
			FieldName=Dequote(GetNextChunk());
			FieldType=Dequote(GetNextChunk());
			try
			{
				SqlRC = false;
				string sqlRcStr = GetNextChunk();
				// An empty or "null" flag leaves SqlRC false. Convert.ToBoolean accepts only true
				// or false in any letter case; any other text throws, and the catch turns that
				// into false.
				if (sqlRcStr.Length > 0 && sqlRcStr.ToLower() != "null")
				{
					SqlRC = Convert.ToBoolean(sqlRcStr);
				}
			}
			catch
			{
				SqlRC = false;
			}

			Shadowed = (TableAlias != "" && FieldName != "");
			return base.Execute (parent);
		}
	}

	public class DbDictUnknownObj:DbDictElement
	{
		public System.Collections.ArrayList Properies=new ArrayList();

		public DbDictUnknownObj()
		{
		
		}
		/// <summary>
		/// Collects every remaining chunk as a raw string, without parsing it further.
		/// </summary>
		public override bool Execute(Element parent)
		{
			while (Data.Length>0)
			{
				Properies.Add(GetNextChunk()); 
			}
			return base.Execute (parent);
		}
        public override bool Initialize(string data)
        {
            Data = data;
            Data = GetNextObject();
            Data = GetNextStruct();
            return base.Initialize(Data);
        }
	}


	public class DbDictShadowTables:DbDictElement
	{
		public System.Collections.ArrayList Tables=new ArrayList(); 
		public DbDictShadowTables()
		{
			
		}
		public override bool Initialize(string data)
		{
			Data=data; 
			Data=GetNextObject();
			return base.Initialize (Data);
		}
		/// <summary>
		/// This is an overload, not an override, and is used when the caller passes a DbDictTable,
		/// as DbDictTable.Execute does. Each chunk becomes a shadow table whose field list is then
		/// set to the table's shadowed fields with the same alias, so the table's Fields must
		/// already be parsed.
		/// </summary>
		public bool Execute(DbDictTable table)
		{
			while (Data.Length>0)
			{
				string chunk=GetNextChunk();
				DbDictShadowTable shadow=new DbDictShadowTable();
				shadow.Initialize(chunk);
				Tables.Add(shadow);
				shadow.Execute(table);
				// Must come after shadow.Execute, which sets the TableAlias used for the match.
				shadow.Fields=table.Fields.ShadowFields(shadow.TableAlias); 
			}
			return base.Execute(table)  ;
		}
		/// <summary>
		/// Each shadow node carries its shadow table in Tag; the field children show shadow names,
		/// not main field names.
		/// </summary>
		public override TreeNode AppendToThree(TreeNode rootNode)
		{
			foreach (DbDictShadowTable table in Tables)
			{
				TreeNode  shadowNode=new TreeNode(); 
				shadowNode.Tag=table; 
				shadowNode.Text=table.TableName; 
				shadowNode.Nodes.Add(new TreeNode(table.TableAlias,7,7)); 
				shadowNode.Nodes.Add(new TreeNode(table.ShadowType,7,7));
				TreeNode fieldRoot=new TreeNode("Fields",6,6);
				shadowNode.Nodes.Add(fieldRoot); 
				foreach (DbDictField field in table.Fields)
				{
					fieldRoot.Nodes.Add(new TreeNode(field.ShadowFieldInfo.FieldName,7,7)); 
				}
				
				rootNode.Nodes.Add(shadowNode); 
			}
			return rootNode; 
		}
	}
	public class DbDictShadowTable:DbDictElement
	{
		public DbDictTable Table; 
		public string ShadowType="";
		public string TableName="";
		public string TableAlias="";
		public System.Collections.ArrayList Fields; 
		/// <summary>
		/// Case-sensitive match on the main field name; Fields must already be assigned, as
		/// DbDictShadowTables.Execute does, or the loop throws NullReferenceException.
		/// </summary>
		public bool FieldExists(string fieldName)
		{
			foreach (DbDictField field in Fields)
			{
				if (field.FieldName==fieldName) return true;
			}
			return false; 
		}
		public  DbDictShadowTable()
		{
			
		}
        public override string SQL()
        {
            StringBuilder sb = new StringBuilder();
            string where = "";

            

            foreach (DbDictTableKey key in Table.Keys.Keys)
            {
                if (key.Type == KeyTypes.Primairy)
                {
                    foreach (DbDictField field in key.Fields)
                    {
                        string fieldName = field.FieldName;
                        // Key fields are resolved case-insensitively through FieldByName to get
                        // their shadow name and type.
                        DbDictField f = Table.FieldByName(fieldName);
                        sb.Append("DECLARE @" + f.ShadowFieldInfo.FieldName + " " + f.ShadowFieldInfo.FieldType + Environment.NewLine);
                        sb.Append("SET @" + f.ShadowFieldInfo.FieldName + " = NULL" + Environment.NewLine);
                        if (where != "")
                        {
                            where += Environment.NewLine + "AND ";
                        }
                        where += "((" + f.ShadowFieldInfo.FieldName + " = @" +  f.ShadowFieldInfo.FieldName + ") OR (@" + f.ShadowFieldInfo.FieldName + " is NULL))";

                    
                    }
                }

            }
            sb.Append("SELECT ");
            // The select list is the shadow names of this table's fields in list order,
            // comma-separated, including record_number when it was added.
            for (int i = 0; i < Fields.Count; i++)
            {
                sb.Append(((DbDictField)Fields[i]).ShadowFieldInfo.FieldName);
                if (i < Fields.Count - 1) sb.Append(", ");
            }
		
		// With no primary key, where stays empty and no WHERE is added.
		sb.Append (Environment.NewLine ); 
		sb.Append("FROM "+TableName+" "+TableAlias);
		if (where != "") sb.Append (Environment.NewLine + "WHERE "+where );
		return sb.ToString(); 
        }


        public override bool Initialize(string data)
        {
            Data = data;
            Data = GetNextObject();
            Data = GetNextStruct();
            return base.Initialize(Data);
        }

        /// <summary>
        /// Reads three chunks: shadow type, table name and alias; the cast requires the parent to
        /// be a DbDictTable.
        /// </summary>
        public override bool Execute(Element parent)
		{
			ShadowType=Dequote(GetNextChunk()); 
			TableName=Dequote(GetNextChunk()); 
			TableAlias=Dequote(GetNextChunk());
			Table=(DbDictTable)parent;
			return base.Execute (parent);
		}
	}
	/// <summary>
	/// Passes Initialize and Execute straight through to Element; the link file classes below
	/// derive from it.
	/// </summary>
	public class TableLinkElement:Element
	{
		public TableLinkElement()
		{
		}
        public override bool Initialize(string data)
        {
            return base.Initialize(data);
        }
        public override bool Execute(Element parent)
		{
			return base.Execute (parent);
		}
	}
	public  class DbLinkFile:TableLinkElement
	{

		public DbTableLinks tableLinks=new DbTableLinks(); 
		public DbLinkFile ()
		{
		
		}
        /// <summary>
        /// Uses the same file-reading rule as DbDictFile.Initialize; the file text goes both to the
        /// link list and to the base.
        /// </summary>
        public override bool Initialize(string data)
        {
            string filename = data;

            if (File.Exists(filename))
            {
                StreamReader fileToRead = new StreamReader(filename);
                data = fileToRead.ReadToEnd();
                fileToRead.Close();
            }
            else
            {
                _error = "File not found.";
                return false;
            }


            tableLinks.Initialize(data); 
			return base.Initialize(data);
		}

        public override bool Execute(Element parent)
		{
			tableLinks.Execute(this); 
			return base.Execute (parent);
		}

	}
	public class DbTableLinks:TableLinkElement
	{
		public  System.Collections.ArrayList tableLinks=new ArrayList(); 
		public DbTableLinks()
		{
			
		}
        public override bool Initialize(string data)
        {
            return base.Initialize(data);
        }
        /// <summary>
        /// Reads a type line and then one object; only objects of type 201 are parsed and kept, and
        /// others are read past and dropped. The loop stops when GetNextLine returns an empty
        /// string, and Convert.ToInt32 throws on a non-numeric type line.
        /// </summary>
        public override bool Execute(Element parent)
		{
			string line=GetNextLine();
			while (line!="")
			{
				DbTableLink link=new DbTableLink(); 
				link.LinkType=Convert.ToInt32(line); 
				line=GetNextObject(); 
				if (line!= null)
				{
					if (link.LinkType==201)
					{
						link.Initialize(line);
						tableLinks.Add(link); 
						link.Execute(this); 
					}
				}
				line=GetNextLine();
			}
			return true; 
		}
	}
	public class DbTableLink:TableLinkElement
	{
		public int LinkType=-1;
		public string TableName=""; 
		public string Description=""; 
		public ArrayElement SourceFieldNames=new ArrayElement(); 
		public ArrayElement TargetFileNames=new ArrayElement();
		public ArrayElement TargetFieldNames=new ArrayElement(); 
		public ArrayElement Comments=new ArrayElement(); 
		public ArrayElement AddQuey=new ArrayElement(); 
		public ArrayElement Unknown1=new ArrayElement(); 
		private string UnknownStr1="";
		private string UnknownStr2="";
		private string UnknownStr3=""; 
		private DbTableLinkExtraFields ExtraFields=new DbTableLinkExtraFields(); 
		public DbTableLink()
		{
		}
        /// <summary>
        /// Keeps only the structure part of the text, through GetNextStruct.
        /// </summary>
        public override bool Initialize(string data)
        {
            Data = data;
            Data = GetNextStruct();
            return base.Initialize(Data);
        }

        /// <summary>
        /// Every value is taken by position, so the read order must not change. The five arrays are
        /// each read with GetNextObject(false), with one skipped chunk between them, and all are
        /// initialized before any is executed.
        /// </summary>
        public override bool Execute(Element parent)
		{
		//{{..}{..}{..}{..}{..}{..}{..}{..}{..}{..}{..}{..}{..}
			TableName=Dequote (GetNextChunk()); 
            SourceFieldNames.Initialize(GetNextObject(false)); 
            GetNextChunk();
            TargetFileNames.Initialize(GetNextObject(false)); 
            GetNextChunk();
            TargetFieldNames.Initialize(GetNextObject(false)); 
            GetNextChunk();
            Comments.Initialize(GetNextObject(false)); 
            GetNextChunk();
            AddQuey.Initialize(GetNextObject(false)); 
            
            //objects are initialized;
            SourceFieldNames.Execute(this); 
            TargetFileNames.Execute(this); 
            TargetFieldNames.Execute(this); 
            Comments.Execute(this); 
            AddQuey.Execute(this);
            
			// Description is stored as read, without Dequote, unlike TableName.
			Description=GetNextChunk(); 
            Unknown1.Initialize(GetNextObject(false)); 
            Unknown1.Execute(this);

			UnknownStr1=GetNextChunk(); 
			UnknownStr2=GetNextChunk(); 
			UnknownStr3=GetNextChunk(); 
			
			return base.Execute (parent);
		}
	}
	public class DbTableLinkExtraFields:TableLinkElement
	{
		private System.Collections.ArrayList ExtraFields=new ArrayList(); 
		public DbTableLinkExtraFields()
		{
		}
        public override bool Initialize(string data)
        {
            return base.Initialize(data);
        }
        public override bool Execute(Element parent)
        {
            ArrayElement array = null;


            // Each pass reads one object into a new ArrayElement and then skips the chunk after
            // it; the loop ends once Data is empty.
            while (Data.Length > 0)
            {
                array = new ArrayElement();
                array.Initialize(GetNextObject());
                array.Execute(this);
                ExtraFields.Add(array);
                GetNextChunk();
            }
            return base.Execute(parent);
        }

	}
	/// <summary>
	/// header recordd followed by link fields.format (#13#10)
    /// tablename #13#10 #13#10
	/// </summary>
	public class DbTableLinkItem:TableLinkElement
	{
		public DbTableLinkItem()
		{
			
		}
		

	}
}
