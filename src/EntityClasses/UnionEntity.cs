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
	/// Entity class which represents the entity 'Union'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class UnionEntity : UnionEntityBase, Core.ITaskInstance
	{
	    /// <summary>
	    /// Creates an entity with no primary key value, unlike the rowID overloads, which are
	    /// documented to fetch an existing row. Each instance gets its own new
	    /// PropertyDescriptorFactory and UnionEntityFactory, passed explicitly, while the rowID
	    /// overloads leave the factories to the base class.
	    /// </summary>
	    public UnionEntity():base(new PropertyDescriptorFactory(), new UnionEntityFactory() )
	    {
	    }

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		public UnionEntity(System.Int32 rowID)
			: base(rowID)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		/// <param name="validator">The custom validator object for this UnionEntity</param>
		public UnionEntity(System.Int32 rowID, UnionValidator validator)
			: base(rowID, validator)
		{
		}
		
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID">PK value for Union which data should be fetched into this Union object</param>
		/// <param name="validator">The custom validator object for this UnionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The descriptor supplier factory to use to obtain property metadata</param>
		/// <param name="entityFactoryToUse">The factory to load related entities with.</param>
		public UnionEntity(System.Int32 rowID, UnionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
			
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The descriptor supplier factory to use to obtain property metadata</param>
		/// <param name="entityFactoryToUse">The factory to load related entities with.</param>
		public UnionEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
					
		/// <summary>
		/// Private CTor, for (de)serialization
		/// </summary>
		private UnionEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		#region Custom Entity code

		/// <summary>
		/// Plain auto-property, not one of the entity's generated fields. Nothing in this class
		/// sets it, so it is null until a caller assigns it, including after the private
		/// serialization constructor runs.
		/// </summary>
		public Core.IGUIPlugin Designer { get; set; }

		#endregion
	}
}
