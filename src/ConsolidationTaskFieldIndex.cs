/*
 * Zero-based column positions of a consolidation task row; AmountOfFields, 5, is the count.
 */
namespace LORBEFEN;

public enum ConsolidationTaskFieldIndex
{
    RowID = 0,
    TaskID = 1,
    MappingID = 2,
    ConsolidationType = 3,
    Options = 4,
    AmountOfFields = 5
}
