/*
 * Holds one external transfer's service, object and file names plus paired lists of actions and
 * fields with captions. Fixup, which needs all four lists set, drops empty entries, aligns and
 * fills captions, then trims each field name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORBEFEN.Datasource;
using System.IO;
#region UsingDirectives2 file

using LORBEFEN.EntityClasses;

#endregion UsingDirectives2 file

namespace LORBEFEN.Processing
{
    public class ExternalAccess
	{
        /// <summary>
        /// Constructor
        /// </summary>
        public ExternalAccess(string serviceName, string objectName, string file)
        {
            ServiceName = serviceName;
            ObjectName = objectName;
            File = file;
        }

        /// <summary>
        /// What web service do we use
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// What object in the web service do we use
        /// </summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// What file are we transferring
        /// </summary>
        public string File { get; set; }

        public List<string> AllowedActions { get; set; }

        public List<string> ActionNames { get; set; }

        public List<string> FieldNames { get; set; }

        public List<string> FieldCaptions { get; set; }

        /// <summary>
        /// Captions are filled before names are trimmed, so a field "[Name]" with no caption keeps
        /// caption "[Name]" while its name becomes "Name".
        /// </summary>
        internal void Fixup()
        {
            Fixup(AllowedActions, ActionNames);
            Fixup(FieldNames, FieldCaptions);

            for (int i=0; i < FieldNames.Count; i++)
            {
                var f = FieldNames[i];
                // Keeps text after the first comma, e.g. "Table,Name" becomes "Name".
                if (f.Contains(","))
                {
                    f = f.Substring(f.IndexOf(",") + 1);
                    FieldNames[i] = f;
                }
                else if (f.Contains("["))
                {
                    // Keeps text after the first "[" and drops the last character, e.g. "x[Name]"
                    // becomes "Name".
                    f = f.Substring(f.IndexOf("[") + 1);
                    f = f.Substring(0, f.Length - 1);
                    FieldNames[i] = f;
                }
            }
        }

        private void Fixup(List<string> data, List<string> caption)
        {
            // Walks backwards so RemoveAt never shifts unchecked indexes; the caption at that
            // index goes too, keeping both lists aligned.
            for (int i = data.Count-1; i >=0 ; i--)
            {
                if (data[i] == "")
                {
                    data.RemoveAt(i);
                    if (i < caption.Count) caption.RemoveAt(i);
                }
            }

            // Blank or missing captions fall back to the data value; surplus captions stay.
            for (int i = 0; i < data.Count; i++)
            {
                if (caption.Count > i)
                {
                    if (caption[i] == "") caption[i] = data[i];
                }
                else
                    caption.Add(data[i]);
            }
        }
    }
}
