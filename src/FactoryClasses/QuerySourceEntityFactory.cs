using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce QuerySourceEntity instances.
	/// </summary>
	[Serializable]
	public class QuerySourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty QuerySourceEntity object.</summary>
		/// <returns>A new, empty QuerySourceEntity object.</returns>
		public virtual IEntity Create()
		{
			return new QuerySourceEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
