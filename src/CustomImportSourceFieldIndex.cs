/*
 * Zero-based column positions of a custom import source row; AmountOfFields, 4, is the count.
 */
namespace LORBEFEN;

public enum CustomImportSourceFieldIndex
{
    RowID = 0,
    TaskID = 1,
    ImportType = 2,
    ImportReference = 3,
    AmountOfFields = 4
}
