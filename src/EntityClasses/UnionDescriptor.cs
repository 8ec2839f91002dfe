/*
 * Shared base for the columns a union item list exposes: every column reports string values, is
 * writable, cannot be reset and is never marked for serialization, so subclasses supply only
 * GetValue and SetValue.
 */
using System;
using System.ComponentModel;

namespace LORBEFEN.EntityClasses
{
    public abstract class UnionDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// No attributes are attached, and the given name becomes the column name.
        /// </summary>
        public UnionDescriptor(string name) : base(name, null) { }

        public override Type ComponentType
        {
            get { 
                return typeof(UnionItemList); 
            }
        }

        public override Type PropertyType
        {
            get { 
                return typeof(string); 
            }
        }

        public override bool CanResetValue(object component)
        {
            return false; 
        }

        public override void ResetValue(object component)
        { 
        }

        public override bool IsReadOnly
        {
            get { 
                return false; 
            } 
        }
        
        public override bool ShouldSerializeValue(object component)
        { 
            return false; 
        }
    }
}
