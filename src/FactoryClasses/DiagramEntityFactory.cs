using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce DiagramEntity instances.
	/// </summary>
	[Serializable]
	public class DiagramEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty DiagramEntity object.</summary>
		/// <returns>A new, empty DiagramEntity object.</returns>
		public virtual IEntity Create()
		{
			// Each call builds a new empty entity, handing it this factory and a fresh
			// PropertyDescriptorFactory.
			return new DiagramEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
