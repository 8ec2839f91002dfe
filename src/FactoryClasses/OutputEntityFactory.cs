using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce OutputEntity instances.
	/// </summary>
	[Serializable]
	public class OutputEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty OutputEntity object.</summary>
		/// <returns>A new, empty OutputEntity object.</returns>
		public virtual IEntity Create()
		{
			// A separate empty entity is returned each time, created with this factory and a new
			// PropertyDescriptorFactory.
			return new OutputEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
