/*
 * Builds LLBLGen Pro IEntityField objects that describe the columns of the dbo tables behind this
 * program's entities, one Create overload per entity field-index enum. The C# compiler picks the
 * overload from the enum type, and the overload switches on the value to build one new
 * EntityField. Each field holds the property name, CLR type, a default value looked up by type,
 * schema, table and column name, nullability, a column type code, length, scale, precision, key
 * and identity settings, and the index itself. No state is kept between calls, and each call
 * allocates a new field. An index with no matching case returns null.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Factory to create new IEntityField objects
	/// </summary>
	public class EntityFieldFactory
	{
		/// <summary>
		/// The constructor is private and every member is a static Create overload, so the class is
		/// never instantiated. Callers reach it only through
		/// EntityFieldFactory.Create(someFieldIndex), and the enum type of the argument picks which
		/// table is described.
		/// </summary>
		private EntityFieldFactory()
		{}

		/// <summary> Creates a new IEntityField object to use for the TaskOutput entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(TaskOutputFieldIndex fieldIndex)
		{
			// The result starts as null so that an index with no case falls through to the default
			// branch and returns null instead of throwing. That happens, for example, with an int
			// cast to TaskOutputFieldIndex that matches none of the three listed members.
			IEntityField toReturn = null;
			// The switch matches on enum members, not on their numeric values, so reordering the
			// enum's members does not change which case runs. It does change the (int)fieldIndex
			// value stored in the field.
			switch(fieldIndex)
			{
				case TaskOutputFieldIndex.RowID:
					// RowID is the one key field here. The third argument is true only for key
					// fields in this class. The two true flags just before "SCOPE_IDENTITY()" mark
					// it as a database-generated identity. "SCOPE_IDENTITY()" is the SQL Server
					// function the library uses to read the new key back after an insert.
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "TaskOutput", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case TaskOutputFieldIndex.TaskID:
					// TaskID and OutputID use the same numeric arguments as RowID (8, 0, 0, 10),
					// which every Int32 field in this class passes. They have no key or identity
					// flags, so their values come from the program, not from the database. Both
					// are marked non-nullable by the false after the column name.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "TaskOutput", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case TaskOutputFieldIndex.OutputID:
					toReturn = new EntityField("OutputID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "TaskOutput", "OutputID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the freshly built field, or null for an unlisted index. Two calls with the
			// same index return two distinct EntityField objects, so one caller's changes to a
			// field cannot leak into another's.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the SourceRelation entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(SourceRelationFieldIndex fieldIndex)
		{
			// As in every overload here, null is the fallback for an index with no matching case
			// below.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case SourceRelationFieldIndex.RowID:
					// The key of dbo.SourceRelation follows the same identity pattern as every
					// other RowID in this class: primary key, database-generated, and read back
					// through "SCOPE_IDENTITY()".
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceRelation", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case SourceRelationFieldIndex.SourceSourceID:
					// SourceSourceID is nullable here, because the flag after the column name is
					// true. It is not the key of this table, since the third argument is false. In
					// the SourceSource overload, the field of the same name is that table's
					// identity key.
					toReturn = new EntityField("SourceSourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceRelation", "SourceSourceID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceRelationFieldIndex.Source1:
					// The first string is the name the code uses and the seventh is the column
					// used in SQL. Here they differ: property Source1 reads column SourceItem1,
					// and Source2 reads SourceItem2. Renaming either one does not rename the
					// other, so queries by property name still hit the SourceItem columns.
					toReturn = new EntityField("Source1", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceRelation", "SourceItem1", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceRelationFieldIndex.Source2:
					toReturn = new EntityField("Source2", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceRelation", "SourceItem2", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceRelationFieldIndex.Prio:
					// Prio is a non-nullable Int32 with no key role. Like Source1 and Source2, it
					// has to be supplied by the program on insert.
					toReturn = new EntityField("Prio", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceRelation", "Prio", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceRelationFieldIndex.Flags:
					// Flags is the only Byte field in this entity. It passes 20, 0, 0, 3, the set
					// that every Byte field in this class uses. It is nullable.
					toReturn = new EntityField("Flags", typeof(System.Byte), false, TypeDefaultValue.GetDefaultValue(typeof(System.Byte)), "dbo", "SourceRelation", "Flags", true, 20, 0, 0, 3, false, false, "", (int)fieldIndex);
					break;
				case SourceRelationFieldIndex.Operator:
					// Operator is an Int32 marked nullable, unlike Prio above. Code reading it has
					// to allow for a null column value.
					toReturn = new EntityField("Operator", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceRelation", "Operator", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the new SourceRelation field, or null if fieldIndex matched none of the
			// seven cases.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Diagram entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(DiagramFieldIndex fieldIndex)
		{
			// Null stays the result for any Diagram index not handled below.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case DiagramFieldIndex.RowID:
					// The Diagram key is an identity like the others.
					// Create(DiagramFieldIndex.RowID) returns a field named "RowID" over
					// dbo.Diagram.RowID, marked primary key and database-generated.
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Diagram", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case DiagramFieldIndex.TaskID:
					// TaskID is nullable in dbo.Diagram, while the TaskID fields of TaskOutput,
					// Output and ExcelSource are not. Do not assume a TaskID field is always
					// non-null.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Diagram", "TaskID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case DiagramFieldIndex.DistinctInputInd:
					// Boolean fields pass 2, 0, 0, 1 throughout this class. DistinctInputInd and
					// DistinctOutputInd are nullable, but CorrectTZInd further down is not.
					toReturn = new EntityField("DistinctInputInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "Diagram", "DistinctInputInd", true, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case DiagramFieldIndex.DistinctOutputInd:
					toReturn = new EntityField("DistinctOutputInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "Diagram", "DistinctOutputInd", true, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case DiagramFieldIndex.Filter:
					// Filter is a nullable string with 3000 in the length slot. String fields put
					// their length in the tenth argument and pass 0 for both scale and precision.
					toReturn = new EntityField("Filter", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Diagram", "Filter", true, 12, 3000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case DiagramFieldIndex.ScrollX:
					// ScrollX and ScrollY are non-nullable Int32 fields. The same pair, with the
					// same settings, appears in the Solution overload.
					toReturn = new EntityField("ScrollX", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Diagram", "ScrollX", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case DiagramFieldIndex.ScrollY:
					toReturn = new EntityField("ScrollY", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Diagram", "ScrollY", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case DiagramFieldIndex.CorrectTZInd:
					// CorrectTZInd is the only non-nullable Boolean in Diagram, so an insert needs
					// a value for it.
					toReturn = new EntityField("CorrectTZInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "Diagram", "CorrectTZInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Diagram field built above, or null for an unknown index.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Task entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(TaskFieldIndex fieldIndex)
		{
			// Null is returned for any Task index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case TaskFieldIndex.RowID:
					// Identity key of dbo.Task, built with the same arguments as every other RowID
					// key apart from the table name "Task".
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Task", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case TaskFieldIndex.SolutionID:
					toReturn = new EntityField("SolutionID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Task", "SolutionID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case TaskFieldIndex.ClassName:
					// ClassName is non-nullable with length 50. The ClassName field of Functoid
					// allows 100. Name below is non-nullable with length 100, and Description is
					// nullable with length 1000.
					toReturn = new EntityField("ClassName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Task", "ClassName", false, 12, 50, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case TaskFieldIndex.Name:
					// Worked example: Create(TaskFieldIndex.Name) yields a String field named
					// "Name" over dbo.Task.Name. It is not nullable, has length 100, and carries
					// (int)TaskFieldIndex.Name as its index.
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Task", "Name", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case TaskFieldIndex.DataSourceID:
					// DataSourceID is the only nullable Int32 in Task. Every other integer here,
					// including the layout values Left, Top, Width and Height, is marked
					// non-nullable.
					toReturn = new EntityField("DataSourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Task", "DataSourceID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case TaskFieldIndex.Left:
					// Left, Top, Width and Height share one shape: non-nullable Int32 with 8, 0,
					// 0, 10. Source and Functoid repeat the same four fields.
					toReturn = new EntityField("Left", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Task", "Left", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case TaskFieldIndex.Top:
					toReturn = new EntityField("Top", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Task", "Top", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case TaskFieldIndex.Width:
					toReturn = new EntityField("Width", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Task", "Width", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case TaskFieldIndex.Height:
					toReturn = new EntityField("Height", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Task", "Height", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case TaskFieldIndex.Description:
					toReturn = new EntityField("Description", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Task", "Description", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Task field, or null if no case matched.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Output entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(OutputFieldIndex fieldIndex)
		{
			// Null is the result when fieldIndex is not one of the four Output members below.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case OutputFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Output", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case OutputFieldIndex.TaskID:
					// Output's TaskID is non-nullable, so every Output row carries a task value.
					// Name is non-nullable with length 100, and Description is nullable with
					// length 1000, the same as in Task.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Output", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case OutputFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Output", "Name", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case OutputFieldIndex.Description:
					toReturn = new EntityField("Description", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Output", "Description", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the new Output field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Solution entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(SolutionFieldIndex fieldIndex)
		{
			// Null is kept for any Solution index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case SolutionFieldIndex.RowID:
					// Identity key of dbo.Solution, with the usual primary-key, identity and
					// "SCOPE_IDENTITY()" arguments.
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Solution", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case SolutionFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Solution", "Name", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SolutionFieldIndex.Description:
					toReturn = new EntityField("Description", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Solution", "Description", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SolutionFieldIndex.Password:
					// Password is a nullable string that passes 22 as its column type code, where
					// most string fields in this class pass 12. Its length argument is 2147483647,
					// which is Int32.MaxValue.
					toReturn = new EntityField("Password", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Solution", "Password", true, 22, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SolutionFieldIndex.UID:
					// UID is the only Guid field in this class. It passes 14 with length, scale
					// and precision all 0, and it is nullable.
					toReturn = new EntityField("UID", typeof(System.Guid), false, TypeDefaultValue.GetDefaultValue(typeof(System.Guid)), "dbo", "Solution", "UID", true, 14, 0, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SolutionFieldIndex.StartupTaskID:
					// StartupTaskID is a nullable Int32, so a Solution row may have no value in
					// that column.
					toReturn = new EntityField("StartupTaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Solution", "StartupTaskID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SolutionFieldIndex.ScrollX:
					toReturn = new EntityField("ScrollX", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Solution", "ScrollX", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SolutionFieldIndex.ScrollY:
					toReturn = new EntityField("ScrollY", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Solution", "ScrollY", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SolutionFieldIndex.SystemInd:
					// SystemInd is a non-nullable Boolean, so inserts must set it.
					toReturn = new EntityField("SystemInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "Solution", "SystemInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Solution field, or null for an unmatched index.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Source entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(SourceFieldIndex fieldIndex)
		{
			// Null stays the result for any Source index not matched below.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case SourceFieldIndex.RowID:
					// Identity key of dbo.Source. The fourteen other Source fields are plain
					// columns without key flags.
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Source", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case SourceFieldIndex.DiagramID:
					// DiagramID is a non-nullable Int32 here. It has no key or foreign-key marking
					// in this call, so any link to Diagram is not expressed by this factory.
					toReturn = new EntityField("DiagramID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Source", "DiagramID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.ClassName:
					toReturn = new EntityField("ClassName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Source", "ClassName", false, 12, 50, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Name:
					// Name is nullable with length 500 in Source. The Name fields of Task, Output
					// and SourceItem are non-nullable with length 100.
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Source", "Name", true, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Left:
					toReturn = new EntityField("Left", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Source", "Left", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Top:
					toReturn = new EntityField("Top", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Source", "Top", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Width:
					toReturn = new EntityField("Width", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Source", "Width", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Height:
					toReturn = new EntityField("Height", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Source", "Height", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Filter:
					toReturn = new EntityField("Filter", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Source", "Filter", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Description:
					// Description is non-nullable in Source, while the Description fields of Task,
					// Output, Solution and Functoid are nullable. Inserts into dbo.Source need a
					// value for it.
					toReturn = new EntityField("Description", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Source", "Description", false, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Alias:
					// Alias is a nullable string of length 100. UnionSource's Alias is
					// non-nullable with length 500.
					toReturn = new EntityField("Alias", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Source", "Alias", true, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.FilterType:
					// FilterType is a non-nullable Byte with the 20, 0, 0, 3 set used by every
					// Byte field.
					toReturn = new EntityField("FilterType", typeof(System.Byte), false, TypeDefaultValue.GetDefaultValue(typeof(System.Byte)), "dbo", "Source", "FilterType", false, 20, 0, 0, 3, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.CustomSourceID:
					// CustomSourceID is a nullable Int32. In AttributesCustomSource, the field of
					// the same name is non-nullable.
					toReturn = new EntityField("CustomSourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Source", "CustomSourceID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Origin:
					// Origin (length 300) and Owner (length 50) are both nullable strings.
					toReturn = new EntityField("Origin", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Source", "Origin", true, 12, 300, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceFieldIndex.Owner:
					toReturn = new EntityField("Owner", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Source", "Owner", true, 12, 50, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Source field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the SourceItem entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(SourceItemFieldIndex fieldIndex)
		{
			// Null remains the result for any SourceItem index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case SourceItemFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceItem", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case SourceItemFieldIndex.SourceID:
					// SourceID is a non-nullable Int32. Name and DataType are non-nullable strings
					// of length 100, and Caption is non-nullable with length 200.
					toReturn = new EntityField("SourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceItem", "SourceID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceItemFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "SourceItem", "Name", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceItemFieldIndex.DataType:
					// DataType is a String here, while CustomImportField.DataType is an Int32 and
					// Setting.DataType is a Byte. The same property name carries three different
					// CLR types across entities.
					toReturn = new EntityField("DataType", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "SourceItem", "DataType", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceItemFieldIndex.Caption:
					toReturn = new EntityField("Caption", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "SourceItem", "Caption", false, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SourceItemFieldIndex.Ordinal:
					// Ordinal is a non-nullable Int32, and IsSelected below is a non-nullable
					// Boolean, so both need values on insert.
					toReturn = new EntityField("Ordinal", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceItem", "Ordinal", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceItemFieldIndex.IsSelected:
					toReturn = new EntityField("IsSelected", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "SourceItem", "IsSelected", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case SourceItemFieldIndex.Origin:
					// Origin is the only nullable field of SourceItem, a string of length 300 like
					// Source.Origin.
					toReturn = new EntityField("Origin", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "SourceItem", "Origin", true, 12, 300, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the SourceItem field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the SourceSource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(SourceSourceFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched SourceSource indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case SourceSourceFieldIndex.SourceSourceID:
					// SourceSource is the only entity in this class whose identity key is not
					// called RowID. SourceSourceID takes the primary-key flag, the identity flags
					// and "SCOPE_IDENTITY()" instead.
					toReturn = new EntityField("SourceSourceID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceSource", "SourceSourceID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case SourceSourceFieldIndex.Source1ID:
					// Source1ID and Source2ID are both non-nullable Int32 fields, so each row
					// names two values that the program supplies.
					toReturn = new EntityField("Source1ID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceSource", "Source1ID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceSourceFieldIndex.Source2ID:
					toReturn = new EntityField("Source2ID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceSource", "Source2ID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceSourceFieldIndex.RelationType:
					// RelationType is a nullable Int32, while PrioJoinInd below is a non-nullable
					// Boolean.
					toReturn = new EntityField("RelationType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SourceSource", "RelationType", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case SourceSourceFieldIndex.PrioJoinInd:
					toReturn = new EntityField("PrioJoinInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "SourceSource", "PrioJoinInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the SourceSource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the DataSource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(DataSourceFieldIndex fieldIndex)
		{
			// Null is returned if the DataSource index has no case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case DataSourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "DataSource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case DataSourceFieldIndex.ContextID:
					// ContextID and DataSourceType are non-nullable Int32 fields. Name is a
					// non-nullable string of length 200.
					toReturn = new EntityField("ContextID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "DataSource", "ContextID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case DataSourceFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "DataSource", "Name", false, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case DataSourceFieldIndex.DataSourceType:
					toReturn = new EntityField("DataSourceType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "DataSource", "DataSourceType", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case DataSourceFieldIndex.Encrypted:
					// Encrypted is a non-nullable Boolean stored beside ConnectionString, which
					// this factory describes only as a column.
					toReturn = new EntityField("Encrypted", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "DataSource", "Encrypted", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case DataSourceFieldIndex.ConnectionString:
					// ConnectionString and Options pass Int32.MaxValue (2147483647) as length and
					// are nullable. That value is used throughout this class for the long text
					// columns.
					toReturn = new EntityField("ConnectionString", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "DataSource", "ConnectionString", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case DataSourceFieldIndex.Options:
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "DataSource", "Options", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the DataSource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ParamValueSource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ParamValueSourceFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched ParamValueSource indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ParamValueSourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueSource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ParamValueSourceFieldIndex.FunctoidID:
					// FunctoidID and ParamCode open the column list of all four ParamValue*
					// entities: ParamValueSource, ParamValueSourceItem, ParamValueFunctoid and
					// ParamValueLiteral. Each is a non-nullable Int32.
					toReturn = new EntityField("FunctoidID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueSource", "FunctoidID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueSourceFieldIndex.ParamCode:
					toReturn = new EntityField("ParamCode", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueSource", "ParamCode", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueSourceFieldIndex.SourceID:
					// SourceID is the one column that sets this entity apart from the other
					// ParamValue* entities. It is non-nullable like every field here.
					toReturn = new EntityField("SourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueSource", "SourceID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ParamValueSource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ParamValueSourceItem entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ParamValueSourceItemFieldIndex fieldIndex)
		{
			// Null remains the result for any ParamValueSourceItem index not listed.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ParamValueSourceItemFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueSourceItem", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ParamValueSourceItemFieldIndex.FunctoidID:
					toReturn = new EntityField("FunctoidID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueSourceItem", "FunctoidID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueSourceItemFieldIndex.ParamCode:
					toReturn = new EntityField("ParamCode", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueSourceItem", "ParamCode", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueSourceItemFieldIndex.SourceItemID:
					// SourceItemID takes the place that SourceID has in ParamValueSource. All four
					// fields of this entity are non-nullable.
					toReturn = new EntityField("SourceItemID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueSourceItem", "SourceItemID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ParamValueSourceItem field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ParamValueFunctoid entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ParamValueFunctoidFieldIndex fieldIndex)
		{
			// Null is kept when the ParamValueFunctoid index matches no case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ParamValueFunctoidFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueFunctoid", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ParamValueFunctoidFieldIndex.FunctoidID:
					toReturn = new EntityField("FunctoidID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueFunctoid", "FunctoidID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueFunctoidFieldIndex.ParamCode:
					toReturn = new EntityField("ParamCode", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueFunctoid", "ParamCode", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueFunctoidFieldIndex.ValueFunctoidID:
					// ValueFunctoidID and ValueParamCode are a second FunctoidID/ParamCode pair in
					// the same row. All five columns are non-nullable Int32 fields.
					toReturn = new EntityField("ValueFunctoidID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueFunctoid", "ValueFunctoidID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueFunctoidFieldIndex.ValueParamCode:
					toReturn = new EntityField("ValueParamCode", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueFunctoid", "ValueParamCode", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ParamValueFunctoid field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ParamValueLiteral entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ParamValueLiteralFieldIndex fieldIndex)
		{
			// Null is returned for an unlisted ParamValueLiteral index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ParamValueLiteralFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueLiteral", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ParamValueLiteralFieldIndex.FunctoidID:
					toReturn = new EntityField("FunctoidID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueLiteral", "FunctoidID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueLiteralFieldIndex.ParamCode:
					toReturn = new EntityField("ParamCode", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ParamValueLiteral", "ParamCode", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ParamValueLiteralFieldIndex.Literal:
					// Literal is the only string among the ParamValue* entities. It is nullable,
					// with Int32.MaxValue as its length.
					toReturn = new EntityField("Literal", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ParamValueLiteral", "Literal", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ParamValueLiteral field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Functoid entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(FunctoidFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched Functoid indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case FunctoidFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Functoid", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.DiagramID:
					// DiagramID is a non-nullable Int32, as in Source. The positional fields Left,
					// Top, Width and Height follow the same pattern as in Task and Source.
					toReturn = new EntityField("DiagramID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Functoid", "DiagramID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.ClassName:
					// ClassName has length 100 and Name has length 200 in Functoid, both
					// non-nullable. The ClassName fields of Task and Source allow only 50.
					toReturn = new EntityField("ClassName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Functoid", "ClassName", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Functoid", "Name", false, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.Left:
					toReturn = new EntityField("Left", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Functoid", "Left", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.Top:
					toReturn = new EntityField("Top", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Functoid", "Top", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.Width:
					toReturn = new EntityField("Width", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Functoid", "Width", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.Height:
					toReturn = new EntityField("Height", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Functoid", "Height", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.Description:
					toReturn = new EntityField("Description", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Functoid", "Description", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case FunctoidFieldIndex.Include:
					// Include is a non-nullable Boolean. CustomImportField has a field with the
					// same name and settings.
					toReturn = new EntityField("Include", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "Functoid", "Include", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Functoid field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ExcelSheet entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ExcelSheetFieldIndex fieldIndex)
		{
			// Null stays the result for any ExcelSheet index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ExcelSheetFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ExcelSheet", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ExcelSheetFieldIndex.ExcelSourceID:
					toReturn = new EntityField("ExcelSourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ExcelSheet", "ExcelSourceID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ExcelSheetFieldIndex.SheetName:
					// SheetName is a nullable string of length 1000. Headers is a nullable
					// Boolean, and TableName a nullable string of length 300. Only RowID and
					// ExcelSourceID are required.
					toReturn = new EntityField("SheetName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ExcelSheet", "SheetName", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ExcelSheetFieldIndex.Headers:
					toReturn = new EntityField("Headers", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "ExcelSheet", "Headers", true, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case ExcelSheetFieldIndex.TableName:
					toReturn = new EntityField("TableName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ExcelSheet", "TableName", true, 12, 300, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ExcelSheet field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ExcelSource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ExcelSourceFieldIndex fieldIndex)
		{
			// Null is the result for an unmatched ExcelSource index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ExcelSourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ExcelSource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ExcelSourceFieldIndex.TaskID:
					// TaskID is a non-nullable Int32. FileName below is a nullable string of
					// length 300.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ExcelSource", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ExcelSourceFieldIndex.FileName:
					toReturn = new EntityField("FileName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ExcelSource", "FileName", true, 12, 300, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ExcelSource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the CategoryGroup entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CategoryGroupFieldIndex fieldIndex)
		{
			// Null is returned for any CategoryGroup index not listed.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CategoryGroupFieldIndex.RowID:
					// The entity is CategoryGroup, but the table passed is "CategoryTypeGroup".
					// SQL built from these fields targets dbo.CategoryTypeGroup, whatever the
					// entity is called in code.
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CategoryTypeGroup", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CategoryGroupFieldIndex.Caption:
					// Caption is the only other column, a non-nullable string of length 100.
					toReturn = new EntityField("Caption", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CategoryTypeGroup", "Caption", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the CategoryGroup field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Category entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CategoryFieldIndex fieldIndex)
		{
			// Null remains the result for an unmatched Category index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CategoryFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Category", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CategoryFieldIndex.GroupID:
					// Property GroupID is mapped to column "TaskID" in dbo.Category. Filters or
					// sorts on GroupID therefore read and write the TaskID column.
					toReturn = new EntityField("GroupID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Category", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CategoryFieldIndex.TableNr:
					toReturn = new EntityField("TableNr", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Category", "TableNr", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CategoryFieldIndex.SourceNm:
					// SourceNm and SourceColumnNm are nullable strings of length 250. GID is
					// nullable with length 40, and Options is nullable with Int32.MaxValue length.
					toReturn = new EntityField("SourceNm", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Category", "SourceNm", true, 12, 250, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CategoryFieldIndex.SourceColumnNm:
					toReturn = new EntityField("SourceColumnNm", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Category", "SourceColumnNm", true, 12, 250, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CategoryFieldIndex.GID:
					toReturn = new EntityField("GID", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Category", "GID", true, 12, 40, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CategoryFieldIndex.Options:
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Category", "Options", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Category field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the CategoryType entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CategoryTypeFieldIndex fieldIndex)
		{
			// Null is the fallback for any CategoryType index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CategoryTypeFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CategoryType", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CategoryTypeFieldIndex.GroupID:
					// GroupID and IconIndex are non-nullable Int32 fields. Unlike in Category,
					// GroupID here is mapped to a column that is also named GroupID.
					toReturn = new EntityField("GroupID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CategoryType", "GroupID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CategoryTypeFieldIndex.IconIndex:
					toReturn = new EntityField("IconIndex", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CategoryType", "IconIndex", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CategoryTypeFieldIndex.Caption:
					// Caption is a non-nullable string of length 1000, longer than the 100 allowed
					// for Caption in CategoryGroup.
					toReturn = new EntityField("Caption", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CategoryType", "Caption", false, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the CategoryType field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the CustomSource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CustomSourceFieldIndex fieldIndex)
		{
			// Null is kept for an unmatched CustomSource index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CustomSourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomSource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.OrderNr:
					// OrderNr is a String that passes 10 as its column type code, with length 10,
					// where most strings pass 12. Every CustomSource field except RowID is
					// nullable.
					toReturn = new EntityField("OrderNr", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "OrderNr", true, 10, 10, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "Name", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.TableNm:
					toReturn = new EntityField("TableNm", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "TableNm", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.PrimaryKey:
					// PrimaryKey is only a nullable string column of length 200 here. It plays no
					// part in the key flags, which mark RowID alone.
					toReturn = new EntityField("PrimaryKey", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "PrimaryKey", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.IncrementalFields:
					toReturn = new EntityField("IncrementalFields", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "IncrementalFields", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.LinkMasterSource:
					toReturn = new EntityField("LinkMasterSource", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "LinkMasterSource", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.LinkFromFields:
					toReturn = new EntityField("LinkFromFields", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "LinkFromFields", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.LinkToFields:
					toReturn = new EntityField("LinkToFields", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "LinkToFields", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.InputFilter:
					toReturn = new EntityField("InputFilter", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomSource", "InputFilter", true, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomSourceFieldIndex.ConnectionID:
					// ConnectionID is the only Int32 besides RowID in CustomSource, and it is
					// nullable.
					toReturn = new EntityField("ConnectionID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomSource", "ConnectionID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the CustomSource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the AttributesCustomSource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(AttributesCustomSourceFieldIndex fieldIndex)
		{
			// Null is the result when the AttributesCustomSource index has no case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case AttributesCustomSourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AttributesCustomSource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case AttributesCustomSourceFieldIndex.TaskID:
					// TaskID and CustomSourceID are both non-nullable Int32 fields, so every row
					// holds both values.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AttributesCustomSource", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case AttributesCustomSourceFieldIndex.CustomSourceID:
					toReturn = new EntityField("CustomSourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AttributesCustomSource", "CustomSourceID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the AttributesCustomSource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the AttributeLoadList entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(AttributeLoadListFieldIndex fieldIndex)
		{
			// Null is returned for an unmatched AttributeLoadList index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case AttributeLoadListFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AttributeLoadList", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case AttributeLoadListFieldIndex.GroupID:
					toReturn = new EntityField("GroupID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AttributeLoadList", "GroupID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case AttributeLoadListFieldIndex.TableName:
					// TableName is a non-nullable string of length 500. GroupID and LoadType
					// around it are non-nullable Int32 fields.
					toReturn = new EntityField("TableName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AttributeLoadList", "TableName", false, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AttributeLoadListFieldIndex.LoadType:
					toReturn = new EntityField("LoadType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AttributeLoadList", "LoadType", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the AttributeLoadList field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ScheduleStep entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ScheduleStepFieldIndex fieldIndex)
		{
			// Null is the fallback for any ScheduleStep index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ScheduleStepFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleStep", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.JobID:
					// In ScheduleStep, JobID, StepNr, TaskID, CustomActionID, ErrorHandlingType
					// and ErrorHandlingID are all nullable Int32 fields. Only EnabledInd and
					// NoErrorInd, besides the key, are required.
					toReturn = new EntityField("JobID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleStep", "JobID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleStep", "Name", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.StepNr:
					toReturn = new EntityField("StepNr", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleStep", "StepNr", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.TaskID:
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleStep", "TaskID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.Options:
					// Options is a nullable string with a fixed length of 4000, not the
					// Int32.MaxValue used for Options in DataSource, Category and other entities.
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleStep", "Options", true, 12, 4000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.CustomActionID:
					toReturn = new EntityField("CustomActionID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleStep", "CustomActionID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.EnabledInd:
					// EnabledInd and NoErrorInd are non-nullable Booleans, so a step row always
					// stores both.
					toReturn = new EntityField("EnabledInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "ScheduleStep", "EnabledInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.ErrorHandlingType:
					toReturn = new EntityField("ErrorHandlingType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleStep", "ErrorHandlingType", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.ErrorHandlingID:
					toReturn = new EntityField("ErrorHandlingID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleStep", "ErrorHandlingID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleStepFieldIndex.NoErrorInd:
					toReturn = new EntityField("NoErrorInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "ScheduleStep", "NoErrorInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ScheduleStep field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ScheduleJob entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ScheduleJobFieldIndex fieldIndex)
		{
			// Null remains the result for an unmatched ScheduleJob index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ScheduleJobFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleJob", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ScheduleJobFieldIndex.JobSysName:
					// JobSysName and JobName are non-nullable strings of length 50 each.
					toReturn = new EntityField("JobSysName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleJob", "JobSysName", false, 12, 50, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ScheduleJobFieldIndex.JobName:
					toReturn = new EntityField("JobName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleJob", "JobName", false, 12, 50, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ScheduleJobFieldIndex.Computer:
					// Computer, like CustomSource.OrderNr, passes 10 as its type code with length
					// 10. It is nullable.
					toReturn = new EntityField("Computer", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleJob", "Computer", true, 10, 10, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ScheduleJobFieldIndex.Options:
					// Options has length 2000 here, half of ScheduleStep's 4000.
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleJob", "Options", true, 12, 2000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ScheduleJob field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ScheduleLog entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ScheduleLogFieldIndex fieldIndex)
		{
			// Null is returned for any ScheduleLog index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ScheduleLogFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLog", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ScheduleLogFieldIndex.Start:
					// DateTime fields pass 4, 0, 3, 23, the same set for every DateTime in this
					// class. Start is non-nullable, and Stop below is nullable, so a log row may
					// have no stop time in its column.
					toReturn = new EntityField("Start", typeof(System.DateTime), false, TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), "dbo", "ScheduleLog", "Start", false, 4, 0, 3, 23, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogFieldIndex.Stop:
					toReturn = new EntityField("Stop", typeof(System.DateTime), false, TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), "dbo", "ScheduleLog", "Stop", true, 4, 0, 3, 23, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogFieldIndex.JobID:
					toReturn = new EntityField("JobID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLog", "JobID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogFieldIndex.JobName:
					toReturn = new EntityField("JobName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleLog", "JobName", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogFieldIndex.ProcessID:
					// ProcessID and ReturnCode are nullable Int32 fields. JobID above is
					// non-nullable.
					toReturn = new EntityField("ProcessID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLog", "ProcessID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogFieldIndex.ReturnCode:
					toReturn = new EntityField("ReturnCode", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLog", "ReturnCode", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ScheduleLog field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ScheduleLogItem entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ScheduleLogItemFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched ScheduleLogItem indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ScheduleLogItemFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLogItem", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ScheduleLogItemFieldIndex.LogID:
					// LogID, StepID and ResultCode are nullable Int32 fields, while MessageType is
					// not.
					toReturn = new EntityField("LogID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLogItem", "LogID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogItemFieldIndex.StepID:
					toReturn = new EntityField("StepID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLogItem", "StepID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogItemFieldIndex.StepName:
					toReturn = new EntityField("StepName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleLogItem", "StepName", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogItemFieldIndex.LogDate:
					// LogDate is a non-nullable DateTime with the usual 4, 0, 3, 23 arguments.
					toReturn = new EntityField("LogDate", typeof(System.DateTime), false, TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), "dbo", "ScheduleLogItem", "LogDate", false, 4, 0, 3, 23, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogItemFieldIndex.MessageType:
					toReturn = new EntityField("MessageType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLogItem", "MessageType", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogItemFieldIndex.Message:
					// Message is non-nullable with Int32.MaxValue length. Most
					// Int32.MaxValue-length strings in this class are nullable, but this one and
					// QuerySource.Query are required.
					toReturn = new EntityField("Message", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ScheduleLogItem", "Message", false, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ScheduleLogItemFieldIndex.ResultCode:
					toReturn = new EntityField("ResultCode", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ScheduleLogItem", "ResultCode", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ScheduleLogItem field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the CategoryNode entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CategoryNodeFieldIndex fieldIndex)
		{
			// Null stays the result for any CategoryNode index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CategoryNodeFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CategoryNode", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CategoryNodeFieldIndex.CategoryID:
					toReturn = new EntityField("CategoryID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CategoryNode", "CategoryID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CategoryNodeFieldIndex.ParentID:
					// ParentID is a nullable Int32, so a node row may have no parent value.
					// CategoryID and IconIndex are non-nullable.
					toReturn = new EntityField("ParentID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CategoryNode", "ParentID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CategoryNodeFieldIndex.Caption:
					// Caption is a non-nullable string of length 300.
					toReturn = new EntityField("Caption", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CategoryNode", "Caption", false, 12, 300, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CategoryNodeFieldIndex.IconIndex:
					toReturn = new EntityField("IconIndex", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CategoryNode", "IconIndex", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the CategoryNode field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Setting entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(SettingFieldIndex fieldIndex)
		{
			// Null is returned for an unmatched Setting index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case SettingFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Setting", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case SettingFieldIndex.Name:
					// Name is a non-nullable string of length 128. Description is nullable with
					// length 256, Value is nullable with Int32.MaxValue length, and Key is
					// nullable with length 250.
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Setting", "Name", false, 12, 128, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SettingFieldIndex.Description:
					toReturn = new EntityField("Description", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Setting", "Description", true, 12, 256, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SettingFieldIndex.Value:
					toReturn = new EntityField("Value", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Setting", "Value", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SettingFieldIndex.Key:
					toReturn = new EntityField("Key", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Setting", "Key", true, 12, 250, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SettingFieldIndex.DataType:
					// DataType is a nullable Byte with the 20, 0, 0, 3 arguments. It is a
					// different CLR type from the DataType fields in SourceItem and
					// CustomImportField.
					toReturn = new EntityField("DataType", typeof(System.Byte), false, TypeDefaultValue.GetDefaultValue(typeof(System.Byte)), "dbo", "Setting", "DataType", true, 20, 0, 0, 3, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Setting field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the SettingGroup entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(SettingGroupFieldIndex fieldIndex)
		{
			// Null is kept when no SettingGroup case matches.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case SettingGroupFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "SettingGroup", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case SettingGroupFieldIndex.Name:
					// Name and Description use the same lengths as in Setting, 128 and 256. Prefix
					// is a nullable string of length 200.
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "SettingGroup", "Name", false, 12, 128, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SettingGroupFieldIndex.Description:
					toReturn = new EntityField("Description", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "SettingGroup", "Description", true, 12, 256, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case SettingGroupFieldIndex.Prefix:
					toReturn = new EntityField("Prefix", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "SettingGroup", "Prefix", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the SettingGroup field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ActiveDirectorySource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ActiveDirectorySourceFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched ActiveDirectorySource indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ActiveDirectorySourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ActiveDirectorySource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.TaskID:
					// Every ActiveDirectorySource field except RowID is nullable, including
					// TaskID, which is non-nullable in most other entities.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ActiveDirectorySource", "TaskID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.Host:
					// Host and DistinguishedName are strings of length 2000. UserName and Password
					// use 255, and Port, MaxResult and PageSize are nullable Int32 fields.
					toReturn = new EntityField("Host", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ActiveDirectorySource", "Host", true, 12, 2000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.Port:
					toReturn = new EntityField("Port", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ActiveDirectorySource", "Port", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.UserName:
					toReturn = new EntityField("UserName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ActiveDirectorySource", "UserName", true, 12, 255, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.Password:
					toReturn = new EntityField("Password", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ActiveDirectorySource", "Password", true, 12, 255, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.DistinguishedName:
					toReturn = new EntityField("DistinguishedName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ActiveDirectorySource", "DistinguishedName", true, 12, 2000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.MaxResult:
					toReturn = new EntityField("MaxResult", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ActiveDirectorySource", "MaxResult", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.Filter:
					toReturn = new EntityField("Filter", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ActiveDirectorySource", "Filter", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.PageSize:
					toReturn = new EntityField("PageSize", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ActiveDirectorySource", "PageSize", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.SearchScope:
					// SearchScope is a nullable Byte, with the same settings as
					// LDAPTask.SearchScope.
					toReturn = new EntityField("SearchScope", typeof(System.Byte), false, TypeDefaultValue.GetDefaultValue(typeof(System.Byte)), "dbo", "ActiveDirectorySource", "SearchScope", true, 20, 0, 0, 3, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.CustomLDAP:
					// CustomLDAP and SelectFields, like Filter above, take Int32.MaxValue as their
					// length.
					toReturn = new EntityField("CustomLDAP", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ActiveDirectorySource", "CustomLDAP", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case ActiveDirectorySourceFieldIndex.SelectFields:
					toReturn = new EntityField("SelectFields", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ActiveDirectorySource", "SelectFields", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ActiveDirectorySource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the CustomImportSetting entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CustomImportSettingFieldIndex fieldIndex)
		{
			// Null is returned for an unmatched CustomImportSetting index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CustomImportSettingFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportSetting", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CustomImportSettingFieldIndex.CustomImportID:
					toReturn = new EntityField("CustomImportID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportSetting", "CustomImportID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CustomImportSettingFieldIndex.SettingName:
					// SettingName is a non-nullable string of length 100. SettingValue is nullable
					// with length 3000, and CustomImportID is a non-nullable Int32.
					toReturn = new EntityField("SettingName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomImportSetting", "SettingName", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomImportSettingFieldIndex.SettingValue:
					toReturn = new EntityField("SettingValue", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomImportSetting", "SettingValue", true, 12, 3000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the CustomImportSetting field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the CustomImportField entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CustomImportFieldFieldIndex fieldIndex)
		{
			// Null is the fallback for any CustomImportField index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CustomImportFieldFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportField", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CustomImportFieldFieldIndex.CustomImportID:
					toReturn = new EntityField("CustomImportID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportField", "CustomImportID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CustomImportFieldFieldIndex.Include:
					// Include, Ordinal, DataType and CustomImportID are required. Name (500),
					// Options (Int32.MaxValue) and Origin (500) are nullable strings.
					toReturn = new EntityField("Include", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "CustomImportField", "Include", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case CustomImportFieldFieldIndex.Ordinal:
					toReturn = new EntityField("Ordinal", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportField", "Ordinal", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CustomImportFieldFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomImportField", "Name", true, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomImportFieldFieldIndex.DataType:
					// DataType is an Int32 in this entity, not a string as in SourceItem.
					toReturn = new EntityField("DataType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportField", "DataType", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CustomImportFieldFieldIndex.Options:
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomImportField", "Options", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomImportFieldFieldIndex.Origin:
					toReturn = new EntityField("Origin", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomImportField", "Origin", true, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the CustomImportField field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the CustomImportSource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CustomImportSourceFieldIndex fieldIndex)
		{
			// Null remains the result for an unmatched CustomImportSource index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CustomImportSourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportSource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CustomImportSourceFieldIndex.TaskID:
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportSource", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CustomImportSourceFieldIndex.ImportType:
					// TaskID and ImportType are non-nullable Int32 fields. ImportReference is a
					// nullable string of length 1024.
					toReturn = new EntityField("ImportType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomImportSource", "ImportType", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CustomImportSourceFieldIndex.ImportReference:
					toReturn = new EntityField("ImportReference", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomImportSource", "ImportReference", true, 12, 1024, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the CustomImportSource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the MappingAction entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(MappingActionFieldIndex fieldIndex)
		{
			// Null is returned for any MappingAction index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case MappingActionFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "MappingAction", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case MappingActionFieldIndex.MappingID:
					toReturn = new EntityField("MappingID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "MappingAction", "MappingID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case MappingActionFieldIndex.KeyValue:
					// KeyValue is a non-nullable string of length 4000 between the non-nullable
					// Int32 fields MappingID and ActionID.
					toReturn = new EntityField("KeyValue", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "MappingAction", "KeyValue", false, 12, 4000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case MappingActionFieldIndex.ActionID:
					toReturn = new EntityField("ActionID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "MappingAction", "ActionID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the MappingAction field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Mapping entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(MappingFieldIndex fieldIndex)
		{
			// Null is the fallback for an unmatched Mapping index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case MappingFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Mapping", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case MappingFieldIndex.Source:
					// Source and Target are nullable strings of length 1000. Options is nullable
					// with Int32.MaxValue length.
					toReturn = new EntityField("Source", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Mapping", "Source", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case MappingFieldIndex.Target:
					toReturn = new EntityField("Target", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Mapping", "Target", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case MappingFieldIndex.Options:
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Mapping", "Options", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Mapping field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the MappingLink entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(MappingLinkFieldIndex fieldIndex)
		{
			// Null stays the result for any MappingLink index not handled.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case MappingLinkFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "MappingLink", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.MappingID:
					toReturn = new EntityField("MappingID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "MappingLink", "MappingID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.Name:
					// Name, SourceColumn and TargetColumn are non-nullable strings of length 200.
					// ConditionalColumn shares that length but is nullable.
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "MappingLink", "Name", false, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.SourceColumn:
					toReturn = new EntityField("SourceColumn", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "MappingLink", "SourceColumn", false, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.TargetColumn:
					toReturn = new EntityField("TargetColumn", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "MappingLink", "TargetColumn", false, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.ShowSource:
					// ShowSource and ShowTarget are non-nullable Booleans. MappingType and OrderNr
					// are non-nullable Int32 fields.
					toReturn = new EntityField("ShowSource", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "MappingLink", "ShowSource", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.ShowTarget:
					toReturn = new EntityField("ShowTarget", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "MappingLink", "ShowTarget", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.MappingType:
					toReturn = new EntityField("MappingType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "MappingLink", "MappingType", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.ConditionalColumn:
					toReturn = new EntityField("ConditionalColumn", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "MappingLink", "ConditionalColumn", true, 12, 200, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.OrderNr:
					toReturn = new EntityField("OrderNr", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "MappingLink", "OrderNr", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.SortOperator:
					// SortOperator is the only field whose CLR type is a library enum,
					// SD.LLBLGen.Pro.ORMSupportClasses.SortOperator, and its default is looked up
					// for that type. It is nullable.
					toReturn = new EntityField("SortOperator", typeof(SD.LLBLGen.Pro.ORMSupportClasses.SortOperator), false, TypeDefaultValue.GetDefaultValue(typeof(SD.LLBLGen.Pro.ORMSupportClasses.SortOperator)), "dbo", "MappingLink", "SortOperator", true, 22, 50, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case MappingLinkFieldIndex.Options:
					// Options is a nullable string of length 2000.
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "MappingLink", "Options", true, 12, 2000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the MappingLink field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ConsolidationTask entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ConsolidationTaskFieldIndex fieldIndex)
		{
			// Null is returned when no ConsolidationTask case matches.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ConsolidationTaskFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ConsolidationTask", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ConsolidationTaskFieldIndex.TaskID:
					// TaskID, MappingID and ConsolidationType are all nullable Int32 fields.
					// Options is a nullable string with Int32.MaxValue length.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ConsolidationTask", "TaskID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ConsolidationTaskFieldIndex.MappingID:
					toReturn = new EntityField("MappingID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ConsolidationTask", "MappingID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ConsolidationTaskFieldIndex.ConsolidationType:
					toReturn = new EntityField("ConsolidationType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ConsolidationTask", "ConsolidationType", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ConsolidationTaskFieldIndex.Options:
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ConsolidationTask", "Options", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ConsolidationTask field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the AuditAttribute entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(AuditAttributeFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched AuditAttribute indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case AuditAttributeFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AuditAttribute", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case AuditAttributeFieldIndex.AuditID:
					// AuditID is the only required non-key field. Key (1000), AttributeName (250)
					// and OldValue and NewValue (3000 each) are nullable strings.
					toReturn = new EntityField("AuditID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AuditAttribute", "AuditID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case AuditAttributeFieldIndex.Key:
					toReturn = new EntityField("Key", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AuditAttribute", "Key", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AuditAttributeFieldIndex.AttributeName:
					toReturn = new EntityField("AttributeName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AuditAttribute", "AttributeName", true, 12, 250, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AuditAttributeFieldIndex.OldValue:
					toReturn = new EntityField("OldValue", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AuditAttribute", "OldValue", true, 12, 3000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AuditAttributeFieldIndex.NewValue:
					toReturn = new EntityField("NewValue", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AuditAttribute", "NewValue", true, 12, 3000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AuditAttributeFieldIndex.FailedInd:
					// FailedInd is a nullable Boolean here, while AuditRelation.FailedInd is
					// non-nullable.
					toReturn = new EntityField("FailedInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "AuditAttribute", "FailedInd", true, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the AuditAttribute field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the AuditConsolidate entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(AuditConsolidateFieldIndex fieldIndex)
		{
			// Null remains the result for an unmatched AuditConsolidate index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case AuditConsolidateFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AuditConsolidate", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case AuditConsolidateFieldIndex.ArchivedInd:
					// All fields after RowID are nullable. They include ArchivedInd, StartDate and
					// EndDate with the DateTime arguments 4, 0, 3, 23, and the Int32 counters
					// ObjectCount and AttributeCount.
					toReturn = new EntityField("ArchivedInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "AuditConsolidate", "ArchivedInd", true, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case AuditConsolidateFieldIndex.Source:
					toReturn = new EntityField("Source", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AuditConsolidate", "Source", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AuditConsolidateFieldIndex.StartDate:
					toReturn = new EntityField("StartDate", typeof(System.DateTime), false, TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), "dbo", "AuditConsolidate", "StartDate", true, 4, 0, 3, 23, false, false, "", (int)fieldIndex);
					break;
				case AuditConsolidateFieldIndex.EndDate:
					toReturn = new EntityField("EndDate", typeof(System.DateTime), false, TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), "dbo", "AuditConsolidate", "EndDate", true, 4, 0, 3, 23, false, false, "", (int)fieldIndex);
					break;
				case AuditConsolidateFieldIndex.Type:
					// Type is an Int32 in AuditConsolidate but a string of length 500 in
					// AuditRelation.
					toReturn = new EntityField("Type", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AuditConsolidate", "Type", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case AuditConsolidateFieldIndex.ObjectCount:
					toReturn = new EntityField("ObjectCount", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AuditConsolidate", "ObjectCount", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case AuditConsolidateFieldIndex.AttributeCount:
					toReturn = new EntityField("AttributeCount", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AuditConsolidate", "AttributeCount", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the AuditConsolidate field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the AuditRelation entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(AuditRelationFieldIndex fieldIndex)
		{
			// Null is returned for any AuditRelation index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case AuditRelationFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AuditRelation", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case AuditRelationFieldIndex.AuditID:
					// AuditID is a non-nullable Int32. FromKey and ToKey are nullable strings of
					// length 1000.
					toReturn = new EntityField("AuditID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "AuditRelation", "AuditID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case AuditRelationFieldIndex.FromKey:
					toReturn = new EntityField("FromKey", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AuditRelation", "FromKey", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AuditRelationFieldIndex.ToKey:
					toReturn = new EntityField("ToKey", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AuditRelation", "ToKey", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AuditRelationFieldIndex.Type:
					toReturn = new EntityField("Type", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "AuditRelation", "Type", true, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case AuditRelationFieldIndex.Action:
					// Action is a non-nullable Byte, and FailedInd below is a non-nullable
					// Boolean, so both need values on insert.
					toReturn = new EntityField("Action", typeof(System.Byte), false, TypeDefaultValue.GetDefaultValue(typeof(System.Byte)), "dbo", "AuditRelation", "Action", false, 20, 0, 0, 3, false, false, "", (int)fieldIndex);
					break;
				case AuditRelationFieldIndex.FailedInd:
					toReturn = new EntityField("FailedInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "AuditRelation", "FailedInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the AuditRelation field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the TaskAuditOptions entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(TaskAuditOptionsFieldIndex fieldIndex)
		{
			// Null is the fallback for an unmatched TaskAuditOptions index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case TaskAuditOptionsFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "TaskAuditOptions", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case TaskAuditOptionsFieldIndex.TaskID:
					// TaskID and AuditOptions are both non-nullable Int32 fields.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "TaskAuditOptions", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case TaskAuditOptionsFieldIndex.AuditOptions:
					toReturn = new EntityField("AuditOptions", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "TaskAuditOptions", "AuditOptions", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the TaskAuditOptions field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Version entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(VersionFieldIndex fieldIndex)
		{
			// Null is kept when the Version index has no case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case VersionFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Version", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case VersionFieldIndex.DatabaseVersion:
					// DatabaseVersion and ApplicationVersion are nullable strings of length 100
					// each.
					toReturn = new EntityField("DatabaseVersion", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Version", "DatabaseVersion", true, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case VersionFieldIndex.ApplicationVersion:
					toReturn = new EntityField("ApplicationVersion", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Version", "ApplicationVersion", true, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Version field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the GridCustomization entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(GridCustomizationFieldIndex fieldIndex)
		{
			// Null is returned for any GridCustomization index not listed.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case GridCustomizationFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "GridCustomization", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case GridCustomizationFieldIndex.TaskID:
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "GridCustomization", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case GridCustomizationFieldIndex.GridTag:
					// GridTag is nullable and ColumnName non-nullable, both with length 1000.
					// VisibleIndex is required, while OrderNr and GroupBy are nullable.
					toReturn = new EntityField("GridTag", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "GridCustomization", "GridTag", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case GridCustomizationFieldIndex.ColumnName:
					toReturn = new EntityField("ColumnName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "GridCustomization", "ColumnName", false, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case GridCustomizationFieldIndex.VisibleIndex:
					toReturn = new EntityField("VisibleIndex", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "GridCustomization", "VisibleIndex", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case GridCustomizationFieldIndex.OrderNr:
					toReturn = new EntityField("OrderNr", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "GridCustomization", "OrderNr", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case GridCustomizationFieldIndex.GroupBy:
					toReturn = new EntityField("GroupBy", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "GridCustomization", "GroupBy", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case GridCustomizationFieldIndex.Filter:
					toReturn = new EntityField("Filter", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "GridCustomization", "Filter", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case GridCustomizationFieldIndex.WidthPercent:
					// WidthPercent is the only Double field in this class. It passes 6, 0, 0, 38
					// and is nullable.
					toReturn = new EntityField("WidthPercent", typeof(System.Double), false, TypeDefaultValue.GetDefaultValue(typeof(System.Double)), "dbo", "GridCustomization", "WidthPercent", true, 6, 0, 0, 38, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the GridCustomization field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the ExportFieldSelection entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(ExportFieldSelectionFieldIndex fieldIndex)
		{
			// Null is the fallback for an unmatched ExportFieldSelection index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case ExportFieldSelectionFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ExportFieldSelection", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case ExportFieldSelectionFieldIndex.MappingID:
					// MappingID is a non-nullable Int32. FieldName is a nullable string of length
					// 2000.
					toReturn = new EntityField("MappingID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "ExportFieldSelection", "MappingID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case ExportFieldSelectionFieldIndex.FieldName:
					toReturn = new EntityField("FieldName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "ExportFieldSelection", "FieldName", true, 12, 2000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the ExportFieldSelection field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the QuerySource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(QuerySourceFieldIndex fieldIndex)
		{
			// Null remains the result for any QuerySource index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case QuerySourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "QuerySource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case QuerySourceFieldIndex.Name:
					// Name is a non-nullable string of length 100. Query is non-nullable with
					// Int32.MaxValue length, so a row cannot be saved without query text in that
					// column.
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "QuerySource", "Name", false, 12, 100, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case QuerySourceFieldIndex.Query:
					toReturn = new EntityField("Query", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "QuerySource", "Query", false, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the QuerySource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the LDAPTask entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(LDAPTaskFieldIndex fieldIndex)
		{
			// Null is returned for an unmatched LDAPTask index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case LDAPTaskFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "LDAPTask", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.TaskID:
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "LDAPTask", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.RootDSEType:
					// RootDSEType is a non-nullable Byte, while SearchScope further down is a
					// nullable Byte. Both pass 20, 0, 0, 3.
					toReturn = new EntityField("RootDSEType", typeof(System.Byte), false, TypeDefaultValue.GetDefaultValue(typeof(System.Byte)), "dbo", "LDAPTask", "RootDSEType", false, 20, 0, 0, 3, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.ShowContainerInd:
					// ShowContainerInd and ShowSchemaInd are nullable Booleans.
					// SSPIAuthenticationInd is non-nullable.
					toReturn = new EntityField("ShowContainerInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "LDAPTask", "ShowContainerInd", true, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.ShowSchemaInd:
					toReturn = new EntityField("ShowSchemaInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "LDAPTask", "ShowSchemaInd", true, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.RootPath:
					// RootPath is a nullable string of length 2000, and DefaultFilter is nullable
					// with length 3000. Port and MaxResult are nullable Int32 fields.
					toReturn = new EntityField("RootPath", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "LDAPTask", "RootPath", true, 12, 2000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.Port:
					toReturn = new EntityField("Port", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "LDAPTask", "Port", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.MaxResult:
					toReturn = new EntityField("MaxResult", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "LDAPTask", "MaxResult", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.DefaultFilter:
					toReturn = new EntityField("DefaultFilter", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "LDAPTask", "DefaultFilter", true, 12, 3000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.SearchScope:
					toReturn = new EntityField("SearchScope", typeof(System.Byte), false, TypeDefaultValue.GetDefaultValue(typeof(System.Byte)), "dbo", "LDAPTask", "SearchScope", true, 20, 0, 0, 3, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.SSPIAuthenticationInd:
					toReturn = new EntityField("SSPIAuthenticationInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "LDAPTask", "SSPIAuthenticationInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.UserName:
					// UserName and Password are nullable strings of length 1000 here, longer than
					// the 255 used by ActiveDirectorySource.
					toReturn = new EntityField("UserName", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "LDAPTask", "UserName", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case LDAPTaskFieldIndex.Password:
					toReturn = new EntityField("Password", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "LDAPTask", "Password", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the LDAPTask field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the LDAPEntry entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(LDAPEntryFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched LDAPEntry indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case LDAPEntryFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "LDAPEntry", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case LDAPEntryFieldIndex.LDAPTaskID:
					// LDAPTaskID is a non-nullable Int32. Entry is a nullable string of length
					// 2000.
					toReturn = new EntityField("LDAPTaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "LDAPEntry", "LDAPTaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case LDAPEntryFieldIndex.Entry:
					toReturn = new EntityField("Entry", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "LDAPEntry", "Entry", true, 12, 2000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the LDAPEntry field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the LDAPField entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(LDAPFieldFieldIndex fieldIndex)
		{
			// Null stays the result for any LDAPField index not handled.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case LDAPFieldFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "LDAPField", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case LDAPFieldFieldIndex.LDAPTaskID:
					toReturn = new EntityField("LDAPTaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "LDAPField", "LDAPTaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case LDAPFieldFieldIndex.Field:
					// Field is a nullable string of length 2000. Separator is nullable with length
					// 20.
					toReturn = new EntityField("Field", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "LDAPField", "Field", true, 12, 2000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case LDAPFieldFieldIndex.Separator:
					toReturn = new EntityField("Separator", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "LDAPField", "Separator", true, 12, 20, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the LDAPField field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the DaylightSavingRule entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(DaylightSavingRuleFieldIndex fieldIndex)
		{
			// Null is returned for an unmatched DaylightSavingRule index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case DaylightSavingRuleFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "DaylightSavingRule", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.StartTime:
					// StartTime and EndTime are nullable DateTime fields with 4, 0, 3, 23.
					toReturn = new EntityField("StartTime", typeof(System.DateTime), false, TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), "dbo", "DaylightSavingRule", "StartTime", true, 4, 0, 3, 23, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.StartDay:
					// Int16 fields pass 16, 0, 0, 5. Every Int16 in this class belongs to
					// DaylightSavingRule, and all of them are nullable.
					toReturn = new EntityField("StartDay", typeof(System.Int16), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int16)), "dbo", "DaylightSavingRule", "StartDay", true, 16, 0, 0, 5, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.StartMonth:
					toReturn = new EntityField("StartMonth", typeof(System.Int16), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int16)), "dbo", "DaylightSavingRule", "StartMonth", true, 16, 0, 0, 5, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.StartDayInMonth:
					toReturn = new EntityField("StartDayInMonth", typeof(System.Int16), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int16)), "dbo", "DaylightSavingRule", "StartDayInMonth", true, 16, 0, 0, 5, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.EndTime:
					toReturn = new EntityField("EndTime", typeof(System.DateTime), false, TypeDefaultValue.GetDefaultValue(typeof(System.DateTime)), "dbo", "DaylightSavingRule", "EndTime", true, 4, 0, 3, 23, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.EndDay:
					toReturn = new EntityField("EndDay", typeof(System.Int16), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int16)), "dbo", "DaylightSavingRule", "EndDay", true, 16, 0, 0, 5, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.EndMonth:
					toReturn = new EntityField("EndMonth", typeof(System.Int16), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int16)), "dbo", "DaylightSavingRule", "EndMonth", true, 16, 0, 0, 5, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.EndDayInMonth:
					toReturn = new EntityField("EndDayInMonth", typeof(System.Int16), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int16)), "dbo", "DaylightSavingRule", "EndDayInMonth", true, 16, 0, 0, 5, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.UTC_Plus_ST:
					toReturn = new EntityField("UTC_Plus_ST", typeof(System.Int16), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int16)), "dbo", "DaylightSavingRule", "UTC_Plus_ST", true, 16, 0, 0, 5, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.CountryDescription:
					// CountryDescription is a nullable string of length 150.
					toReturn = new EntityField("CountryDescription", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "DaylightSavingRule", "CountryDescription", true, 12, 150, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.SundayIsNumberInWeek:
					toReturn = new EntityField("SundayIsNumberInWeek", typeof(System.Int16), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int16)), "dbo", "DaylightSavingRule", "SundayIsNumberInWeek", true, 16, 0, 0, 5, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.ValidFromYear:
					// ValidFromYear and ValidTillYear are nullable Int32 fields, not Int16 like
					// the day and month fields above.
					toReturn = new EntityField("ValidFromYear", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "DaylightSavingRule", "ValidFromYear", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingRuleFieldIndex.ValidTillYear:
					toReturn = new EntityField("ValidTillYear", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "DaylightSavingRule", "ValidTillYear", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the DaylightSavingRule field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the DaylightSavingTimeZone entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(DaylightSavingTimeZoneFieldIndex fieldIndex)
		{
			// Null is the fallback for an unmatched DaylightSavingTimeZone index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case DaylightSavingTimeZoneFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "DaylightSavingTimeZone", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case DaylightSavingTimeZoneFieldIndex.DaylightSavingRuleID:
					// DaylightSavingRuleID is a non-nullable Int32.
					toReturn = new EntityField("DaylightSavingRuleID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "DaylightSavingTimeZone", "DaylightSavingRuleID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case DaylightSavingTimeZoneFieldIndex.TimeZoneOID:
					// TimeZoneOID is the only Decimal field in this class. It passes 5, 0, 0, 18,
					// so its scale argument is 0 and its precision 18. It is non-nullable.
					toReturn = new EntityField("TimeZoneOID", typeof(System.Decimal), false, TypeDefaultValue.GetDefaultValue(typeof(System.Decimal)), "dbo", "DaylightSavingTimeZone", "TimeZoneOID", false, 5, 0, 0, 18, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the DaylightSavingTimeZone field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the CustomAction entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(CustomActionFieldIndex fieldIndex)
		{
			// Null remains the result for any CustomAction index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case CustomActionFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomAction", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case CustomActionFieldIndex.ActionTypeID:
					// ActionTypeID is a non-nullable Int32, and TemplateInd below is a
					// non-nullable Boolean.
					toReturn = new EntityField("ActionTypeID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "CustomAction", "ActionTypeID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case CustomActionFieldIndex.TemplateInd:
					toReturn = new EntityField("TemplateInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "CustomAction", "TemplateInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case CustomActionFieldIndex.Data:
					// Data is a nullable string with Int32.MaxValue length. Params is nullable
					// with length 1000.
					toReturn = new EntityField("Data", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomAction", "Data", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case CustomActionFieldIndex.Params:
					toReturn = new EntityField("Params", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "CustomAction", "Params", true, 12, 1000, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the CustomAction field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the JobGroupItem entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(JobGroupItemFieldIndex fieldIndex)
		{
			// Null is returned for an unmatched JobGroupItem index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case JobGroupItemFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroupItem", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case JobGroupItemFieldIndex.JobID:
					// JobID, GroupID and ErrorHandlingType are non-nullable Int32 fields. OrderNr
					// and ErrorHandlingID are nullable. In ScheduleStep, ErrorHandlingType is
					// nullable instead.
					toReturn = new EntityField("JobID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroupItem", "JobID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case JobGroupItemFieldIndex.GroupID:
					toReturn = new EntityField("GroupID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroupItem", "GroupID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case JobGroupItemFieldIndex.OrderNr:
					toReturn = new EntityField("OrderNr", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroupItem", "OrderNr", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case JobGroupItemFieldIndex.ErrorHandlingType:
					toReturn = new EntityField("ErrorHandlingType", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroupItem", "ErrorHandlingType", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case JobGroupItemFieldIndex.ErrorHandlingID:
					toReturn = new EntityField("ErrorHandlingID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroupItem", "ErrorHandlingID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the JobGroupItem field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the JobStepResult entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(JobStepResultFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched JobStepResult indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case JobStepResultFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobStepResult", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case JobStepResultFieldIndex.ErrorHandlingTypeID:
					// ErrorHandlingTypeID is a nullable Int32. Description is a nullable string of
					// length 50, shorter than the 1000 used for Description elsewhere.
					toReturn = new EntityField("ErrorHandlingTypeID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobStepResult", "ErrorHandlingTypeID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case JobStepResultFieldIndex.Description:
					toReturn = new EntityField("Description", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "JobStepResult", "Description", true, 12, 50, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the JobStepResult field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the JobGroup entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(JobGroupFieldIndex fieldIndex)
		{
			// Null stays the result for any JobGroup index not listed.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case JobGroupFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroup", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case JobGroupFieldIndex.ParentGroupID:
					// ParentGroupID is a nullable Int32, so a group row may hold no parent value.
					// ParallelInd is a non-nullable Boolean.
					toReturn = new EntityField("ParentGroupID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroup", "ParentGroupID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case JobGroupFieldIndex.ParallelInd:
					toReturn = new EntityField("ParallelInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "JobGroup", "ParallelInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				case JobGroupFieldIndex.GroupNm:
					// GroupNm is a nullable string of length 300, and OrderNr is a nullable Int32.
					toReturn = new EntityField("GroupNm", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "JobGroup", "GroupNm", true, 12, 300, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case JobGroupFieldIndex.OrderNr:
					toReturn = new EntityField("OrderNr", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "JobGroup", "OrderNr", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the JobGroup field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Union entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(UnionFieldIndex fieldIndex)
		{
			// Null is returned for an unmatched Union index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case UnionFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Union", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case UnionFieldIndex.TaskID:
					// TaskID is a non-nullable Int32, and DistinctInd is a non-nullable Boolean.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Union", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case UnionFieldIndex.DistinctInd:
					toReturn = new EntityField("DistinctInd", typeof(System.Boolean), false, TypeDefaultValue.GetDefaultValue(typeof(System.Boolean)), "dbo", "Union", "DistinctInd", false, 2, 0, 0, 1, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Union field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the Email entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(EmailFieldIndex fieldIndex)
		{
			// Null is the fallback for any Email index without a case.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case EmailFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Email", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case EmailFieldIndex.TaskID:
					// TaskID is required, while MappingID and DataSourceID are nullable Int32
					// fields. Options is a nullable string with Int32.MaxValue length.
					toReturn = new EntityField("TaskID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Email", "TaskID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case EmailFieldIndex.MappingID:
					toReturn = new EntityField("MappingID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Email", "MappingID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case EmailFieldIndex.DataSourceID:
					toReturn = new EntityField("DataSourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "Email", "DataSourceID", true, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case EmailFieldIndex.Options:
					toReturn = new EntityField("Options", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "Email", "Options", true, 12, 2147483647, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the Email field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the UnionItem entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(UnionItemFieldIndex fieldIndex)
		{
			// Null remains the result for an unmatched UnionItem index.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case UnionItemFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "UnionItem", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case UnionItemFieldIndex.UnionID:
					// UnionID and Order are non-nullable Int32 fields, and Name is a non-nullable
					// string of length 500. The column passed is literally "Order".
					toReturn = new EntityField("UnionID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "UnionItem", "UnionID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case UnionItemFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "UnionItem", "Name", false, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case UnionItemFieldIndex.Order:
					toReturn = new EntityField("Order", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "UnionItem", "Order", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case UnionItemFieldIndex.DefaultValue:
					// DefaultValue is the only nullable UnionItem column, a string of length 500.
					toReturn = new EntityField("DefaultValue", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "UnionItem", "DefaultValue", true, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the UnionItem field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the UnionSource entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(UnionSourceFieldIndex fieldIndex)
		{
			// Null is returned for any UnionSource index not handled.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case UnionSourceFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "UnionSource", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case UnionSourceFieldIndex.UnionID:
					// UnionID, Name and Alias are all non-nullable, with both strings at length
					// 500.
					toReturn = new EntityField("UnionID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "UnionSource", "UnionID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case UnionSourceFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "UnionSource", "Name", false, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case UnionSourceFieldIndex.Alias:
					toReturn = new EntityField("Alias", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "UnionSource", "Alias", false, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the UnionSource field, or null.
			return toReturn;
		}

		/// <summary> Creates a new IEntityField object to use for the UnionMapping entity.</summary>
		/// <param name="fieldIndex">Index of the field to create an IEntityField object for.</param>
		public static IEntityField Create(UnionMappingFieldIndex fieldIndex)
		{
			// Null is the fallback for unmatched UnionMapping indexes.
			IEntityField toReturn = null;
			switch(fieldIndex)
			{
				case UnionMappingFieldIndex.RowID:
					toReturn = new EntityField("RowID", typeof(System.Int32), true, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "UnionMapping", "RowID", false, 8, 0, 0, 10, true, true, "SCOPE_IDENTITY()", (int)fieldIndex);
					break;
				case UnionMappingFieldIndex.UnionItemID:
					// UnionItemID and UnionSourceID are non-nullable Int32 fields, and Name is a
					// non-nullable string of length 500.
					toReturn = new EntityField("UnionItemID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "UnionMapping", "UnionItemID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case UnionMappingFieldIndex.UnionSourceID:
					toReturn = new EntityField("UnionSourceID", typeof(System.Int32), false, TypeDefaultValue.GetDefaultValue(typeof(System.Int32)), "dbo", "UnionMapping", "UnionSourceID", false, 8, 0, 0, 10, false, false, "", (int)fieldIndex);
					break;
				case UnionMappingFieldIndex.Name:
					toReturn = new EntityField("Name", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "UnionMapping", "Name", false, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				case UnionMappingFieldIndex.DefaultValue:
					// DefaultValue is nullable with length 500, the same settings as
					// UnionItem.DefaultValue.
					toReturn = new EntityField("DefaultValue", typeof(System.String), false, TypeDefaultValue.GetDefaultValue(typeof(System.String)), "dbo", "UnionMapping", "DefaultValue", true, 12, 500, 0, 0, false, false, "", (int)fieldIndex);
					break;
				default:
					break;
			}
			// Returns the UnionMapping field, or null when fieldIndex matched none of its five
			// cases.
			return toReturn;
		}
	}
}
