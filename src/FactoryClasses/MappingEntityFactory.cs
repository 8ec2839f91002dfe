using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce MappingEntity instances.
	/// </summary>
	[Serializable]
	public class MappingEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty MappingEntity object.</summary>
		/// <returns>A new, empty MappingEntity object.</returns>
		public virtual IEntity Create()
		{
			return new MappingEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
