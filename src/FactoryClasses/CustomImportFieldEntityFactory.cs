using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CustomImportFieldEntity instances.
	/// </summary>
	[Serializable]
	public class CustomImportFieldEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CustomImportFieldEntity object.</summary>
		/// <returns>A new, empty CustomImportFieldEntity object.</returns>
		public virtual IEntity Create()
		{
			return new CustomImportFieldEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
