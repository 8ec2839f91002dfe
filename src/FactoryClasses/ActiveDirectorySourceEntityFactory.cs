using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce ActiveDirectorySourceEntity instances.
	/// </summary>
	[Serializable]
	public class ActiveDirectorySourceEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty ActiveDirectorySourceEntity object.</summary>
		/// <returns>A new, empty ActiveDirectorySourceEntity object.</returns>
		public virtual IEntity Create()
		{
			return new ActiveDirectorySourceEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
