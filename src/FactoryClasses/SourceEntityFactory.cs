using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce SourceEntity instances.
	/// </summary>
	[Serializable]
	public class SourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty SourceEntity object.</summary>
		/// <returns>A new, empty SourceEntity object.</returns>
		public virtual IEntity Create()
		{
			// Each call returns a new empty entity built with this factory and its own
			// PropertyDescriptorFactory.
			return new SourceEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
