using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce SourceItemEntity instances.
	/// </summary>
	[Serializable]
	public class SourceItemEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty SourceItemEntity object.</summary>
		/// <returns>A new, empty SourceItemEntity object.</returns>
		public virtual IEntity Create()
		{
			// The new entity is given this factory and a fresh PropertyDescriptorFactory; no
			// instance is shared between calls.
			return new SourceItemEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
