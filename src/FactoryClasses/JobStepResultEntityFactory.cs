using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce JobStepResultEntity instances.
	/// </summary>
	[Serializable]
	public class JobStepResultEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty JobStepResultEntity object.</summary>
		/// <returns>A new, empty JobStepResultEntity object.</returns>
		public virtual IEntity Create()
		{
			return new JobStepResultEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
