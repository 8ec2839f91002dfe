using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: JobGroup. </summary>
	public class JobGroupRelations
	{
		/// <summary>CTor</summary>
		public JobGroupRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between JobGroupEntity and JobGroupEntity over the 1:n relation they have, using the relation between the fields: JobGroup.RowID - JobGroup.ParentGroupID</summary>
		public IEntityRelation JobGroupEntityUsingParentGroupID
		{
			get
			{
				// Both fields belong to JobGroup, so this is a self-join. A query that uses it
				// must alias one side to tell the parent apart from the child groups.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(JobGroupFieldIndex.RowID), EntityFieldFactory.Create(JobGroupFieldIndex.ParentGroupID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, for the relation between JobGroupEntity and JobGroupItemEntity over the 1:n relation they have, using the relation between the fields: JobGroup.RowID - JobGroupItem.GroupID</summary>
		public IEntityRelation JobGroupItemEntityUsingGroupID
		{
			get
			{
				// The key order matches JobGroupItemRelations.JobGroupEntityUsingGroupID, only
				// with the relation type reversed.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				((IEntityRelation)relation).AddEntityFieldPair(EntityFieldFactory.Create(JobGroupFieldIndex.RowID), EntityFieldFactory.Create(JobGroupItemFieldIndex.GroupID));
				return relation;
			}
		}
		#endregion
	}
}
