/*
 * Zero-based column positions of a custom import setting; AmountOfFields, 4, is the count.
 */
namespace LORBEFEN;

public enum CustomImportSettingFieldIndex
{
    RowID = 0,
    CustomImportID = 1,
    SettingName = 2,
    SettingValue = 3,
    AmountOfFields = 4
}
