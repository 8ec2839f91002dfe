/*
 * Zero-based column positions of a custom action row; AmountOfFields, 5, is the count.
 */
namespace LORBEFEN;

public enum CustomActionFieldIndex
{
    RowID = 0,
    ActionTypeID = 1,
    TemplateInd = 2,
    Data = 3,
    Params = 4,
    AmountOfFields = 5
}
