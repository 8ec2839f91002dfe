/*
 * Zero-based column positions of a category tree node; AmountOfFields, 5, is the count.
 */
namespace LORBEFEN;

public enum CategoryNodeFieldIndex
{
    RowID = 0,
    CategoryID = 1,
    ParentID = 2,
    Caption = 3,
    IconIndex = 4,
    AmountOfFields = 5
}
