using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CategoryEntity instances.
	/// </summary>
	[Serializable]
	public class CategoryEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CategoryEntity object.</summary>
		/// <returns>A new, empty CategoryEntity object.</returns>
		public virtual IEntity Create()
		{
			// The entity is given this factory and a fresh PropertyDescriptorFactory; each call
			// returns a separate instance.
			return new CategoryEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
