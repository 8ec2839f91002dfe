/*
 * Extends the generated Source entity with diagram behaviour. It derives display names by swapping
 * the System.Prefix base value for its current value, hands out numbered temporary names, and
 * packs the Distinct and ServerFilter options into bits of the FilterType byte. It also picks the
 * source items a diagram or selection needs, raises change events when Alias is set, and keeps a
 * per-instance list of bound controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using LORBEFEN;
using LORBEFEN.DaoClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;

using LORBEFEN.Core;
using LORBEFEN.Datasource;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Source'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class SourceEntity : SourceEntityBase, IElementBase, IDataBindingsBack
	{
		#region Standard Constructors
		/// <summary>
		/// Supplies fresh property descriptor and entity factories to the factory-taking
		/// constructor.
		/// </summary>
		public SourceEntity() : this(new PropertyDescriptorFactory(), new SourceEntityFactory())
		{
		}
		#endregion

		#region Constructors

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="rowID">Unique row selector.</param>
		public SourceEntity(System.Int32 rowID) : base(rowID)
		{
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="rowID">Unique row selector.</param>
		/// <param name="validator">The custom validator object for this SourceEntity</param>
		public SourceEntity(System.Int32 rowID, SourceValidator validator) : base(rowID, validator)
		{
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="rowID">Unique row selector.</param>
		/// <param name="validator">The custom validator object for this SourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public SourceEntity(System.Int32 rowID, SourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public SourceEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
 
		}

		/// <summary> Private CTor, for deserialization</summary>
		/// <remarks>For (de)serialization purposes</remarks>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private SourceEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START Deserialize
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		#endregion

		int p;

		public DSSource DSSource;

		/// <summary>
		/// Builds a new list on each call, holding the items with RequiredForDiagram set in
		/// SourceItems order. The list is empty if no item qualifies.
		/// </summary>
		public List<SourceItemEntity> ItemsRequiredForDiagram()
		{
			List<SourceItemEntity> L = new List<SourceItemEntity>();
			foreach (SourceItemEntity itm in this.SourceItems)
				if (itm.RequiredForDiagram)
					L.Add(itm);
			return L;
		}

		/// <summary>
		/// This counter is shared by all instances. TempName pre-increments it, so the first number
		/// handed out is 2.
		/// </summary>
		private static int _nextNum = 1;
		public string GenAlias;

		private int _num;

		/// <summary>
		/// The number is assigned on first read and then kept, so one entity always returns the
		/// same name. For example, the first entity read gets T2 and the next gets T3.
		/// </summary>
		public string TempName
		{
			get
			{
				if (_num == 0)
				{
					lock (typeof(SourceEntity))
					{
						_num = ++_nextNum;
					}
				}
				return "T" + _num;
			}
		}

		/// <summary>
		/// If BaseValue is null, the stored name is returned unchanged. Otherwise every occurrence
		/// of the base value is replaced by the current prefix value, while the setter stores the
		/// value as given.
		/// </summary>
		public override string Name
		{
			get
			{
				//Oorspronkelijke name moet altijd behouden blijven, voor bind aan datasource
				return System.Prefix.BaseValue == null ? base.Name : base.Name.Replace(System.Prefix.BaseValue, System.Prefix.Value);
			}
			set
			{
				base.Name = value;
			}
		}

		public string FullName
		{
			get
			{
				return Diagram.GetFullName(Name);
			}
		}

		public string AliasStripped { 
			// Removes every occurrence of the prefix value, not only a leading one.
			get { return Alias.Replace(System.Prefix.Value, ""); } 
			set { }
		}
		public event EventHandler AliasStrippedChanged;
		protected virtual void OnAliasStrippedChanged()
		{
			if (AliasStrippedChanged != null)
				AliasStrippedChanged(this, new EventArgs());
		}

		public event EventHandler AliasStrippedWithOwnerChanged;
		protected virtual void OnAliasStrippedWithOwnerChanged()
		{
			if (AliasStrippedWithOwnerChanged != null)
				AliasStrippedWithOwnerChanged(this, new EventArgs());
		}
		
		public string AliasStrippedWithOwner
		{
			get { return this.Owner + "." + this.AliasStripped; }
		}
		public override string Alias
		{
			get { return base.Alias; }
			// Both events fire on every set, even when the value is unchanged, so listeners on the
			// two read-only derived alias properties refresh.
			set {
				base.Alias = value;
				OnAliasStrippedChanged();
				OnAliasStrippedWithOwnerChanged();
			}
		}

		public string FQN
		{
			get
			{
				return this.Owner + "." + this.Name;
			}
		}

		public string EscapedFQN(LocalizedSQL locSQL)
		{
			return locSQL.FormatSource(this.Owner, this.Name);
		}

		public event EventHandler SelectManager;
		// Select node call from SourceDescriptorToGraphADC 
    public void OnSelectManager()
    {
      if (SelectManager != null)
        SelectManager(this, new EventArgs());
    }

		public override int CustomSourceID
		{
			// Returns 0 when the field is null or reading it throws, so an unset link and id 0
			// read the same.
			get
			{
				try { 
					var val = base.GetCurrentFieldValue((int)SourceFieldIndex.CustomSourceID);
					if (val == null)
						return 0;
					return (int)val;
				}
				catch { return 0; }
			}
			// The value -2 sets the field to null and drops the CustomSource reference. Any other
			// value, including 0, goes to the base setter.
			set
			{
				//special value of -2: se null
				if (value == -2)
				{
					this.SetNewFieldValue((int)SourceFieldIndex.CustomSourceID, null);
					CustomSource = null;
				}
				else
					base.CustomSourceID = value;
			}
		}

		#region Specials

		/// <summary>
		/// Tests one bit. For example, FilterType 0x06 with flag 0x02 gives true.
		/// </summary>
		protected bool GetFlagValue(byte flag)
		{
			return (this.FilterType & flag) != 0;
		}

		/// <summary>
		/// FilterType is written only when the bit changes. Clearing XORs the flag with 0xff to
		/// build a mask: clearing 0x04 from 0x06 uses 0xFB and leaves 0x02.
		/// </summary>
		protected void SetFlagValue(byte flag, bool value)
		{
			if (value && (this.FilterType & flag) == 0)
				this.FilterType = (byte)(this.FilterType | flag);
			else if (!value && (this.FilterType & flag) != 0)
			{
				flag = (byte)(0xff ^ flag);
				this.FilterType = (byte)(this.FilterType & flag);
			}
		}


		private const byte DistinctFlag = 0x02;

		public bool Distinct
		{
			get { return GetFlagValue(DistinctFlag); }
			set { SetFlagValue(DistinctFlag, value); }
		}

		private const byte ServerFilterFlag = 0x04;

		public bool ServerFilter
		{
			get
			{
				// When the diagram's DSB is an IDirectSupportContext with UseDirect on, this reads
				// true whatever the stored bit is. The setter still changes only the bit.
				if (this.Diagram.DSB is IDirectSupportContext && (this.Diagram.DSB as IDirectSupportContext).UseDirect)
					return true;
				return GetFlagValue(ServerFilterFlag);
			}
			set { SetFlagValue(ServerFilterFlag, value); }
		}

		#endregion

		#region Stuff from alpha

		public override string Origin { 
			get { 
				// A null stored origin reads as an empty string.
				var value = this.GetCurrentFieldValue((int)SourceFieldIndex.Origin);
				if (value == null)
					return "";
				return (string)value;
			} 
			set
			{
				base.Origin = value;
			}
		}

		#endregion

		/// <summary>
		/// Lazily yields, in SourceItems order, the items that are selected, take part in a
		/// relation as parent or child, or have parameter value items. Other items are yielded only
		/// if filterItems is non-null and contains them. No item is yielded twice.
		/// </summary>
		public System.Collections.IEnumerable SelectedSourceItems(SourceItemCollection filterItems)
		{
			foreach (SourceItemEntity itm in this.SourceItems)
			{
				if (itm.IsSelected ||
					itm.SourceRelationsAsChild.Count > 0 ||
					itm.SourceRelationsAsParent.Count > 0 ||
					itm.ParamValueSourceItems.Count > 0)
				{
					yield return itm;
				}
				else if (filterItems != null && filterItems.Contains(itm))
				{
					yield return itm;
				}
			}
		}

		///<summary>
		/// Store a list of all the datasource where we have to bind to itself
		///</summary>
		private ArrayList m_BoundToList = new ArrayList();

		public object GetBoundControl(int index)
		{
			// The ArrayList indexer throws if the index is out of range.
			return m_BoundToList[index];
		}

		public object GetBoundControl(Type type)
		{
			foreach (object item in m_BoundToList)
			{
				// Matches the exact runtime type, so a subclass instance is not returned. The
				// first match in insertion order wins, and null means there is none.
				if (item.GetType() == type)
				{
					return item;
				}
			}
			return null;
		}

		public void AddBoundControl(object control)
		{
			// Duplicates are rejected by an Equals-based Contains check, so each control is stored
			// once.
			if (!m_BoundToList.Contains(control))
			{
				m_BoundToList.Add(control);
				p++;
			}
		}
	}
}
