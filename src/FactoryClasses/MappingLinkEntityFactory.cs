using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce MappingLinkEntity instances.
	/// </summary>
	[Serializable]
	public class MappingLinkEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty MappingLinkEntity object.</summary>
		/// <returns>A new, empty MappingLinkEntity object.</returns>
		public virtual IEntity Create()
		{
			return new MappingLinkEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
