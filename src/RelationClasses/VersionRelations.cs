using System;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.RelationClasses
{
	/// <summary>
	/// Implements the relations factory for the entity: Version. </summary>
	public class VersionRelations
	{
		/// <summary>
		/// This entity has no relations, so the factory exposes no relation properties.
		/// </summary>
		public VersionRelations()
		{
		}
	}
}
