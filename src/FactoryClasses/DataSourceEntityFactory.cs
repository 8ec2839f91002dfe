using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce DataSourceEntity instances.
	/// </summary>
	[Serializable]
	public class DataSourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty DataSourceEntity object.</summary>
		/// <returns>A new, empty DataSourceEntity object.</returns>
		public virtual IEntity Create()
		{
			// This factory and a fresh PropertyDescriptorFactory are passed in; the method always
			// returns a new entity.
			return new DataSourceEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
