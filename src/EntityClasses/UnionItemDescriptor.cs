/*
 * Exposes an item's Name as a column, and writing it also attaches the item to the union captured
 * at construction, so an edited row ends up linked to that union.
 */
namespace LORBEFEN.EntityClasses
{
    public class UnionItemDescriptor : UnionDescriptor
    {
        UnionEntity _union;

        public UnionItemDescriptor(string name, UnionEntity union) : base(name) {
            
            _union = union;
        }

        public override object GetValue(object component)
        {
            return ((UnionItemEntity)component).Name;
        }

        public override void SetValue(object component, object value)
        {
            (component as UnionItemEntity).Name = value as string;
            (component as UnionItemEntity).Union = _union;
        }
    }
}
