using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce DaylightSavingTimeZoneEntity instances.
	/// </summary>
	[Serializable]
	public class DaylightSavingTimeZoneEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty DaylightSavingTimeZoneEntity object.</summary>
		/// <returns>A new, empty DaylightSavingTimeZoneEntity object.</returns>
		public virtual IEntity Create()
		{
			return new DaylightSavingTimeZoneEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
