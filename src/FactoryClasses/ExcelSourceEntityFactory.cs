using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ExcelSourceEntity instances.
	/// </summary>
	[Serializable]
	public class ExcelSourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ExcelSourceEntity object.</summary>
		/// <returns>A new, empty ExcelSourceEntity object.</returns>
		public virtual IEntity Create()
		{
			// This factory and a new PropertyDescriptorFactory go into each entity; nothing is
			// cached between calls.
			return new ExcelSourceEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
