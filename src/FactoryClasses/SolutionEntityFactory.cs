using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce SolutionEntity instances.
	/// </summary>
	[Serializable]
	public class SolutionEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty SolutionEntity object.</summary>
		/// <returns>A new, empty SolutionEntity object.</returns>
		public virtual IEntity Create()
		{
			// This factory is handed to the entity along with a new PropertyDescriptorFactory;
			// every call yields a new entity.
			return new SolutionEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
