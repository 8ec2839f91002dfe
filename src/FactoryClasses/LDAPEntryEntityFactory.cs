using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce LDAPEntryEntity instances.
	/// </summary>
	[Serializable]
	public class LDAPEntryEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty LDAPEntryEntity object.</summary>
		/// <returns>A new, empty LDAPEntryEntity object.</returns>
		public virtual IEntity Create()
		{
			return new LDAPEntryEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
