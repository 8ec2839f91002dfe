using System;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'CustomImportSource'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class CustomImportSourceEntity : CustomImportSourceEntityBase, LORBEFEN.Core.ITaskInstance
	{
		#region Class Member Declarations

		LORBEFEN.Core.IGUIPlugin m_Designer;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomImportSourceEntity"/> class.
		/// </summary>
		public CustomImportSourceEntity() : base((SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory)(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory()), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)(new LORBEFEN.FactoryClasses.CustomImportSourceEntityFactory()))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomImportSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for CustomImportSource which data should be fetched into this CustomImportSource object</param>
		public CustomImportSourceEntity(System.Int32 rowID) : 
				base(rowID)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomImportSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for CustomImportSource which data should be fetched into this CustomImportSource object</param>
		/// <param name="validator">The custom validator object for this CustomImportSourceEntity</param>
		public CustomImportSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomImportSourceValidator validator) : 
				base(rowID, validator)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomImportSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for CustomImportSource which data should be fetched into this CustomImportSource object</param>
		/// <param name="validator">The custom validator object for this CustomImportSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CustomImportSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomImportSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomImportSourceEntity"/> class.
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CustomImportSourceEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		#region Class Property Declarations
		public LORBEFEN.Core.IGUIPlugin Designer
		{
			get { return m_Designer; }
			set { m_Designer = value; }	
		}
		#endregion

#if !CF
		/// <summary>
		/// Private CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private CustomImportSourceEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
#endif
	}
}
