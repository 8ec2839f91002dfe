using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ScheduleLogItemEntity instances.
	/// </summary>
	[Serializable]
	public class ScheduleLogItemEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ScheduleLogItemEntity object.</summary>
		/// <returns>A new, empty ScheduleLogItemEntity object.</returns>
		public virtual IEntity Create()
		{
			return new ScheduleLogItemEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
