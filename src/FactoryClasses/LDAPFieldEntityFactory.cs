using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce LDAPFieldEntity instances.
	/// </summary>
	[Serializable]
	public class LDAPFieldEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty LDAPFieldEntity object.</summary>
		/// <returns>A new, empty LDAPFieldEntity object.</returns>
		public virtual IEntity Create()
		{
			return new LDAPFieldEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
