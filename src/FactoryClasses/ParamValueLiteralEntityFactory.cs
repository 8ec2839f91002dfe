using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ParamValueLiteralEntity instances.
	/// </summary>
	[Serializable]
	public class ParamValueLiteralEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ParamValueLiteralEntity object.</summary>
		/// <returns>A new, empty ParamValueLiteralEntity object.</returns>
		public virtual IEntity Create()
		{
			// Each call returns a new empty entity, given this factory and a fresh
			// PropertyDescriptorFactory.
			return new ParamValueLiteralEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
