using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce TaskOutputEntity instances.
	/// </summary>
	[Serializable]
	public class TaskOutputEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty TaskOutputEntity object.</summary>
		/// <returns>A new, empty TaskOutputEntity object.</returns>
		public virtual IEntity Create()
		{
			// Passing this records the creating factory in the entity; a new
			// PropertyDescriptorFactory is made for each entity.
			return new TaskOutputEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
