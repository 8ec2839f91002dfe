using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ConsolidationTaskEntity instances.
	/// </summary>
	[Serializable]
	public class ConsolidationTaskEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ConsolidationTaskEntity object.</summary>
		/// <returns>A new, empty ConsolidationTaskEntity object.</returns>
		public virtual IEntity Create()
		{
			return new ConsolidationTaskEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
