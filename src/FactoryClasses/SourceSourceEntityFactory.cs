using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce SourceSourceEntity instances.
	/// </summary>
	[Serializable]
	public class SourceSourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty SourceSourceEntity object.</summary>
		/// <returns>A new, empty SourceSourceEntity object.</returns>
		public virtual IEntity Create()
		{
			// A new empty entity is created on every call, receiving this factory and a new
			// PropertyDescriptorFactory.
			return new SourceSourceEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
