///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ExcelSheet. </summary>
	public class ExcelSheetRelations
	{
		/// <summary>CTor</summary>
		public ExcelSheetRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between ExcelSheetEntity and ExcelSourceEntity over the m:1 relation they have, using the relation between the fields: ExcelSheet.ExcelSourceID - ExcelSource.RowID</summary>
		public global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ExcelSourceEntityUsingExcelSourceID
		{
			get
			{
				global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new global::SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// The primary key ExcelSource.RowID comes first and the foreign key
				// ExcelSheet.ExcelSourceID second.
				relation.AddEntityFieldPair(LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ExcelSourceFieldIndex.RowID), LORBEFEN.FactoryClasses.EntityFieldFactory.Create(LORBEFEN.ExcelSheetFieldIndex.ExcelSourceID));
				return relation;
			}
		}
	}
}
