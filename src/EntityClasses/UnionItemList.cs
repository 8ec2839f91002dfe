/*
 * Wraps a union's items in a list that describes its own columns: FieldName and Order first, then
 * one column per union source, each reading and writing through a descriptor bound to the union or
 * to that source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LORBEFEN.EntityClasses
{
    public class UnionItemList : List<UnionItemEntity>, ITypedList 
    {
        PropertyDescriptorCollection _pdc;
        UnionEntity _union;
        public UnionItemList(UnionEntity union)
        {
            _union = union;
            
            // Items are copied in once, so later changes to union.UnionItem are not reflected in
            // this list.
            foreach (UnionItemEntity e in union.UnionItem)
                this.Add(e);
        }
        
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            List<PropertyDescriptor> pdc = new List<PropertyDescriptor>();

            pdc.Add(new UnionItemDescriptor("FieldName",_union));
            pdc.Add(new UnionOrderDescriptor("Order", _union));

            // Source columns are rebuilt on every call, following UnionSource order, so a newly
            // added source appears the next time the columns are requested.
            foreach (UnionSourceEntity s in _union.UnionSource)
                pdc.Add(new UnionMappingDescriptor(s));

            PropertyDescriptor[] tp = new PropertyDescriptor[pdc.Count];

            pdc.CopyTo(tp);

            _pdc = new PropertyDescriptorCollection(tp);
            
            return _pdc;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "";
        }
    }
}
