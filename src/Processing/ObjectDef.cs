/*
 * Wraps a DiagramEntity so that it displays and sorts by the diagram's name.
 */
using System;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.Processing
{
    public class ObjectDef : IComparable
    {
        private DiagramEntity _diagram;

        public ObjectDef(DiagramEntity diagram)
        {
            _diagram = diagram;
        }

        public override string ToString()
        {
            return _diagram.Name;
        }

        public DiagramEntity Diagram
        {
            get { return _diagram; }
        }

        public int CompareTo(object obj)
        {
            // Compares against obj.ToString(), so any object whose text equals the name sorts as
            // equal.
            return _diagram.Name.CompareTo(obj.ToString());
        }
    }
}
