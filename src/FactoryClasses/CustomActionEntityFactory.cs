using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CustomActionEntity instances.
	/// </summary>
	[Serializable]
	public class CustomActionEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CustomActionEntity object.</summary>
		/// <returns>A new, empty CustomActionEntity object.</returns>
		public virtual IEntity Create()
		{
			return new CustomActionEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
