using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CustomSourceEntity instances.
	/// </summary>
	[Serializable]
	public class CustomSourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CustomSourceEntity object.</summary>
		/// <returns>A new, empty CustomSourceEntity object.</returns>
		public virtual IEntity Create()
		{
			return new CustomSourceEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
