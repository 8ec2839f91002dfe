using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce MappingActionEntity instances.
	/// </summary>
	[Serializable]
	public class MappingActionEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty MappingActionEntity object.</summary>
		/// <returns>A new, empty MappingActionEntity object.</returns>
		public virtual IEntity Create()
		{
			return new MappingActionEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
