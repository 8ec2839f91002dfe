using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce GridCustomizationEntity instances.
	/// </summary>
	[Serializable]
	public class GridCustomizationEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty GridCustomizationEntity object.</summary>
		/// <returns>A new, empty GridCustomizationEntity object.</returns>
		public virtual IEntity Create()
		{
			return new GridCustomizationEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
