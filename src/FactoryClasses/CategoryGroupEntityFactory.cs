using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CategoryGroupEntity instances.
	/// </summary>
	[Serializable]
	public class CategoryGroupEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CategoryGroupEntity object.</summary>
		/// <returns>A new, empty CategoryGroupEntity object.</returns>
		public virtual IEntity Create()
		{
			// A new empty entity is returned every time, built with this factory and its own
			// PropertyDescriptorFactory instance.
			return new CategoryGroupEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
