// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
using System;
using System.Collections;
using System.Text;
using System.Data;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.Core;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Processing;
// __LLBLGENPRO_USER_CODE_REGION_END

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Category'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class CategoryEntity : CategoryEntityBase, LORBEFEN.Core.ITaskInstance
	{
		// __LLBLGENPRO_USER_CODE_REGION_START CodeInEntityClass
		// __LLBLGENPRO_USER_CODE_REGION_END	
		private bool? _isCaseSensitive = null;

		/// <summary> CTor</summary>
		public CategoryEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CategoryEntityFactory())
		{
		}
			
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Category which data should be fetched into this Category object</param>
		public CategoryEntity(System.Int32 rowID):base(rowID)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Category which data should be fetched into this Category object</param>
		/// <param name="validator">The custom validator object for this CategoryEntity</param>
		public CategoryEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryValidator validator):base(rowID, validator)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct IPropertyDescriptorFactory implementation to use</param>
		/// <param name="entityFactoryToUse">EntityFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct EntityFactory implemenation to use</param>
		public CategoryEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryValidator validator,
			SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):
			base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct IPropertyDescriptorFactory implementation to use</param>
		/// <param name="entityFactoryToUse">EntityFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct EntityFactory implemenation to use</param>
		public CategoryEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):
			base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary> Private CTor, for (de)serialization</summary>
		private CategoryEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):
			base(info, context)
		{
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		public bool IsCaseSensitive
		{
			get
			{
				// The result is cached per instance, so the query runs once. Null means it has not
				// been asked yet.
				if (!_isCaseSensitive.HasValue)
				{
					// 'a' <> 'A' is true only under a case-sensitive default collation on the
					// import database, so 1 means case-sensitive. The cast needs the scalar to
					// come back as a Boolean; a null or another type makes it throw.
					_isCaseSensitive = (bool)OleDbHelper.ExecuteScaler(DataSourceEntity.ImportConnection(-1), "select CaseSensitive = CAST(case when 'a' <> 'A' then 1 else 0 end AS bit)", CommandType.Text);
				}

				return _isCaseSensitive.Value;
			}
		}

        private IGUIPlugin m_Designer = null;
        public IGUIPlugin Designer
        {
            get { return m_Designer; }
            set { m_Designer = value; }
        }

        public OptionsDict GetOptions()
        {
            // Options holds entries separated by '\0'. Each entry is key '=' value, or key
            // '\x0001' value. The split stops at the first separator of either kind. Entries with
            // no separator are dropped, and a repeated key keeps its last value. For example,
            // "a=1\0b\x0001x=y" gives {a: "1", b: "x=y"}. Options must not be null.
            string[] options = Options.Split('\0');
            OptionsDict dict = new OptionsDict();
            foreach (string t in options)
            {
                string[] option = t.Split(new char[] { '=', '\x0001' }, 2);
                if (option.Length == 2)
                    dict[option[0]] = option[1];
            }
            return dict;
        }

        public void SetOptions(OptionsDict options)
        {
            if (options.Count > 0)
            {
                StringBuilder bldr = new StringBuilder();
                foreach (string key in options.Keys)
                {
                    // The separator is '\x0001' when the value contains '=', otherwise '='.
                    // GetOptions accepts either. A null value throws here.
                    char slash = options[key].Contains("=") ? '\x0001' : '=';
                    bldr.AppendFormat("{0}{1}{2}\0", key, slash, options[key]);
                }
                // This drops the '\0' after the last entry. It is safe because Count > 0 means at
                // least one entry was appended.
                bldr.Length--;

                this.Options = bldr.ToString();
            }
            else
            {
                // An empty dictionary is stored as an empty string, which GetOptions reads back as
                // an empty dictionary.
                this.Options = String.Empty;
            }
        }

        public void GetRegisteredNodes(ArrayList nodes, CategoryNodeEntity parent)
        {
            // Pre-order, depth-first: each parent is added before its children. There is no cycle
            // check, so recursion depth equals tree depth.
            nodes.Add(parent);
            foreach (CategoryNodeEntity node in parent.Childs)
                GetRegisteredNodes(nodes, node);
        }

        public Hashtable GetValuesHT(int solutionID)
        {
            Hashtable table = new Hashtable();
            SQLBuilder sql = new SQLBuilder(null);

            CategoryNodeEntity registered = null;
            foreach (CategoryNodeEntity node in CategoryNodes)
                if (node.IconIndex == 2)
                    registered = node;

            if (registered == null)
                return table;

            ArrayList nodes = new ArrayList();
            GetRegisteredNodes(nodes, registered);

            string nodeIds = string.Empty;
            // This builds the id list, for example rows 4, 7, 9 give "4,7,9". The list is never
            // empty, because it always contains the registered node itself.
            foreach (CategoryNodeEntity node in nodes)
                nodeIds += node.RowID.ToString() + ",";

            if (nodeIds.Length > 0)
                nodeIds = nodeIds.Substring(0, nodeIds.Length - 1);

            Hashtable captions = new Hashtable();
            foreach (CategoryNodeEntity node in nodes)
                captions.Add(node.RowID, node.Caption);

            String query = sql.GetSelectCategoryTable(this.TableNr, nodeIds, solutionID);
            using (IDataReader reader = Job.ExecuteReader(DataSourceEntity.ImportConnection(-1), query))
            {
                String val;
                int captionOrdinal = -1; int parentOrdinal = -1;
                while (reader.Read())
                {
                    if (captionOrdinal == -1)
                        captionOrdinal = reader.GetOrdinal("Caption");

                    if (parentOrdinal == -1)
                        parentOrdinal = reader.GetOrdinal("ParentID");

                    // Keys are lower-cased, so callers must lower-case what they look up. The
                    // first row wins among captions that differ only in case.
                    val = reader.GetValue(captionOrdinal).ToString().ToLower();
                    if (!table.ContainsKey(val))
                        table.Add(val, captions[reader.GetValue(parentOrdinal)].ToString());
                }
            }

            return table;
        }

		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
