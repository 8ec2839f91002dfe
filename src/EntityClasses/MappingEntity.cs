/*
 * Extends the generated Mapping entity with lookups over its mapping links and a settings store
 * kept in the base Options string. GetOptions parses Options into an OptionsDict and SetOptions
 * writes a whole dictionary back, so every option read reparses the string and every write
 * rebuilds it. OrderedConsolidation, OptimizedCompare and DiffNullAndEmpty cache their parsed
 * value in nullable fields after the first read. EmptyHandling and the generic GetOption/SetOption
 * pair reparse on each call. CalcNewLineCorrection derives the in-memory NewLineCorrection flag
 * from an option and from the tasks of the solution that owns this mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.HelperClasses;
namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'Mapping'.<br/><br/></summary>
	[Serializable]
	public class MappingEntity : MappingEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		private bool? ordered;
		/// <summary>
		/// Null means the option has not been read from Options yet. Once the getter fills it,
		/// later changes made to Options by other means, such as SetOption with the same key, are
		/// not seen by the property.
		/// </summary>
		private bool? optimizedCompare;
		private bool? includeExceptions;
		private bool? diffnullandempty;
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>CTor</summary>
		public MappingEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.MappingEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Mapping which data should be fetched into this Mapping object</param>
		public MappingEntity(System.Int32 rowID):base(rowID)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Mapping which data should be fetched into this Mapping object</param>
		/// <param name="validator">The custom validator object for this MappingEntity</param>
		public MappingEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.MappingValidator validator):base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Mapping which data should be fetched into this Mapping object</param>
		/// <param name="validator">The custom validator object for this MappingEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public MappingEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.MappingValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public MappingEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info">The serialization info to deserialize from.</param>
		/// <param name="context">The streaming context.</param>
		private MappingEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode

        public int IndexOfSource(string columnName)
        {
            // Both sides are lowered with the current culture's rules, so matching ignores case.
            // The first matching link wins: for links with source columns [Id, Name], "NAME" gives
            // 1.
            columnName = columnName.ToLower();
            for (int idx = 0; idx < MappingLink.Count; idx++)
            {
                if (MappingLink[idx].SourceColumn.ToLower() == columnName) return idx;
            }
            // Reached when no link matches, including when MappingLink is empty.
            return -1;
        }

        /// <summary>
        /// Same linear, case-insensitive, first-match search as IndexOfSource, but over
        /// TargetColumn.
        /// </summary>
        public int IndexOfTarget(string columnName)
        {
            columnName = columnName.ToLower();
            for (int idx = 0; idx < MappingLink.Count; idx++)
            {
                if (MappingLink[idx].TargetColumn.ToLower() == columnName) return idx;
            }
            return -1;
        }

        /// <summary>
        /// Backed by the "OrderedConsolidation" option. A missing or unparsable value reads as
        /// false, and bool.TryParse accepts any casing of True or False.
        /// </summary>
        public bool OrderedConsolidation
        {
            get 
            {
                if (!this.ordered.HasValue)
                {
                    var opt = this.GetOptions();
                    string value = string.Empty;
                    bool orderedVal = false;
                    if (opt.TryGetValue("OrderedConsolidation", out value))
                        bool.TryParse(value, out orderedVal);
                    this.ordered = orderedVal;
                }
                return this.ordered.GetValueOrDefault(); 
            }
            set 
            { 
                // Options is rewritten only when the cache is empty or the value changes. Setting
                // false on a mapping whose flag was never read therefore still stores "False".
                if (!this.ordered.HasValue || this.ordered.Value != value)
                {
                    this.ordered = value;
                    var opt = this.GetOptions();
                    if (opt.ContainsKey("OrderedConsolidation"))
                        opt["OrderedConsolidation"] = this.ordered.ToString();
                    else
                        opt.Add("OrderedConsolidation", this.ordered.ToString());
                    this.SetOptions(opt);
                }
            }
        }

        /// <summary>
        /// Same cached read and conditional write as OrderedConsolidation, under the key
        /// "OptimizedCompare".
        /// </summary>
        public bool OptimizedCompare
        {
            get
            {
                if (!this.optimizedCompare.HasValue)
                {
                    var opt = this.GetOptions();
                    string value = string.Empty;
                    bool opti = false;
                    if (opt.TryGetValue("OptimizedCompare", out value))
                        bool.TryParse(value, out opti);
                    this.optimizedCompare = opti;
                }
                return this.optimizedCompare.GetValueOrDefault(); 
            }
            set
            {
                if (!this.optimizedCompare.HasValue || this.optimizedCompare.Value != value)
                {
                    this.optimizedCompare = value;
                    var opt = this.GetOptions();
                    if (opt.ContainsKey("OptimizedCompare"))
                        opt["OptimizedCompare"] = this.optimizedCompare.ToString();
                    else
                        opt.Add("OptimizedCompare", this.optimizedCompare.ToString());
                    this.SetOptions(opt);
                }
            }
        }

        /// <summary>
        /// Not cached, so each read reparses Options. A missing key or a stored None reads as
        /// Default, and the setter stores Default in place of None, so a link that defers to its
        /// mapping gets a concrete rule.
        /// </summary>
        public ConsEmptyFieldHandling EmptyHandling
        {
            get 
            {
                var opt = this.GetOptions();
                string value = "";
                var handl = ConsEmptyFieldHandling.Default;
                if (opt.TryGetValue("EmptyHandling", out value))
                {
                    // If the stored text is not a member name, Enum.TryParse sets handl to the
                    // enum's zero value rather than keeping Default.
                    Enum.TryParse(value, out handl);
                    if (handl == ConsEmptyFieldHandling.None)
                        handl = ConsEmptyFieldHandling.Default;

                }
                return handl;
            }
            set
            {
                var opt = this.GetOptions();
                var handling = value == ConsEmptyFieldHandling.None ? ConsEmptyFieldHandling.Default : value;
                opt["EmptyHandling"] = handling.ToString();
                this.SetOptions(opt);
            }
        }

        /// <summary>
        /// Returns defaultValue only when the key is absent. A key stored with an empty value
        /// returns the empty string.
        /// </summary>
        public string GetOption(string optionName, string defaultValue)
        {
            var opt = this.GetOptions();
            string value = "";
            if (!opt.TryGetValue(optionName, out value))
                return defaultValue;
            return value;
        }

        public void SetOption(string optionName, string value)
        {
            var opt = this.GetOptions();
            // The indexer adds a missing key or replaces an existing one, as GetOptions also
            // relies on.
            opt[optionName] = value;
            this.SetOptions(opt);
        }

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
        /// A value containing '=' is written with the 0x01 separator. Because the key then ends at
        /// the 0x01, GetOptions splits at that point and leaves the '=' inside the value.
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
                // Removes the NUL appended after the last pair.
                optionsBuilder.Length--;
                this.Options = optionsBuilder.ToString();
            }
            else
                this.Options = "";
        }

        /// <summary>
        /// Only forwards to the generated related collection.
        /// </summary>
        public override LORBEFEN.CollectionClasses.MappingLinkCollection MappingLink
        {
            get
            {
                return base.MappingLink;
            }
        }

        /// <summary>
        /// Plain in-memory flag that is not stored in Options. It stays false until
        /// CalcNewLineCorrection sets it.
        /// </summary>
        public bool NewLineCorrection { get; set; }

        /// <summary>
        /// Refreshes NewLineCorrection in two steps. First it takes the "NewLineCorrection" option,
        /// which defaults to "true". It then clears the flag if any task of the first related
        /// task's solution has a Name equal to this mapping's Target and a data source whose
        /// SingleTableConsolidation value is exactly "True".
        /// </summary>
        public void CalcNewLineCorrection()
        {
            HelperClasses.DbUtils.ClearAllInstances();
            bool nlcCorrection = true;
            // If the stored option does not parse as a boolean, the flag keeps its previous value.
            if (bool.TryParse(GetOption("NewLineCorrection", "true"), out nlcCorrection))
                this.NewLineCorrection = nlcCorrection;
            // Needs at least one entity in Task. The comparison with "True" is a case-sensitive
            // string match, so a stored "true" does not disable the correction.
            foreach (LORBEFEN.EntityClasses.TaskEntity task in this.Task[0].Solution.Tasks)
                if (task.Name == this.Target && task.DataSource.GetValue("SingleTableConsolidation") == "True")
                {
                    this.NewLineCorrection = false; // disable newline correction when it belongs to single table consolidation
                    return;
                }
        }

        /// <summary>
        /// Cached like OrderedConsolidation, under the key "DiffNullAndEmpty".
        /// TreatEmptyStringAsString always returns the opposite value.
        /// </summary>
        public bool DiffNullAndEmpty
        {
            get
            {
                if (!this.diffnullandempty.HasValue)
                {
                    var opt = this.GetOptions();
                    string value = string.Empty;
                    bool inex = false;
                    if (opt.TryGetValue("DiffNullAndEmpty", out value))
                        bool.TryParse(value, out inex);
                    this.diffnullandempty = inex;
                }
                return this.diffnullandempty.GetValueOrDefault();
            }
            set
            {
                if (!this.diffnullandempty.HasValue || this.diffnullandempty.Value != value)
                {
                    this.diffnullandempty = value;
                    var opt = this.GetOptions();
                    if (opt.ContainsKey("DiffNullAndEmpty"))
                        opt["DiffNullAndEmpty"] = this.diffnullandempty.ToString();
                    else
                        opt.Add("DiffNullAndEmpty", this.diffnullandempty.ToString());
                    this.SetOptions(opt);
                }
            }
        }

        public bool TreatEmptyStringAsString
        {
            get { return !this.DiffNullAndEmpty; }
        }

        // __LLBLGENPRO_USER_CODE_REGION_END
	}
}
