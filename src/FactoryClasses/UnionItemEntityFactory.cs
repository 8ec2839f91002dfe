using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce UnionItemEntity instances.
	/// </summary>
	[Serializable]
	public class UnionItemEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty UnionItemEntity object.</summary>
		/// <returns>A new, empty UnionItemEntity object.</returns>
		public virtual IEntity Create()
		{
			return new UnionItemEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
