using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce SettingGroupEntity instances.
	/// </summary>
	[Serializable]
	public class SettingGroupEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty SettingGroupEntity object.</summary>
		/// <returns>A new, empty SettingGroupEntity object.</returns>
		public virtual IEntity Create()
		{
			return new SettingGroupEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
