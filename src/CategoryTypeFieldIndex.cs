/*
 * Zero-based column positions of a category type row; AmountOfFields, 4, is the count.
 */
namespace LORBEFEN;

public enum CategoryTypeFieldIndex
{
    RowID = 0,
    GroupID = 1,
    IconIndex = 2,
    Caption = 3,
    AmountOfFields = 4
}
