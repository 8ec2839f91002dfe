using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce UnionMappingEntity instances.
	/// </summary>
	[Serializable]
	public class UnionMappingEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty UnionMappingEntity object.</summary>
		/// <returns>A new, empty UnionMappingEntity object.</returns>
		public virtual IEntity Create()
		{
			return new UnionMappingEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
