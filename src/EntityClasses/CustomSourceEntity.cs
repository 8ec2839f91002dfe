using System;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'CustomSource'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class CustomSourceEntity : CustomSourceEntityBase
	{
	    public int _sysID = 0;
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomSourceEntity"/> class.
		/// </summary>
		public CustomSourceEntity() : base((SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory)(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory()), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)(new LORBEFEN.FactoryClasses.CustomSourceEntityFactory()))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for CustomSource which data should be fetched into this CustomSource object</param>
		public CustomSourceEntity(System.Int32 rowID) : 
				base(rowID)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for CustomSource which data should be fetched into this CustomSource object</param>
		/// <param name="validator">The custom validator object for this CustomSourceEntity</param>
		public CustomSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomSourceValidator validator) : 
				base(rowID, validator)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomSourceEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for CustomSource which data should be fetched into this CustomSource object</param>
		/// <param name="validator">The custom validator object for this CustomSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CustomSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.CustomSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomSourceEntity"/> class.
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public CustomSourceEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		#region Class Property Declarations
		#endregion

#if !CF
		/// <summary>
		/// Private CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private CustomSourceEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
#endif

        public bool IsNameAvailable(string name)
        {
            return IsNameAvailable(name,true);
        }

        public bool IsNameAvailable(string name, bool checkOwn)
        {
            if (checkOwn && name == this.Name)
                return true;

            var colCs = new LORBEFEN.CollectionClasses.CustomSourceCollection();
            colCs.GetMulti(null);
            foreach (LORBEFEN.EntityClasses.CustomSourceEntity csNew in colCs)
            {
                if (csNew.Name.ToLower() == name.ToLower())
                    return false;
            }
            return true;
        }

        public string GetNewName(string baseName)
        {
            if (String.IsNullOrEmpty(baseName))
                baseName = this.GetType().Name;


            int i = 1;
            do
            {
                string sName = baseName + i;
                if (IsNameAvailable(sName))
                    return sName;

                i++;
            }
            while (i != 10000);
            throw new Exception("Unable to construct a new name");
        }

        public int RowIDValue
        {
            get
            {
                if (_sysID ==0)
                    return RowID;
                return _sysID;
            }
            set
            {
                if (value >= 0)
                    _sysID = value;
                else
                    RowID = value;
            }

        }

    }
}
