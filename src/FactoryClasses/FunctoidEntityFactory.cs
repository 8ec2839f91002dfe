using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce FunctoidEntity instances.
	/// </summary>
	[Serializable]
	public class FunctoidEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty FunctoidEntity object.</summary>
		/// <returns>A new, empty FunctoidEntity object.</returns>
		public virtual IEntity Create()
		{
			// The entity receives this factory and a new PropertyDescriptorFactory; a separate
			// instance is made every call.
			return new FunctoidEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
