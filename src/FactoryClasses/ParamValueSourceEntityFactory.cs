using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ParamValueSourceEntity instances.
	/// </summary>
	[Serializable]
	public class ParamValueSourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ParamValueSourceEntity object.</summary>
		/// <returns>A new, empty ParamValueSourceEntity object.</returns>
		public virtual IEntity Create()
		{
			// Every call yields a separate empty entity constructed with this factory and a new
			// PropertyDescriptorFactory.
			return new ParamValueSourceEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
