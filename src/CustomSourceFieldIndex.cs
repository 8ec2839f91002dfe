/*
 * Zero-based column positions of a custom source row, including link and filter columns;
 * AmountOfFields, 11, is the count.
 */
namespace LORBEFEN;

public enum CustomSourceFieldIndex
{
    RowID = 0,
    OrderNr = 1,
    Name = 2,
    TableNm = 3,
    PrimaryKey = 4,
    IncrementalFields = 5,
    LinkMasterSource = 6,
    LinkFromFields = 7,
    LinkToFields = 8,
    InputFilter = 9,
    ConnectionID = 10,
    AmountOfFields = 11
}
