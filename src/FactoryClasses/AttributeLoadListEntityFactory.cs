using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce AttributeLoadListEntity instances.
	/// </summary>
	[Serializable]
	public class AttributeLoadListEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty AttributeLoadListEntity object.</summary>
		/// <returns>A new, empty AttributeLoadListEntity object.</returns>
		public virtual IEntity Create()
		{
			return new AttributeLoadListEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
