using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce LDAPTaskEntity instances.
	/// </summary>
	[Serializable]
	public class LDAPTaskEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty LDAPTaskEntity object.</summary>
		/// <returns>A new, empty LDAPTaskEntity object.</returns>
		public virtual IEntity Create()
		{
			return new LDAPTaskEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
