/*
 * Loads a line-based job script into a list of command objects, runs them against a target object,
 * and offers text helpers that those commands can use. LoadFile turns each non-blank line into a
 * Command chosen by its first word, and Execute records the target and runs the commands in file
 * order. Parse expands @name@ from Vars and @!name@ from a property of the target recorded by the
 * last Execute, so @!name@ references can only resolve once Execute has set that target. Replace
 * is a case-insensitive substring replacement.
 */
namespace LORBEFEN.Processing
{
    using System;
    using System.Collections;
    using System.IO;

    public class JobParams
    {
        /// <summary>
        /// Parse looks keys up in lower case, so only lower-case keys can ever be matched.
        /// </summary>
        public System.Collections.Hashtable Vars;
        public System.Collections.ArrayList cmdParams;
        public IJobParams JobIntf;
        /// <summary>
        /// Set by Execute and read by Parse to resolve @!name@ references.
        /// </summary>
        private object _obj;

        public JobParams(IJobParams jobintf)
        {
            this.Vars = new System.Collections.Hashtable();
            this.cmdParams = new System.Collections.ArrayList();
            this.JobIntf = jobintf;
        }

        public static string[] Split(string text, char sep) => 
            Split(text, sep, -1);

        /// <summary>
        /// A count of -1 means no limit. LoadFile passes 2, so everything after the first space
        /// stays in one piece.
        /// </summary>
        public static string[] Split(string text, char sep, int count) => 
            (count == -1) ? text.Split(new char[] { sep }) : text.Split(new char[] { sep }, count);

        public void LoadFile(string fileName)
        {
            using (StreamReader reader = new StreamReader(fileName))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Blank and whitespace-only lines are skipped.
                    if (line.Trim().Length > 0)
                    {
                        string[] strArray = Split(line, ' ', 2);
                        // The command word is matched case-insensitively, and words other than the
                        // four below add nothing.
                        string cmd = strArray[0].ToLower();
                        string statement = strArray[1];
                        switch (cmd)
                        {
                            case "set":
                                this.cmdParams.Add(new CommandPropSet(this, statement));
                                break;
                            case "replace":
                                this.cmdParams.Add(new CommandPropReplace(this, statement));
                                break;
                            case "var":
                                this.cmdParams.Add(new CommandVar(this, statement));
                                break;
                            case "sysset":
                                this.cmdParams.Add(new CommandSysSet(this, statement));
                                break;
                        }
                    }
                }
            }
        }

        public void Execute(object obj)
        {
            // Stored before the commands run, so any command that calls Parse can resolve @!name@
            // against this object.
            this._obj = obj;
            foreach (Command command in this.cmdParams)
            {
                command.Execute(obj);
            }
        }

        public static string Replace(string original, string pattern, string replacement)
        {
            int startIndex = 0;
            int matchIndex = 0;
            int length = 0;
            string upperOriginal = original.ToUpper();
            string upperPattern = pattern.ToUpper();
            // The buffer holds the worst case: at most Length / pattern.Length matches, each
            // growing the text by the length difference. For "aXbX", "x" and "yy" that is 4 + 4 =
            // 8 chars, of which the result "ayybyy" uses 6.
            int extraLength = (original.Length / pattern.Length) * (replacement.Length - pattern.Length);
            char[] buffer = new char[original.Length + Math.Max(0, extraLength)];
            // Matching runs on upper-cased copies so it ignores case, while the copied text keeps
            // the original casing.
            while ((matchIndex = upperOriginal.IndexOf(upperPattern, startIndex)) != -1)
            {
                for (int i = startIndex; i < matchIndex; i++)
                {
                    buffer[length++] = original[i];
                }
                for (int j = 0; j < replacement.Length; j++)
                {
                    buffer[length++] = replacement[j];
                }
                startIndex = matchIndex + pattern.Length;
            }
            // When nothing matched, the original string is returned as is.
            if (startIndex == 0)
            {
                return original;
            }
            for (int k = startIndex; k < original.Length; k++)
            {
                buffer[length++] = original[k];
            }
            return new string(buffer, 0, length);
        }

        public string Parse(string text)
        {
            // Each pass expands one level, and its output is scanned again. Values that themselves
            // contain @name@ are therefore expanded too, until a pass finds no '@'.
            while (true)
            {
                int closeIndex = -1;
                int index = 0;
                bool found = false;
                string expanded = "";
                while (index >= 0)
                {
                    index = text.IndexOf('@', closeIndex + 1);
                    if (index == -1)
                    {
                        break;
                    }
                    found = true;
                    expanded = expanded + text.Substring(closeIndex + 1, (index - closeIndex) - 1);
                    closeIndex = text.IndexOf('@', index + 1);
                    if (closeIndex == -1)
                    {
                        break;
                    }
                    string varName = text.Substring(index + 1, (closeIndex - index) - 1);
                    if (!varName.StartsWith("!"))
                    {
                        // A missing variable yields null, which concatenates as nothing.
                        expanded = expanded + (this.Vars[varName.ToLower()] as string);
                    }
                    else
                    {
                        varName = varName.Substring(1);
                        expanded = expanded + CommandProp.GetPropValue(this._obj, varName);
                    }
                    index = text.IndexOf('@', closeIndex + 1);
                }
                if (!found)
                {
                    return text;
                }
                // An opening '@' with no closing one ends parsing and returns this pass's input
                // without this pass's expansions.
                if ((index != -1) && (closeIndex == -1))
                {
                    return text;
                }
                if ((closeIndex != -1) && (index == -1))
                {
                    // Appends the text after the last closing '@'. For example, "a@x@b" with x =
                    // "1" gives "a" + "1" + "b" = "a1b".
                    expanded = expanded + text.Substring(closeIndex + 1);
                }
                text = expanded;
            }
        }
    }
}
