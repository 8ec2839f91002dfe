using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce AuditAttributeEntity instances.
	/// </summary>
	[Serializable]
	public class AuditAttributeEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty AuditAttributeEntity object.</summary>
		/// <returns>A new, empty AuditAttributeEntity object.</returns>
		public virtual IEntity Create()
		{
			return new AuditAttributeEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
