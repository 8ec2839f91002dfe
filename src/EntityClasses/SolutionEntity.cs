using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;

using LORBEFEN;
using LORBEFEN.DaoClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;

using LORBEFEN.Core;
using System.IO;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SYVIVO.Common;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Solution'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class SolutionEntity : SolutionEntityBase, LORBEFEN.Core.ITaskInstance, IComparable
	{
		private TaskOutputCollection _toc;

		public ArrayList RenameSkip = new ArrayList();

		private static Hashtable m_DataSources = new Hashtable();

		#region Standard Constructors
		//  DO NOT DELETE THIS CONSTRUCTOR, AS IT IS USED BY THE CODE!
		/// <summary>
		/// Creates an empty new entity; the rowID constructor fetches instead and stays new when
		/// the row is missing.
		/// </summary>
		public SolutionEntity() : this(new PropertyDescriptorFactory(), new SolutionEntityFactory())
		{
		}
		#endregion

		#region Constructors

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="rowID">Unique row selector.</param>
		public SolutionEntity(System.Int32 rowID) : base(rowID)
		{
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="rowID">Unique row selector.</param>
		/// <param name="validator">The custom validator object for this SolutionEntity</param>
		public SolutionEntity(System.Int32 rowID, SolutionValidator validator) : base(rowID, validator)
		{
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="rowID">Unique row selector.</param>
		/// <param name="validator">The custom validator object for this SolutionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public SolutionEntity(System.Int32 rowID, SolutionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public SolutionEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
 
		}

		/// <summary> Private CTor, for deserialization</summary>
		/// <remarks>For (de)serialization purposes</remarks>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private SolutionEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START Deserialize
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		#endregion
		public string FileSystemSafeName()
		{
			HashSet<char> invalid = new HashSet<char>();
			foreach (var c in Path.GetInvalidFileNameChars())
			{
				invalid.Add(c);
			}
			foreach (var c in Path.GetInvalidPathChars())
			{
				invalid.Add(c);
			}

			var Result = new StringBuilder();
			foreach (var c in Name)
			{
					if (invalid.Contains(c))
					{
						Result.Append('_');
						continue;
					}

				Result.Append(c);
			}
			return Result.ToString();
		}

		public static DataSourceCollection DataSources(int contextID)
		{
			return DataSourceEntity.DataSources;
		}

		private LORBEFEN.Core.IGUIPlugin m_Designer;

		public LORBEFEN.Core.IGUIPlugin Designer
		{
			get { return m_Designer; }
			set { m_Designer = value; }
		}

		private static SolutionCollection m_Solutions;
		public static SolutionCollection Solutions
		{
			get
			{
				if (m_Solutions == null)
				{
					m_Solutions = new SolutionCollection();
					m_Solutions.GetMulti(null);
				}
				return m_Solutions;
			}
		}

		public static void ClearSolutions()
		{
			m_Solutions = null;

			((CollectionBase)(SolutionDAO.SolutionInstances)).Clear();
		}

		private SolutionCollection _local_solutions;
		public string GetNewName(string baseName)
		{
			if (baseName == null || baseName == "")
				baseName = this.GetType().Name;

			int i = 1;
			_local_solutions = Solutions;
			try
			{
				do
				{
					string newName = baseName + i;
					if (IsNameAvailable(newName))
						return newName;
					i++;
				} while (i != 10000);
				throw new Exception("Unable to construct a new name");
			}
			finally
			{
				_local_solutions = null;
			}
		}

		public string GetNewName2(string baseName)
		{
			if (baseName == null || baseName == "")
				baseName = this.GetType().Name;

			if (IsNameAvailable(baseName))
				return baseName;

			int i = 2;
			_local_solutions = Solutions;
			try
			{
				do
				{
					string newName = baseName + " (" + i + ")";
					if (IsNameAvailable(newName))
						return newName;
					i++;
				} while (i != 10000);
				throw new Exception("Unable to construct a new name");
			}
			finally
			{
				_local_solutions = null;
			}
		}

		public bool IsNameAvailable(string name)
		{
			return IsNameAvailable(name, true);
		}

		public bool IsNameAvailable(string name, bool checkOwn)
		{
			if (checkOwn && name.ToLower() == Name.ToLower())
				return true;
			bool isLocalSet = false;
			if (_local_solutions == null)
			{
				_local_solutions = Solutions;
				isLocalSet = true;
			}
			try
			{
				foreach (SolutionEntity solution in _local_solutions)
				{
					if (solution.Name.ToLower() == name.ToLower())
						return false;
				}
				return true;
			}
			finally
			{
				if (isLocalSet)
					_local_solutions = null;
			}
		}

		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool ok = base.Save(updateRestriction, recurse);
			if (ok) LORBEFEN.HelperClasses.DbUtils.OnClearDirty();
			return ok;
		}

		private static bool InternalIsRecursiveDirty(EntityBase entity, System.Collections.ArrayList checkedList)
		{
			if (checkedList.Contains(entity))
			{
				return false;
			}

			checkedList.Add(entity);

			if (entity.IsNew || entity.IsDirty)
			{
				return true;
			}

			// check all the depending related entities. If one is dirty, we're dirty as well.
			foreach (EntityBase relatedEntity in entity.GetDependingRelatedEntities())
			{
				if (SolutionEntity.InternalIsRecursiveDirty(relatedEntity, checkedList) == true)
				{
					return true;
				}
			}
			// all the depending related entities were not dirty. Check now all sub-models which are required
			// for this entity to function inside a graph as an entity. If one is dirty, we're dirty as well.
			foreach (EntityBase relatedEntity in entity.GetDependentRelatedEntities())
			{
				if (SolutionEntity.InternalIsRecursiveDirty(relatedEntity, checkedList) == true)
				{
					return true;
				}
			}
			// now check the sub-models embedded in collections. If one is dirty, we're dirty as well
			foreach (IEntityCollection memberCollection in entity.GetMemberEntityCollections())
			{
				foreach (EntityBase embeddedEntity in memberCollection)
				{
					if (SolutionEntity.InternalIsRecursiveDirty(embeddedEntity, checkedList) == true)
					{
						return true;
					}
				}
			}

			// Nothing was dirty: we're ok.
			return false;
		}
		
		/// <summary> 
		/// Gets if this entity graph is dirty. Checks itself and all related entities and
		/// sub-entities (embedded entities),recursively down the hierarchy. 
		/// </summary>
		public bool IsRecursiveDirty
		{
			get
			{
				System.Collections.ArrayList checkedList = new System.Collections.ArrayList();
				return SolutionEntity.InternalIsRecursiveDirty(this, checkedList);
			}
		}

		private Profiler _profiler = new Profiler();
		public Profiler Profiler
		{
			get { return _profiler; }
		}

		#region ITaskInstance Members
		public int CompareTo(object obj)
		{
			SolutionEntity otherSolution = obj as SolutionEntity;
			if (otherSolution == null)
				return 0;

			return this.Name.CompareTo(otherSolution.Name);
		}

		public void SetPassword(string newPW)
		{
			Password = EncodePwData(newPW, this.UID, this.RowID);
		}

		public bool ValidatePW(string pw)
		{
			try
			{
				var salt = Encryption.Sub(Encryption.StringToBytes(Password), 0, 16);
				return (EncodePwData(pw, UID, this.RowID, salt).Equals(Password));
			}
			catch
			{
				return false;
			}
		}

		internal static string EncodePwData(string pw, Guid uid, int rowID, byte[] salt = null)
		{
			salt = salt ?? Guid.NewGuid().ToByteArray();
			var idbytes = BitConverter.GetBytes(rowID);

			var HUid = Encryption.GetSHAHashBytes(Encryption.Concat( salt ,uid.ToByteArray()));
			var HPW = Encryption.GetSHAHashBytes(Encryption.Concat(salt, Encoding.Unicode.GetBytes(pw)));

			var Result = Encryption.Concat(salt, HUid, HPW);
			return Encryption.BytesToString(Result);
		}

		public static bool ValidatePwOnly(string pw, byte[] hash)
		{
			try
			{
				var salt = Encryption.Sub(hash, 0, 16);
				var HPW = Encryption.GetSHAHashBytes(Encryption.Concat(salt, Encoding.Unicode.GetBytes(pw)));
				var pw2 = Encryption.Concat(salt, HPW);
				return (Encryption.BytesToString(pw2).Equals(Encryption.BytesToString(hash)));
			}
			catch
			{
				return false;
			}
		}
		#endregion
	}
}
