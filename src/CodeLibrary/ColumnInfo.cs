/*
 * Describes one exported column: its current and original name, CLR type, string length, and
 * whether it is included in the export.
 */
using System;

namespace LORBEFEN.CodeLibrary
{
    public class ColumnInfo
    {
        Type m_Type;
        int _length;

        public string OriginalName;

        public string Name;
        public Type Type
        {
            get { return m_Type; }
            set
            {
                m_Type = value;
                if (m_Type != typeof(string))
                    Length = 0;
            }
        }

        public int Length
        {
            get
            {
                return _length;
            }
            set { _length = value; }
        }

        public bool Include = true;

        public ColumnInfo(string name, Type type, int length = -1)
        {
            Name = name;
            Length = length;
            // Type is set after Length, so any non-string type resets Length to 0, while a string
            // keeps the default -1, which GetSQLColumnDef writes as nvarchar(max).
            Type = type;
            OriginalName = name;
        }
    }
}
