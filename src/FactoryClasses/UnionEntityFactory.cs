using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce UnionEntity instances.
	/// </summary>
	[Serializable]
	public class UnionEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty UnionEntity object.</summary>
		/// <returns>A new, empty UnionEntity object.</returns>
		public virtual IEntity Create()
		{
			return new UnionEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
