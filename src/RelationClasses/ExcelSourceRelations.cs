///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ExcelSource. </summary>
	public class ExcelSourceRelations
	{
		/// <summary>CTor</summary>
		public ExcelSourceRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between ExcelSourceEntity and ExcelSheetEntity over the 1:n relation they have, using the relation between the fields: ExcelSource.RowID - ExcelSheet.ExcelSourceID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ExcelSheetEntityUsingExcelSourceID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// The primary key ExcelSource.RowID is paired with the foreign key
				// ExcelSheet.ExcelSourceID, so one source can hold many sheets.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ExcelSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ExcelSheetFieldIndex.ExcelSourceID));
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ExcelSourceEntity and TaskEntity over the m:1 relation they have, using the relation between the fields: ExcelSource.TaskID - Task.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation TaskEntityUsingTaskID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key Task.RowID comes first and the foreign key ExcelSource.TaskID
				// second.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.TaskFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ExcelSourceFieldIndex.TaskID));
				return relation;
			}
		}
	}
}
