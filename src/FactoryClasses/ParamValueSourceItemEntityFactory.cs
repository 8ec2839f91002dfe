using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ParamValueSourceItemEntity instances.
	/// </summary>
	[Serializable]
	public class ParamValueSourceItemEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ParamValueSourceItemEntity object.</summary>
		/// <returns>A new, empty ParamValueSourceItemEntity object.</returns>
		public virtual IEntity Create()
		{
			// The entity is created with this factory and its own PropertyDescriptorFactory, so
			// each call returns a distinct empty instance.
			return new ParamValueSourceItemEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
