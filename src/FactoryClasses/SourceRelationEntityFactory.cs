using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce SourceRelationEntity instances.
	/// </summary>
	[Serializable]
	public class SourceRelationEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty SourceRelationEntity object.</summary>
		/// <returns>A new, empty SourceRelationEntity object.</returns>
		public virtual IEntity Create()
		{
			// The entity is given this factory and its own new PropertyDescriptorFactory; each
			// call returns a separate empty entity.
			return new SourceRelationEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
