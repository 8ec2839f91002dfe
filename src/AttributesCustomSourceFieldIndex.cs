/*
 * Zero-based column positions of a task's custom source link; AmountOfFields, 3, is the count.
 */
namespace LORBEFEN;

public enum AttributesCustomSourceFieldIndex
{
    RowID = 0,
    TaskID = 1,
    CustomSourceID = 2,
    AmountOfFields = 3
}
