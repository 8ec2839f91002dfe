using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'UnionSource'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class UnionSourceEntity : UnionSourceEntityBase
	{
	    /// <summary>
	    /// Creates a UnionSource with no primary key value. Each call builds a new
	    /// PropertyDescriptorFactory and UnionSourceEntityFactory, while the rowID overloads leave
	    /// factory choice to the base class.
	    /// </summary>
	    public UnionSourceEntity():base(new PropertyDescriptorFactory(), new UnionSourceEntityFactory() )
	    {
	    }

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for UnionSource which data should be fetched into this UnionSource object</param>
		public UnionSourceEntity(System.Int32 rowID)
			: base(rowID)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for UnionSource which data should be fetched into this UnionSource object</param>
		/// <param name="validator">The custom validator object for this UnionSourceEntity</param>
		public UnionSourceEntity(System.Int32 rowID, UnionSourceValidator validator)
			: base(rowID, validator)
		{
		}
		
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for UnionSource which data should be fetched into this UnionSource object</param>
		/// <param name="validator">The custom validator object for this UnionSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The descriptor supplier factory to use to obtain property metadata</param>
		/// <param name="entityFactoryToUse">The factory to load related entities with.</param>
		public UnionSourceEntity(System.Int32 rowID, UnionSourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
			
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The descriptor supplier factory to use to obtain property metadata</param>
		/// <param name="entityFactoryToUse">The factory to load related entities with.</param>
		public UnionSourceEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
					
		/// <summary>
		/// Private CTor, for (de)serialization
		/// </summary>
		private UnionSourceEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		#region Custom Entity code
		
		/// <summary>
		/// Recomputed on every read and never stored. String.Replace is ordinal and case-sensitive,
		/// and it removes every occurrence of the configured prefix followed by "IMPORTED_", not
		/// only a leading one. With a prefix of "X_", "X_IMPORTED_Orders" becomes "Orders". A Name
		/// without that text comes back unchanged, and a null Name throws NullReferenceException.
		/// </summary>
		public string DisplayName => Name.Replace(System.Prefix.Value + "IMPORTED_", "");
	  
		#endregion
	}
}
