using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce CustomImportSettingEntity instances.
	/// </summary>
	[Serializable]
	public class CustomImportSettingEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty CustomImportSettingEntity object.</summary>
		/// <returns>A new, empty CustomImportSettingEntity object.</returns>
		public virtual IEntity Create()
		{
			return new CustomImportSettingEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
