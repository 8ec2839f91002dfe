/*
 * Exposes an item's Order as a column. Writing goes through Convert.ToInt32, so null becomes 0 and
 * a non-numeric string throws, and it also attaches the item to the captured union.
 */
using System;

namespace LORBEFEN.EntityClasses
{
    public class UnionOrderDescriptor : UnionDescriptor
    {
        UnionEntity _union;

        public UnionOrderDescriptor(string name, UnionEntity union) : base(name)
        {

            _union = union;
        }

        public override object GetValue(object component)
        {
            return ((UnionItemEntity)component).Order;
        }

        public override void SetValue(object component, object value)
        {
            (component as UnionItemEntity).Order = Convert.ToInt32(value);
            (component as UnionItemEntity).Union = _union;
        }
    }
}
