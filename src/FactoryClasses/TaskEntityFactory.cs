using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce TaskEntity instances.
	/// </summary>
	[Serializable]
	public class TaskEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty TaskEntity object.</summary>
		/// <returns>A new, empty TaskEntity object.</returns>
		public virtual IEntity Create()
		{
			// The entity receives this factory instance and a new PropertyDescriptorFactory; no
			// entity is reused between calls.
			return new TaskEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
