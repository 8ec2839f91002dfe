using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CustomImportSourceEntity instances.
	/// </summary>
	[Serializable]
	public class CustomImportSourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CustomImportSourceEntity object.</summary>
		/// <returns>A new, empty CustomImportSourceEntity object.</returns>
		public virtual IEntity Create()
		{
			return new CustomImportSourceEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
