using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce TaskAuditOptionsEntity instances.
	/// </summary>
	[Serializable]
	public class TaskAuditOptionsEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty TaskAuditOptionsEntity object.</summary>
		/// <returns>A new, empty TaskAuditOptionsEntity object.</returns>
		public virtual IEntity Create()
		{
			return new TaskAuditOptionsEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
