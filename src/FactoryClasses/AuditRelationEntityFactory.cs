using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce AuditRelationEntity instances.
	/// </summary>
	[Serializable]
	public class AuditRelationEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty AuditRelationEntity object.</summary>
		/// <returns>A new, empty AuditRelationEntity object.</returns>
		public virtual IEntity Create()
		{
			return new AuditRelationEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
