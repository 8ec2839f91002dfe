/*
 * Zero-based column positions of an audit consolidation row; AmountOfFields, 8, is the column
 * count.
 */
using System;

namespace LORBEFEN;

public enum AuditConsolidateFieldIndex
{
    RowID = 0,
    ArchivedInd = 1,
    Source = 2,
    StartDate = 3,
    EndDate = 4,
    Type = 5,
    ObjectCount = 6,
    AttributeCount = 7,
    AmountOfFields = 8
}
