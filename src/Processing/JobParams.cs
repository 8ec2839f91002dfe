namespace LORBEFEN.Processing
{
    using System;
    using System.Collections;
    using System.IO;

    public class JobParams
    {
        public System.Collections.Hashtable Vars;
        public System.Collections.ArrayList cmdParams;
        public IJobParams JobIntf;
        private object _obj;

        public JobParams(IJobParams jobintf)
        {
            this.Vars = new System.Collections.Hashtable();
            this.cmdParams = new System.Collections.ArrayList();
            this.JobIntf = jobintf;
        }

        public static string[] Split(string text, char sep) => 
            Split(text, sep, -1);

        public static string[] Split(string text, char sep, int count) => 
            (count == -1) ? text.Split(new char[] { sep }) : text.Split(new char[] { sep }, count);

        public void LoadFile(string fileName)
        {
            using (StreamReader reader = new StreamReader(fileName))
            {
                string text2;
                while ((text2 = reader.ReadLine()) != null)
                {
                    if (text2.Trim().Length > 0)
                    {
                        // The line must hold a space: a lone command word leaves no second element
                        // and strArray[1] throws. Unknown commands are skipped.
                        string[] strArray = Split(text2, ' ', 2);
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

        /// <summary>
        /// Commands run in file order against the same object, so later ones see earlier changes.
        /// </summary>
        public void Execute(object obj)
        {
            this._obj = obj;
            foreach (Command command in this.cmdParams)
            {
                command.Execute(obj);
            }
        }

        public static string Replace(string original, string pattern, string replacement)
        {
            int startIndex = 0;
            int count = 0;
            int num4 = 0;
            // Matching is done on upper-cased copies, but text is copied from the original so its
            // casing is kept outside the replaced spans.
            string str = original.ToUpper();
            string str2 = pattern.ToUpper();
            // Buffer is sized for the worst case of every pattern-length chunk being a match, e.g.
            // original 10, pattern 2, replacement 5 gives 5*3 = 15 extra chars; shrinking
            // replacements add nothing. An empty pattern divides by zero.
            int num6 = (original.Length / pattern.Length) * (replacement.Length - pattern.Length);
            char[] chArray = new char[original.Length + Math.Max(0, num6)];
            while ((count = str.IndexOf(str2, startIndex)) != -1)
            {
                for (int i = startIndex; i < count; i++)
                {
                    chArray[num4++] = original[i];
                }
                for (int j = 0; j < replacement.Length; j++)
                {
                    chArray[num4++] = replacement[j];
                }
                startIndex = count + pattern.Length;
            }
            // With no match the original instance is returned unchanged rather than a copy.
            if (startIndex == 0)
            {
                return original;
            }
            for (int k = startIndex; k < original.Length; k++)
            {
                chArray[num4++] = original[k];
            }
            return new string(chArray, 0, num4);
        }

        public string Parse(string text)
        {
            // Expansion repeats until a pass finds no '@', so a value that itself holds @name@
            // gets expanded too; a value that always yields another '@' pair never ends.
            while (true)
            {
                int num = -1;
                int index = 0;
                bool flag = false;
                string str = "";
                while (index >= 0)
                {
                    index = text.IndexOf('@', num + 1);
                    if (index == -1)
                    {
                        break;
                    }
                    flag = true;
                    str = str + text.Substring(num + 1, (index - num) - 1);
                    num = text.IndexOf('@', index + 1);
                    if (num == -1)
                    {
                        break;
                    }
                    string varName = text.Substring(index + 1, (num - index) - 1);
                    if (!varName.StartsWith("!"))
                    {
                        // Variable names are looked up lower-cased; an unknown name or a
                        // non-string value inserts nothing.
                        str = str + (this.Vars[varName.ToLower()] as string);
                    }
                    else
                    {
                        // A leading "!" reads a property of the object given to the last Execute
                        // call, so Execute must come first.
                        varName = varName.Substring(1);
                        str = str + CommandProp.GetPropValue(this._obj, varName);
                    }
                    index = text.IndexOf('@', num + 1);
                }
                if (!flag)
                {
                    return text;
                }
                // An unpaired '@' stops expansion and returns the text as of that pass, keeping
                // what was already filled in.
                if ((index != -1) && (num == -1))
                {
                    return text;
                }
                if ((num != -1) && (index == -1))
                {
                    str = str + text.Substring(num + 1);
                }
                text = str;
            }
        }
    }
}
