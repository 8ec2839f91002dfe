using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce JobGroupItemEntity instances.
	/// </summary>
	[Serializable]
	public class JobGroupItemEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty JobGroupItemEntity object.</summary>
		/// <returns>A new, empty JobGroupItemEntity object.</returns>
		public virtual IEntity Create()
		{
			return new JobGroupItemEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
