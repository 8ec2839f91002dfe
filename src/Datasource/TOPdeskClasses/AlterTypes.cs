/*
 * Lists ways to alter the case of text, with None first.
 */
namespace LORBEFEN.Datasource.TOPdeskClasses
{
	internal enum AlterTypes { None, FirstUpper, FirstLower, AllSpecified, AllUpper, AllLower}
}
