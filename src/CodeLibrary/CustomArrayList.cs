/*
 * Exposes one set of string-typed columns for a list holding objects of several types, so data
 * binding can show them together. The constructor keeps only the property names found on the
 * largest number of the given types, and GetItemProperties hands those out. Each
 * ItemPropertyDescriptor reads its value from an item by looking up a property of that name on the
 * item's runtime type.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace LORBEFEN.CodeLibrary
{
    public class CustomArrayList : ArrayList, ITypedList
    {
        private PropertyDescriptor[] _props;

        public CustomArrayList(Type[] expectedTypes)
        {
            // Maps each property name to the number of expected types that declare it.
            Hashtable propertyDescriptors = new Hashtable();
            // Highest count seen so far. It ends as 0 only when no type has any property.
            int bValue = 0;
            foreach (Type t in expectedTypes)
            {
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(t))
                {
                    string name = p.Name;
                    object currentCount = propertyDescriptors[name];
                    if (currentCount == null)
                    {
                        propertyDescriptors[name] = 1;
                        if (bValue == 0)
                            bValue = 1;
                    }
                    else
                    {
                        int value = (int)currentCount + 1;
                        propertyDescriptors[name] = value;
                        if (value > bValue)
                            bValue = value;
                    }
                }
            }
            // Names are collected first and removed afterwards because a Hashtable cannot be
            // changed while its keys are being enumerated. Example: types with Id, Name and with
            // Id, Code give Id 2, Name 1 and Code 1, so only Id is kept. If no name is shared,
            // every name has count 1 and all of them stay.
            ArrayList toBeDeleted = new ArrayList();
            foreach (string propertyName in propertyDescriptors.Keys)
            {
                int currentCount = (int)propertyDescriptors[propertyName];
                if (currentCount < bValue)
                    toBeDeleted.Add(propertyName);
            }
            foreach (string propertyName in toBeDeleted)
                propertyDescriptors.Remove(propertyName);

            _props = new PropertyDescriptor[propertyDescriptors.Count];
            int i = 0;
            // Column order follows Hashtable key order, not the order of the types or their
            // properties.
            foreach (string propertyName in propertyDescriptors.Keys)
            {
                // Every column is reported as string, whatever the real property type is.
                _props[i] = new ItemPropertyDescriptor(propertyName, typeof(string));
                i++;
            }
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return new PropertyDescriptorCollection(_props);
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return string.Empty;
        }
    }

    public class ItemPropertyDescriptor : PropertyDescriptor
    {
        private Type _type;

        public ItemPropertyDescriptor(string name, Type type)
            : base(name, null)
        {
            _type = type;
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override object GetValue(object component)
        {
            try
            {
                // The property is resolved by name on each call, so items of different types work
                // as long as each has a property with this name.
                return component.GetType().GetProperty(this.Name).GetValue(component, null);
            }
            catch
            {
                // A missing property, a null item or a failing getter all yield a boxed integer -1
                // instead of an exception.
                return -1;
            }
        }

        public override void SetValue(object component, object val)
        {
            if (!IsReadOnly)
                component.GetType().GetProperty(this.Name).SetValue(component,
                                            val,
                                            new object[0]);
        }

        public override bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public override System.Type ComponentType
        {
            get
            {
                return null;
            }
        }

        public override System.Type PropertyType
        {
            get
            {
                return _type;
            }
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
