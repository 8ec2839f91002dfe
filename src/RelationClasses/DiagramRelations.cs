///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Diagram. </summary>
	public class DiagramRelations
	{
		/// <summary>CTor</summary>
		public DiagramRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between DiagramEntity and FunctoidEntity over the 1:n relation they have, using the relation between the fields: Diagram.RowID - Functoid.DiagramID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation FunctoidEntityUsingDiagramID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The primary key Diagram.RowID is paired with the foreign key Functoid.DiagramID,
				// so one diagram can hold many functoids.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DiagramFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.FunctoidFieldIndex.DiagramID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DiagramEntity and SourceEntity over the 1:n relation they have, using the relation between the fields: Diagram.RowID - Source.DiagramID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation SourceEntityUsingDiagramID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// Source rows hang off a diagram through Source.DiagramID, and off a custom source
				// through Source.CustomSourceID.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DiagramFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.SourceFieldIndex.DiagramID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DiagramEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: Diagram.TaskID - Task.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Task.RowID comes first and the foreign key Diagram.TaskID
				// second. A diagram belongs to a task, while functoids and sources belong to the
				// diagram.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.DiagramFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
