/*
 * Zero-based column positions of an audited relation change; AmountOfFields, 7, is the column
 * count.
 */
using System;

namespace LORBEFEN;

public enum AuditRelationFieldIndex
{
    RowID = 0,
    AuditID = 1,
    FromKey = 2,
    ToKey = 3,
    Type = 4,
    Action = 5,
    FailedInd = 6,
    AmountOfFields = 7
}
