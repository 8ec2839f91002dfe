/*
 * Zero-based column positions of a category row; AmountOfFields, 7, is the column count.
 */
namespace LORBEFEN;

public enum CategoryFieldIndex
{
    RowID = 0,
    GroupID = 1,
    TableNr = 2,
    SourceNm = 3,
    SourceColumnNm = 4,
    GID = 5,
    Options = 6,
    AmountOfFields = 7
}
