using System;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity class which represents the entity 'TaskOutput'.</summary>
	[Serializable]
	public class TaskOutputEntity : TaskOutputEntityBase
	{
		/// <summary>CTor</summary>
		public TaskOutputEntity() : base(new PropertyDescriptorFactory(), new TaskOutputEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		public TaskOutputEntity(System.Int32 rowID) : base(rowID)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		/// <param name="validator">The custom validator object for this TaskOutputEntity</param>
		public TaskOutputEntity(System.Int32 rowID, TaskOutputValidator validator) : base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for TaskOutput which data should be fetched into this TaskOutput object</param>
		/// <param name="validator">The custom validator object for this TaskOutputEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public TaskOutputEntity(System.Int32 rowID, TaskOutputValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public TaskOutputEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>Private CTor for deserialization</summary>
		private TaskOutputEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
