using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CategoryTypeEntity instances.
	/// </summary>
	[Serializable]
	public class CategoryTypeEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CategoryTypeEntity object.</summary>
		/// <returns>A new, empty CategoryTypeEntity object.</returns>
		public virtual IEntity Create()
		{
			// Each call creates a distinct empty entity, handing it this factory and a new
			// PropertyDescriptorFactory.
			return new CategoryTypeEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
