/*
 * Extends the generated MappingLink entity with typed views over two stored values: the integer
 * MappingType and the Options string. Each boolean role property tests one MappingType code, and
 * clearing the role that is currently set moves the link back to Manual (code 0). The remaining
 * properties read and write named entries through GetOptions and SetOptions, which use the same
 * NUL-separated text format as MappingEntity. These entries are reparsed on every access, with no
 * caching. FinalEmptyHandling combines this link's own empty-field setting with the one on its
 * parent Mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'MappingLink'.<br/><br/></summary>
	[Serializable]
	public class MappingLinkEntity : MappingLinkEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>CTor</summary>
		public MappingLinkEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.MappingLinkEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for MappingLink which data should be fetched into this MappingLink object</param>
		public MappingLinkEntity(System.Int32 rowID):base(rowID)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for MappingLink which data should be fetched into this MappingLink object</param>
		/// <param name="validator">The custom validator object for this MappingLinkEntity</param>
		public MappingLinkEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.MappingLinkValidator validator):base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for MappingLink which data should be fetched into this MappingLink object</param>
		/// <param name="validator">The custom validator object for this MappingLinkEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public MappingLinkEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.MappingLinkValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public MappingLinkEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info">The serialization info to deserialize from.</param>
		/// <param name="context">The streaming context.</param>
		private MappingLinkEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode

        public bool IsKey
        {
            get
            {
                return (this.MappingType == 3);
            }
            // Setting true stores code 3. Setting false changes MappingType only if the link is
            // currently a key, so a link at code 2 stays automatic after IsKey = false.
            set
            {
                if (value)
                    this.MappingType = 3;
                else if (this.IsKey)
                    this.Manual = true;
            }
        }

        /// <summary>
        /// Code 2, with the same set and clear rules as IsKey.
        /// </summary>
        public bool Automatic
        {
            get
            {
                return (this.MappingType == 2);
            }
            set
            {
                if (value)
                    this.MappingType = 2;
                else if (this.Automatic)
                    this.Manual = true;
            }
        }

        /// <summary>
        /// Code 0 is the fallback used whenever another role is cleared. Setting Manual to false
        /// does nothing, because no other code would follow from it.
        /// </summary>
        public bool Manual
        {
            get { return (this.MappingType == 0); }
            set 
            {
                if (value)
                    this.MappingType = 0;
            }
        }

        /// <summary>
        /// ExportOnly, OrderOnly and DisplayOnly use codes 4, 5 and 6 with the same set and clear
        /// rules. A code outside 0 and 2–6, such as 1, makes every role getter return false.
        /// </summary>
        public bool ExportOnly
        {
            get
            {
                return (this.MappingType == 4);
            }
            set
            {
                if (value)
                    this.MappingType = 4;
                else if (this.ExportOnly)
                    this.Manual = true;
            }
        }

        public bool OrderOnly
        {
            get
            {
                return (this.MappingType == 5);
            }
            set
            {
                if (value)
                    this.MappingType = 5;
                else if (this.OrderOnly)
                    this.Manual = true;
            }
        }

        public bool DisplayOnly
        {
            get
            {
                return (this.MappingType == 6);
            }
            set
            {
                if (value)
                    this.MappingType = 6;
                else if (this.DisplayOnly)
                    this.Manual = true;
            }
        }

        /// <summary>
        /// Read-only; true for OrderOnly or DisplayOnly links, that is, codes 5 and 6.
        /// </summary>
        public bool Auxiliary
        {
            get
            {
                return this.OrderOnly || this.DisplayOnly;
            }
        }

        /// <summary>
        /// Stored under "RequiresField". A null, empty or whitespace-only value removes the key
        /// instead of storing it.
        /// </summary>
        public string RequiresField
        {
            get 
            {
                var opt = this.GetOptions();
                string value = string.Empty;
                opt.TryGetValue("RequiresField", out value);
                return value; 
            }
            set 
            {
                var opt = this.GetOptions();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    if (opt.ContainsKey("RequiresField"))
                        opt["RequiresField"] = value;
                    else
                        opt.Add("RequiresField", value);
                }
                else
                    opt.Remove("RequiresField");
                this.SetOptions(opt);
            }
        }

        /// <summary>
        /// Backed by the key "HandleAsDateTime", not "IsDateTime". A missing or unparsable value
        /// reads as false, and the setter always writes "True" or "False" rather than removing the
        /// key.
        /// </summary>
        public bool IsDateTime
        {
            get
            {
                var opt = this.GetOptions();
                string value = string.Empty;
                bool isDateTime = false;
                if (opt.TryGetValue("HandleAsDateTime", out value))
                    bool.TryParse(value, out isDateTime);
                return isDateTime;
            }
            set
            {
                var opt = this.GetOptions();
                if (opt.ContainsKey("HandleAsDateTime"))
                    opt["HandleAsDateTime"] = value.ToString();
                else
                    opt.Add("HandleAsDateTime", value.ToString());
                this.SetOptions(opt);
            }
        }

        /// <summary>
        /// Same read and write pattern as IsDateTime, under the key "HandleAsIs".
        /// </summary>
        public bool HandleAsIs
        {
            get
            {
                var opt = this.GetOptions();
                string value = string.Empty;
                bool handleAsIs = false;
                if (opt.TryGetValue("HandleAsIs", out value))
                    bool.TryParse(value, out handleAsIs);
                return handleAsIs;
            }
            set
            {
                var opt = this.GetOptions();
                if (opt.ContainsKey("HandleAsIs"))
                    opt["HandleAsIs"] = value.ToString();
                else
                    opt.Add("HandleAsIs", value.ToString());
                this.SetOptions(opt);
            }
        }

        /// <summary>
        /// Gives short labels for four members, and an empty string for any other value, including
        /// None when the link has no setting of its own. It reads this link's EmptyHandling rather
        /// than FinalEmptyHandling, so a rule inherited from the mapping shows as empty.
        /// </summary>
        public string EmptyHandlingDisplayShort
        {
            get
            {
                switch (EmptyHandling)
                {
                    case ConsEmptyFieldHandling.Default:
                        return "Allow";
                    case ConsEmptyFieldHandling.Ignore:
                        return "Ignore";
                    case ConsEmptyFieldHandling.ManSource:
                        return "Mand. source";
                    case ConsEmptyFieldHandling.ManSourceOrElseTarget:
                        return "Mand. src/tgt";
                }
                return "";
            }
        }

        /// <summary>
        /// None means the link has no setting of its own: a missing key reads as None, and setting
        /// None removes the key. MappingEntity.EmptyHandling, by contrast, never stores None.
        /// </summary>
        public ConsEmptyFieldHandling EmptyHandling
        {
            get
            {
                var opt = this.GetOptions();
                string value = "";
                var handl = ConsEmptyFieldHandling.None;
                if (opt.TryGetValue("EmptyHandling", out value))
                    Enum.TryParse(value, out handl);
                return handl;
            }
            set
            {
                var opt = this.GetOptions();
                if (value == ConsEmptyFieldHandling.None)
                    opt.Remove("EmptyHandling");
                else
                    opt["EmptyHandling"] = value.ToString();
                this.SetOptions(opt);
            }
        }

        /// <summary>
        /// Resolves the rule in effect. A DisplayOnly link always gets Ignore; otherwise the link's
        /// own setting wins, and None defers to the parent Mapping. For example, a manual link with
        /// no EmptyHandling entry, under a mapping that stores Ignore, resolves to Ignore.
        /// </summary>
        public ConsEmptyFieldHandling FinalEmptyHandling
        {
            get
            {
                if (this.DisplayOnly)
                    return ConsEmptyFieldHandling.Ignore;
                var handling = this.EmptyHandling;
                if (handling == ConsEmptyFieldHandling.None)
                    return this.Mapping.EmptyHandling;
                return handling;
            }
        }

        /// <summary>
        /// Stored by member name under the "DataType" option.
        /// </summary>
        public enum ConsolidationOrderDataType
        {
            System,
            Integer
        }

        public ConsolidationOrderDataType DataType
        {
            get
            {
                var opt = this.GetOptions();
                string value = string.Empty;
                var dataType = ConsolidationOrderDataType.System;
                // A missing key yields System, and a stored name is matched without regard to
                // case. Unlike the other options, text that Enum.Parse cannot match throws an
                // exception instead of falling back to a default.
                if (opt.TryGetValue("DataType", out value))
                    dataType = (ConsolidationOrderDataType)Enum.Parse(typeof(ConsolidationOrderDataType), value, true);
                return dataType;
            }
            // Always writes the key, so after any set even System is stored explicitly.
            set
            {
                var opt = this.GetOptions();
                if (opt.ContainsKey("DataType"))
                    opt["DataType"] = value.ToString();
                else
                    opt.Add("DataType", value.ToString());
                this.SetOptions(opt);
            }
        }

        /// <summary>
        /// Same parsing as MappingEntity.GetOptions: entries are separated by NUL and split once at
        /// the first '=' or 0x01, and an entry with no separator is skipped.
        /// </summary>
        private OptionsDict GetOptions()
        {
            string[] optArr = this.Options.Split((char)0x00);
            OptionsDict optDict = new OptionsDict();
            foreach (string opt in optArr)
            {
                string[] pair = opt.Split(new char[] { '=', (char)0x01 }, 2);
                if (pair.Length == 2)
                    optDict[pair[0]] = pair[1];
            }
            return optDict;
        }

        /// <summary>
        /// Writes an empty Options string when no entries remain, for example after RequiresField
        /// and EmptyHandling removals empty the dictionary. Otherwise it joins the pairs with NUL
        /// and drops the trailing one, choosing 0x01 as the separator for values that contain '='.
        /// </summary>
        private void SetOptions(OptionsDict options)
        {
            if (options.Count > 0)
            {
                StringBuilder optionsBuilder = new StringBuilder();
                foreach (string key in options.Keys)
                {
                    char separator = options[key].Contains("=") ? (char)0x01 : '=';
                    optionsBuilder.AppendFormat("{0}{1}{2}\0", key, separator, options[key]);
                }
                optionsBuilder.Length--;
                this.Options = optionsBuilder.ToString();
            }
            else
                this.Options = "";
        }

        /// <summary>
        /// Prefixes Name with "_DUMMY_", so Name "Amount" gives "_DUMMY_Amount".
        /// </summary>
        public string DummyName
        {
            get { return string.Format("_DUMMY_{0}", this.Name); }
        }

        // __LLBLGENPRO_USER_CODE_REGION_END
	}
}
