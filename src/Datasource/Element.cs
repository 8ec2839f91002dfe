using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// Base of the dbdict/dblink unload parsers. Data holds the text still to parse; the GetNext*
    /// readers take their part from the front of Data. Arrays are written {..}, structures [..],
    /// items are separated by commas and strings are double-quoted with backslash escapes.
    /// </summary>
    public class Element
    {
        public string Data = "";
        protected string _error;

        public virtual bool Initialize(string data)
        {
            Data = data ?? "";
            return true;
        }

        public virtual bool Execute(Element parent)
        {
            return string.IsNullOrEmpty(_error);
        }

        /// <summary>Index of the separator or end that closes the item starting at start.</summary>
        private int ItemEnd(int start)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < Data.Length; i++)
            {
                char c = Data[i];
                if (quoted)
                {
                    if (c == '\\') i++;
                    else if (c == '"') quoted = false;
                    continue;
                }
                switch (c)
                {
                    case '"': quoted = true; break;
                    case '{': case '[': depth++; break;
                    case '}': case ']':
                        depth--;
                        if (depth < 0) return i;
                        break;
                    case ',':
                        if (depth == 0) return i;
                        break;
                }
            }
            return Data.Length;
        }

        private int SkipBlanks(int i)
        {
            while (i < Data.Length && char.IsWhiteSpace(Data[i])) i++;
            return i;
        }

        /// <summary>Takes the next comma-separated item (nested brackets and quotes kept whole) and its separator.</summary>
        public string GetNextChunk()
        {
            int start = SkipBlanks(0);
            int end = ItemEnd(start);
            string chunk = Data.Substring(start, end - start).Trim();
            Data = end < Data.Length ? Data.Substring(end + 1) : "";
            return chunk;
        }

        /// <summary>Takes the next {..} array and returns its content; the following separator is taken too when skipSeparator is set.</summary>
        public string GetNextObject(bool skipSeparator = true)
        {
            return GetNextBracketed('{', '}', skipSeparator);
        }

        /// <summary>Takes the next [..] structure and returns its content with the following separator.</summary>
        public string GetNextStruct()
        {
            return GetNextBracketed('[', ']', true);
        }

        /// <summary>An item that does not open with the bracket is taken as a plain chunk.</summary>
        private string GetNextBracketed(char open, char close, bool skipSeparator)
        {
            int start = SkipBlanks(0);
            if (start >= Data.Length || Data[start] != open)
                return GetNextChunk();
            int end = ItemEnd(start + 1);
            while (end < Data.Length && Data[end] == ',')
                end = ItemEnd(end + 1);
            string content = Data.Substring(start + 1, Math.Max(0, end - start - 1));
            int rest = SkipBlanks(Math.Min(end + 1, Data.Length));
            if (skipSeparator && rest < Data.Length && Data[rest] == ',') rest++;
            Data = Data.Substring(rest);
            return content;
        }

        /// <summary>Takes the next line of Data; gives "" at the end.</summary>
        public string GetNextLine()
        {
            int nl = Data.IndexOf('\n');
            string line = nl < 0 ? Data : Data.Substring(0, nl);
            Data = nl < 0 ? "" : Data.Substring(nl + 1);
            return line.TrimEnd('\r');
        }

        /// <summary>Removes the surrounding quotes and backslash escapes of a string item.</summary>
        public static string Dequote(string s)
        {
            if (s == null) return null;
            s = s.Trim();
            if (s.Length < 2 || s[0] != '"' || s[s.Length - 1] != '"') return s;
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 1; i < s.Length - 1; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length - 1) i++;
                sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>The item as an integer; empty, null or non-numeric items give 0.</summary>
        public static int ToInt(string s)
        {
            int value;
            return int.TryParse(Dequote(s), out value) ? value : 0;
        }
    }

    /// <summary>An element of the dbdict that can show itself in a tree view.</summary>
    public class DbDictElement : Element
    {
        public virtual TreeNode AppendToThree(TreeNode rootNode)
        {
            return rootNode;
        }

        /// <summary>The SELECT that reads this element's data; elements without a table give "".</summary>
        public virtual string SQL()
        {
            return string.Empty;
        }
    }

    /// <summary>A {..} array of plain items, dequoted into array.</summary>
    public class ArrayElement : Element
    {
        public ArrayList array = new ArrayList();

        public override bool Execute(Element parent)
        {
            while (Data.Trim().Length > 0)
                array.Add(Dequote(GetNextChunk()));
            return base.Execute(parent);
        }
    }
}
