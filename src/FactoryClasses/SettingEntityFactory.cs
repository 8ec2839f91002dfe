using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce SettingEntity instances.
	/// </summary>
	[Serializable]
	public class SettingEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty SettingEntity object.</summary>
		/// <returns>A new, empty SettingEntity object.</returns>
		public virtual IEntity Create()
		{
			return new SettingEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
