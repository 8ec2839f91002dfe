using System;
using System.Security.Cryptography;
using System.Text;
using LORBEFEN.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.Processing
{
	public static class EntityExtentions
	{
		/// <summary>
		/// A stable id of an entity for the statistics: the UID of a solution, for other entities a
		/// Guid derived from the entity name and its RowID; null for no entity.
		/// </summary>
		public static Guid? GetUID(this IEntity entity)
		{
			if (entity == null)
				return null;
			SolutionEntity solution = entity as SolutionEntity;
			if (solution != null)
				return solution.UID;
			object rowID = entity.GetType().GetProperty("RowID").GetValue(entity, null);
			using (MD5 md5 = MD5.Create())
				return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(entity.GetType().Name + ":" + rowID)));
		}
	}
}
