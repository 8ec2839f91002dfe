/*
 * Zero-based column positions of a category group row; AmountOfFields, 2, is the count.
 */
namespace LORBEFEN;

public enum CategoryGroupFieldIndex
{
    RowID = 0,
    Caption = 1,
    AmountOfFields = 2
}
