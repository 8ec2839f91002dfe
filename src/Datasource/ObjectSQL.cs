/*
 * Builds a query object for one source entity. It creates a FROM table from the source's name and
 * owner and a SELECT whose distinct flag follows the source. Each source item that passes the
 * filter becomes one field of that SELECT.
 */
using LORBEFEN.CodeLibrary;
using LORBEFEN.CollectionClasses;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.Datasource
{
    public class ObjectSQL {
      private ObjectSQL() { }

      public static Query BaseQueryObject(SourceEntity source, SourceItemCollection filterItems) {
        Query ret = new Query();
        From fromItem = new From(ret, new Table(ret, source.Name, source.Owner));
        fromItem.Origin = source.Origin;
        Select selectItem = new Select(ret);
        selectItem.Distinct = source.Distinct;

        // Only the items that SelectedSourceItems returns for the filter become fields, in the
        // order it yields them.
        foreach (SourceItemEntity item in source.SelectedSourceItems(filterItems)) {
          Field field = new Field(ret, fromItem, item.Name, item.Name);
          field.Origin = item.Origin;
          selectItem.Fields.Add(field);
        }

        return ret;
      }
    }
}
