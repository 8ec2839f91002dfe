namespace LORBEFEN.EntityClasses
{
	using System;
	using LORBEFEN.FactoryClasses;
	/// <summary>Entity class which represents the entity 'ExcelSheet'.<br/><br/></summary>
	[Serializable]
	public class ExcelSheetEntity : ExcelSheetEntityBase
	{
		/// <summary>CTor</summary>
		public ExcelSheetEntity():base(new PropertyDescriptorFactory(), new ExcelSheetEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ExcelSheet which data should be fetched into this ExcelSheet object</param>
		public ExcelSheetEntity(System.Int32 rowID):base(rowID)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ExcelSheet which data should be fetched into this ExcelSheet object</param>
		/// <param name="validator">The custom validator object for this ExcelSheetEntity</param>
		public ExcelSheetEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExcelSheetValidator validator):base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ExcelSheet which data should be fetched into this ExcelSheet object</param>
		/// <param name="validator">The custom validator object for this ExcelSheetEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
		/// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
		public ExcelSheetEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExcelSheetValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public ExcelSheetEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
            : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
        {
        }

        /// <summary>Private CTor, for (de)serialization</summary>
        private ExcelSheetEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
