/*
 * Zero-based column positions of an Active Directory source row; AmountOfFields, 13, counts the
 * columns before it.
 */
namespace LORBEFEN;

public enum ActiveDirectorySourceFieldIndex
{
    RowID = 0,
    TaskID = 1,
    Host = 2,
    Port = 3,
    UserName = 4,
    Password = 5,
    DistinguishedName = 6,
    MaxResult = 7,
    Filter = 8,
    PageSize = 9,
    SearchScope = 10,
    CustomLDAP = 11,
    SelectFields = 12,
    AmountOfFields = 13
}
