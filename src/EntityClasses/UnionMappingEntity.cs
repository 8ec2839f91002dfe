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
	/// Entity class which represents the entity 'UnionMapping'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class UnionMappingEntity : UnionMappingEntityBase
	{
	    /// <summary>
	    /// Creates a UnionMapping with no primary key value, unlike the rowID overloads, which are
	    /// documented to fetch an existing row. Each call builds a new PropertyDescriptorFactory
	    /// and UnionMappingEntityFactory and hands them to the base explicitly, while the rowID
	    /// overloads leave factory choice to the base class. To change the factories used for new
	    /// mappings, change them here; the other constructors take theirs from the caller or the
	    /// base.
	    /// </summary>
	    public UnionMappingEntity():base(new PropertyDescriptorFactory(), new UnionMappingEntityFactory() )
	    {
	    }

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		public UnionMappingEntity(System.Int32 rowID)
			: base(rowID)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		/// <param name="validator">The custom validator object for this UnionMappingEntity</param>
		public UnionMappingEntity(System.Int32 rowID, UnionMappingValidator validator)
			: base(rowID, validator)
		{
		}
		
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for UnionMapping which data should be fetched into this UnionMapping object</param>
		/// <param name="validator">The custom validator object for this UnionMappingEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The descriptor supplier factory to use to obtain property metadata</param>
		/// <param name="entityFactoryToUse">The factory to load related entities with.</param>
		public UnionMappingEntity(System.Int32 rowID, UnionMappingValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
			
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The descriptor supplier factory to use to obtain property metadata</param>
		/// <param name="entityFactoryToUse">The factory to load related entities with.</param>
		public UnionMappingEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
					
		/// <summary>
		/// Private CTor, for (de)serialization
		/// </summary>
		private UnionMappingEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		#region Custom Entity code

		#endregion
	}
}
