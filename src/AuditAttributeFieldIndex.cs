/*
 * Zero-based column positions of an audited attribute change; AmountOfFields, 7, is the column
 * count.
 */
namespace LORBEFEN;

public enum AuditAttributeFieldIndex
{
    RowID = 0,
    AuditID = 1,
    Key = 2,
    AttributeName = 3,
    OldValue = 4,
    NewValue = 5,
    FailedInd = 6,
    AmountOfFields = 7
}
