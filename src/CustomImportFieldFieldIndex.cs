/*
 * Zero-based column positions of a custom import field row; AmountOfFields, 8, is the count.
 */
namespace LORBEFEN;

public enum CustomImportFieldFieldIndex
{
    RowID = 0,
    CustomImportID = 1,
    Include = 2,
    Ordinal = 3,
    Name = 4,
    DataType = 5,
    Options = 6,
    Origin = 7,
    AmountOfFields = 8
}
