using System;
using LORBEFEN.EntityClasses;
using LORBEFEN;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory class to produce VersionEntity instances.
	/// </summary>
	[Serializable]
	public class VersionEntityFactory : IEntityFactory
	{
		/// <summary>Creates a new, empty VersionEntity object.</summary>
		/// <returns>A new, empty VersionEntity object.</returns>
		public virtual IEntity Create()
		{
			return new VersionEntity(new PropertyDescriptorFactory(), this);
		}
	}
}
