using System;
using System.Collections;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.Core;
using LORBEFEN.Processing;
using LORBEFEN.Datasource;
using SD.LLBLGen.Pro.DQE.SqlServer;
using System.Data;

namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'Diagram'.<br/><br/></summary>
	[Serializable]
	public class DiagramEntity : DiagramEntityBase, ITaskInstance
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		private IGUIPlugin m_Designer; 
		private DataSourceEntity oldDatasource;
		private int oldSeq;
		private DatasourceBase _dsb;

		/// <summary>Cached list of objects. For Designer internal use only/// </summary>
		public System.Collections.ArrayList Owners = new System.Collections.ArrayList();
		public System.Collections.ArrayList SelectedOwners = new System.Collections.ArrayList();
		/// <summary>This is a admin table key provider. For Designer internal use only/// </summary>
		public readonly Dictionary<string, FixTableEntry> FixTables = new Dictionary<string, FixTableEntry>();
		private Hashtable OwnersNameCache = new Hashtable();
		/// <summary>Cached list of objects. For Designer internal use only/// </summary>
		public Hashtable TablesOwners = new Hashtable();

		/// <summary>Initializes a new instance of the <see cref="DiagramEntity"/> class.</summary>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public DiagramEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.DiagramEntityFactory())
		{
			
		}

		/// <summary>Initializes a new instance of the <see cref="DiagramEntity"/> class.</summary>
		/// <param name="rowID">PK value for Diagram which data should be fetched into this Diagram object</param>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public DiagramEntity(System.Int32 rowID)
			: base(rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OtherCtor1
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="DiagramEntity"/> class.</summary>
		/// <param name="rowID">PK value for Diagram which data should be fetched into this Diagram object</param>
		/// <param name="validator">The custom validator object for this DiagramEntity</param>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public DiagramEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.DiagramValidator validator)
			: base(rowID, validator)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OtherCtor2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary>Initializes a new instance of the <see cref="DiagramEntity"/> class.</summary>
		/// <param name="rowID">PK value for Diagram which data should be fetched into this Diagram object</param>
		/// <param name="validator">The custom validator object for this DiagramEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public DiagramEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.DiagramValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="DiagramEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public DiagramEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

				/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private DiagramEntity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		// __LLBLGENPRO_USER_CODE_REGION_START C
		public SourceRelationCollection SRRelations()
		{
			// Any failure while walking the sources gives null rather than an exception, so
			// callers must check for null. Each relation is added once even when it is reached
			// from both its parent and its child item.
			try
			{
				SourceRelationCollection sr = new SourceRelationCollection();
				foreach (SourceEntity source in Sources)
				{
					foreach (SourceItemEntity sourceItem in source.SourceItems)
					{
						foreach (SourceRelationEntity sourceRelationEntity in sourceItem.SourceRelationsAsParent)
						{if (!sr.Contains(sourceRelationEntity)) { sr.Add(sourceRelationEntity);}}
						foreach (SourceRelationEntity sourceRelationEntity in sourceItem.SourceRelationsAsChild)
						{if (!sr.Contains(sourceRelationEntity)) { sr.Add(sourceRelationEntity);}}
					}
				}
				return sr;
			}
			catch (Exception)
			{}
			return null;
		}
		/// <summary>
		/// Built fresh on every read, so a change to the returned collection does not stick to the
		/// diagram. Links reached from both ends are listed once.
		/// </summary>
		public SourceSourceCollection SourceSources
		{
			get 
			{
				SourceSourceCollection ss = new SourceSourceCollection();
				foreach (SourceEntity source in Sources)
				{
					foreach (SourceSourceEntity sourceSourceEntity in source.SourceSourceAsChild)
					{if (!ss.Contains(sourceSourceEntity)) { ss.Add(sourceSourceEntity);}}
					foreach (SourceSourceEntity sourceSourceEntity in source.SourceSourceAsParent)
					{if (!ss.Contains(sourceSourceEntity)) { ss.Add(sourceSourceEntity);}}
				}
				return ss;
			}
		}
		public IGUIPlugin Designer
		{
			get { return m_Designer; }
			set { m_Designer = value; }
		}
		
		#region Class Property Declarations
		/// <summary>
		/// Looks up a key in the task's data source connection string without regard to case and
		/// returns its raw value, keeping the original casing. For "Server=X;Database=Y" and name
		/// "database" it returns "Y"; a key at the end with no trailing semicolon returns the rest
		/// of the string, and a missing key returns null. The match is a plain substring search, so
		/// a key that ends another key's name can match first.
		/// </summary>
		public string DataSourceValue(string name)
		{
			string cs = Task.DataSource.ConnectionString;
			string scs = cs.ToLower();
			name += "=";
			int len = name.Length;
			name = name.ToLower();
			int i = scs.IndexOf(name);
			if (i == -1)
			{return null;}
			// Offsets found in the lowered copy are used on the original string, which relies on
			// ToLower keeping the length unchanged.
			i += len;
			int j = scs.IndexOf(";", i);
			if (j == -1)
			{return cs.Substring(i);}
			return cs.Substring(i, j - i);
		}
		/// <summary>
		/// Throws if the name is not in the catalog, because the found source is used without a
		/// null check.
		/// </summary>
		public string GetFullName(string name)
		{
			LORBEFEN.Datasource.DSSource dss = DSB.Catalog.FindDSSource(name, null);
			return DSB.LocalizedSQL.FormatSource(dss.Owner, dss.Name);
		}
		public string Name 
		{
			get {return Task != null ? Task.Name : null;}
			set {if (Task != null){Task.Name = value;}}
		}
		public string Description
		{
			get { return Task != null ? Task.Description : null;}
			set {if (Task != null) Task.Description = value;}
		}
		#endregion
		
		#region RunTime
		/// <summary>
		/// With no table given, the imported table for this diagram is read through the import
		/// connection. The task description must hold a "class=" line and a "mapping=" line, or
		/// nothing is sent and the result is false.
		/// </summary>
		public bool ExportToSd(DataTable table)
		{
			if (table == null)
			{
				string tableName = System.Prefix.Value + "IMPORTED_" + Name;
				// Closing brackets are doubled so the table name stays inside one bracketed
				// identifier.
				string sql = "SELECT * FROM [" + tableName.Replace("]", "]]") + "]";
				table = Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(-1), sql);
			}
			if (table == null)
			{return false;}
			string fileName = null, tableClass = null;
			foreach (string s in Task.Description.Split('\n'))
			{
				// Prefixes are case sensitive and must start the line; the trailing carriage
				// return of CRLF text is removed from the value.
				if (s.StartsWith("class="))
				{fileName = s.Substring(6).Replace("\r", "");}
				else if (s.StartsWith("mapping="))
				{tableClass = s.Substring(8).Replace("\r", "");}
			}
			if (tableClass == null || fileName == null)
			{return false;}
			TableToServiceDesk.ExportFileToServiceDesk(TableToServiceDesk.GenerateFile(table, fileName), tableClass);
			return true;
		}
		#endregion

		public void ClearDSB()
		{
			_dsb = null;
		}
		/// <summary>
		/// The cached data source object is rebuilt when the task's data source is swapped, its
		/// change number moves, or the cache was cleared; otherwise the same instance is returned.
		/// </summary>
		public DatasourceBase DSB
		{
			get
			{
				if (Task == null)
				{return null;}
				if (oldDatasource != Task.DataSource || _dsb == null || Task.DataSource.SequenceChangeNumber != oldSeq)
				{
					Task.GetSingleDataSource(true);
					_dsb = Task.DataSource.GetDatasource();
				}
				// Recorded after the check so the next read compares against the data source used
				// now.
				this.oldDatasource = Task.DataSource;
				this.oldSeq = Task.DataSource.SequenceChangeNumber;
				return _dsb;
			}
			set { _dsb = value;}
		}
		
		/// <summary>
		/// Compares the data source name to "icm_data" without regard to case.
		/// </summary>
		public bool IsICM_DATA
		{
			get { return Task != null && Task.DataSource != null && Task.DataSource.Name.ToLower() == "icm_data";}
		}
	}
	public class FixTableEntry
	{
		public LORBEFEN.Datasource.DSSource DSSource;
		public SourceEntity SourceEntity;
		
		/* Set fixtable entry values */
		public FixTableEntry(LORBEFEN.Datasource.DSSource dssource, SourceEntity sourceEntity)
		{
			DSSource=dssource;
			SourceEntity=sourceEntity;
		}
	}
}
