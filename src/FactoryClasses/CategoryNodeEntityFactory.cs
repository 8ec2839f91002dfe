using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CategoryNodeEntity instances.
	/// </summary>
	[Serializable]
	public class CategoryNodeEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CategoryNodeEntity object.</summary>
		/// <returns>A new, empty CategoryNodeEntity object.</returns>
		public virtual IEntity Create()
		{
			return new CategoryNodeEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
