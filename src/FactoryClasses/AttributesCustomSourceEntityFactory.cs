using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce AttributesCustomSourceEntity instances.
	/// </summary>
	[Serializable]
	public class AttributesCustomSourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty AttributesCustomSourceEntity object.</summary>
		/// <returns>A new, empty AttributesCustomSourceEntity object.</returns>
		public virtual IEntity Create()
		{
			return new AttributesCustomSourceEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
