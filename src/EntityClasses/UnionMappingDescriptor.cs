/*
 * Exposes, for one union source, the name each item maps to, as a column titled with the source
 * alias. Both reading and writing find the mapping by comparing its source alias with the column
 * name.
 */
namespace LORBEFEN.EntityClasses
{
    public class UnionMappingDescriptor : UnionDescriptor
    {
        UnionSourceEntity _source;

        public UnionMappingDescriptor(UnionSourceEntity source) : base(source.Alias) { 
            _source = source;
        }

        public override object GetValue(object component)
        {
            // The first matching mapping wins, and null means the item has no mapping for this
            // source.
            foreach (UnionMappingEntity e in ((UnionItemEntity)component).UnionMapping)
                if (e.UnionSource.Alias == Name)
                    return e.Name;

            return null;
        }

        public override void SetValue(object component, object value)
        {
            UnionItemEntity item = component as UnionItemEntity;

            foreach (UnionMappingEntity e in item.UnionMapping)
                if (e.UnionSource.Alias == Name)
                {
                    e.Name = value as string;
                    // Clearing a cell deletes the existing mapping rather than keeping an empty
                    // name.
                    if (string.IsNullOrEmpty(e.Name))
                        e.Delete();

                    return;
                }

            // A mapping is created only for a non-empty value, so clearing an unmapped cell does
            // nothing.
            if (!string.IsNullOrEmpty(value as string))
            {
                UnionMappingEntity e = new UnionMappingEntity();
                e.Name = value as string;
                e.UnionSource = _source;
                e.UnionItem = item;

                item.UnionMapping.Add(e);
            }
        }
    }
}
