using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ScheduleStepEntity instances.
	/// </summary>
	[Serializable]
	public class ScheduleStepEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ScheduleStepEntity object.</summary>
		/// <returns>A new, empty ScheduleStepEntity object.</returns>
		public virtual IEntity Create()
		{
			return new ScheduleStepEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
