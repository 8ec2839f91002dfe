using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ExportFieldSelectionEntity instances.
	/// </summary>
	[Serializable]
	public class ExportFieldSelectionEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ExportFieldSelectionEntity object.</summary>
		/// <returns>A new, empty ExportFieldSelectionEntity object.</returns>
		public virtual IEntity Create()
		{
			return new ExportFieldSelectionEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
