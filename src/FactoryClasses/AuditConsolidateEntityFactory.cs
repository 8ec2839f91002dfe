using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce AuditConsolidateEntity instances.
	/// </summary>
	[Serializable]
	public class AuditConsolidateEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty AuditConsolidateEntity object.</summary>
		/// <returns>A new, empty AuditConsolidateEntity object.</returns>
		public virtual IEntity Create()
		{
			return new AuditConsolidateEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
