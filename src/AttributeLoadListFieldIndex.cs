/*
 * Zero-based column positions of an attribute load list row; AmountOfFields, 4, is the column
 * count.
 */
namespace LORBEFEN;

public enum AttributeLoadListFieldIndex
{
    RowID = 0,
    GroupID = 1,
    TableName = 2,
    LoadType = 3,
    AmountOfFields = 4
}
