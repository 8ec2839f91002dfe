using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ScheduleJobEntity instances.
	/// </summary>
	[Serializable]
	public class ScheduleJobEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ScheduleJobEntity object.</summary>
		/// <returns>A new, empty ScheduleJobEntity object.</returns>
		public virtual IEntity Create()
		{
			return new ScheduleJobEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
