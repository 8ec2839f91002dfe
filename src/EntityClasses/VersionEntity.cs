using System;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Version'.</summary>
	[Serializable]
	public class VersionEntity : VersionEntityBase
	{
		/// <summary>CTor</summary>
		public VersionEntity() : base(new PropertyDescriptorFactory(), new VersionEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Version which data should be fetched into this Version object</param>
		public VersionEntity(System.Int32 rowID) : base(rowID)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Version which data should be fetched into this Version object</param>
		/// <param name="validator">The custom validator object for this VersionEntity</param>
		public VersionEntity(System.Int32 rowID, VersionValidator validator) : base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Version which data should be fetched into this Version object</param>
		/// <param name="validator">The custom validator object for this VersionEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public VersionEntity(System.Int32 rowID, VersionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public VersionEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>Private CTor for deserialization</summary>
		private VersionEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
