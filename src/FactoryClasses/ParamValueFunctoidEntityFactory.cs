using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ParamValueFunctoidEntity instances.
	/// </summary>
	[Serializable]
	public class ParamValueFunctoidEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ParamValueFunctoidEntity object.</summary>
		/// <returns>A new, empty ParamValueFunctoidEntity object.</returns>
		public virtual IEntity Create()
		{
			// A new PropertyDescriptorFactory is made per entity, and this factory is passed
			// along; no instance is reused.
			return new ParamValueFunctoidEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
