using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce DaylightSavingRuleEntity instances.
	/// </summary>
	[Serializable]
	public class DaylightSavingRuleEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty DaylightSavingRuleEntity object.</summary>
		/// <returns>A new, empty DaylightSavingRuleEntity object.</returns>
		public virtual IEntity Create()
		{
			return new DaylightSavingRuleEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
