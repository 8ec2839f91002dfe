using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ExcelSheetEntity instances.
	/// </summary>
	[Serializable]
	public class ExcelSheetEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ExcelSheetEntity object.</summary>
		/// <returns>A new, empty ExcelSheetEntity object.</returns>
		public virtual IEntity Create()
		{
			// Every call builds a distinct empty entity, passing this factory and a fresh
			// PropertyDescriptorFactory.
			return new ExcelSheetEntity(new PropertyDescriptorFactory(), this);
		}
    }
}
