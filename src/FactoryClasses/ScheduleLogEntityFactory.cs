using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ScheduleLogEntity instances.
	/// </summary>
	[Serializable]
	public class ScheduleLogEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ScheduleLogEntity object.</summary>
		/// <returns>A new, empty ScheduleLogEntity object.</returns>
		public virtual IEntity Create()
		{
			return new ScheduleLogEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
