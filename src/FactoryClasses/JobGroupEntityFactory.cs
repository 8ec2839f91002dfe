using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce JobGroupEntity instances.
	/// </summary>
	[Serializable]
	public class JobGroupEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty JobGroupEntity object.</summary>
		/// <returns>A new, empty JobGroupEntity object.</returns>
		public virtual IEntity Create()
		{
			return new JobGroupEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
