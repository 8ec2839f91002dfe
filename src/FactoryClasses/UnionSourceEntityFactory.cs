using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce UnionSourceEntity instances.
	/// </summary>
	[Serializable]
	public class UnionSourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty UnionSourceEntity object.</summary>
		/// <returns>A new, empty UnionSourceEntity object.</returns>
		public virtual IEntity Create()
		{
			return new UnionSourceEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
