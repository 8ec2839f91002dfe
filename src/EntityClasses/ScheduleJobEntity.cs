using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.RelationClasses;

namespace LORBEFEN.EntityClasses
{
    // __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
    // __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'ScheduleJob'.<br/><br/></summary>
	[Serializable]
	public class ScheduleJobEntity : ScheduleJobEntityBase
	{
        private String m_NextRun;
        private String m_LastRun;
        private String m_Status;
        private String m_Account;
        /// <summary>
        /// Filled on first use by CheckOptions; null means Options has not been parsed yet.
        /// </summary>
        private Dictionary<string, string> _options;
		/// <summary>Initializes a new instance of the <see cref="ScheduleJobEntity"/> class.</summary>
		public ScheduleJobEntity():base(new PropertyDescriptorFactory(), new ScheduleJobEntityFactory())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="ScheduleJobEntity"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleJob which data should be fetched into this ScheduleJob object</param>
		public ScheduleJobEntity(System.Int32 rowID):base(rowID)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="ScheduleJobEntity"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleJob which data should be fetched into this ScheduleJob object</param>
		/// <param name="validator">The custom validator object for this ScheduleJobEntity</param>
		public ScheduleJobEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ScheduleJobValidator validator):base(rowID, validator)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="ScheduleJobEntity"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleJob which data should be fetched into this ScheduleJob object</param>
		/// <param name="validator">The custom validator object for this ScheduleJobEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use when this instance needs to resolve a property descriptor.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when an instances of this entity type has to be created. This passed factory is going to be the singleton instance of each Entity class</param>
		public ScheduleJobEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ScheduleJobValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="ScheduleJobEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when an instances of this entity type has to be created. This passed factory is going to be the singleton instance of each Entity class</param>
		public ScheduleJobEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="info">The serialization info to use to deserialize the instance</param>
		/// <param name="context">The serialization context to use to deserialize the instance</param>
		private ScheduleJobEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			
			// __LLBLGENPRO_USER_CODE_REGION_END

		}

		/// <summary>Gets/sets the member m_NextRun</summary>
        public String NextRun
        {
            get { return m_NextRun; }
            set { m_NextRun = value; }
        }

		/// <summary>Gets/sets the member m_LastRun</summary>
        public String LastRun
        {
            get { return m_LastRun; }
            set { m_LastRun = value; }
        }

		/// <summary>Gets/sets the member m_Status</summary>
        public String Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

		/// <summary>Gets/sets the member m_Account</summary>
        public String Account
        {
            get { return m_Account; }
            set { m_Account = value; }
        }
        public int StepCount
        {
            get
            {
                return this.ScheduleStep.Count;
            }
        }
        public String DisplayValue
        {
            get
            {
                // For example, RowID 12 and JobName "Backup" give "12 - Backup".
                return this.RowID + " - " + this.JobName;
            } 
        }

        public String BatchNr
        {
            get { return this.RowID.ToString(); }
        }

        public String Opt_Normal
        {
            get
            {
                CheckOptions();
                return _options["Normal"];
            }
            set
            {
                CheckOptions();
                _options["Normal"] = value;
            }
        }

        public String Opt_Exception
        {
            get
            {
                CheckOptions();
                return _options["Exception"];
            }
            set
            {
                CheckOptions();
                _options["Exception"] = value;
            }
        }

        public bool Opt_Enabled
        {
            get
            {
                CheckOptions();
                // Boolean.Parse accepts "True" or "False" in any case and throws FormatException
                // on anything else stored under the key.
                return Boolean.Parse(_options["Enabled"]);
            }
            set
            {
                CheckOptions();
                _options["Enabled"] = value.ToString();
            }
        }

        public bool FinalOpt_AltStepError
        {
            get
            {
                // When the global setting is "true" in any letter case, this is on for every job.
                // The job's own flag can only add to it, never turn it off.
                return Core.Settings.Setting("General.GlobalNegateFailedJobs", "False").ToLower() == "true" || this.Opt_AltStepError;
            }
        }

        public bool Opt_AltStepError
        {
            get
            {
                CheckOptions();
                return Boolean.Parse(_options["AltStepError"]);
            }
            set
            {
                CheckOptions();
                _options["AltStepError"] = value.ToString();
            }
        }

        public int Opt_CleanupPeriod
        {
            get
            {
                CheckOptions();
                // -1 is used when no period is stored. A stored value that is not an integer
                // throws FormatException.
                return Int32.Parse(_options["CleanupPeriod"]);
            }
            set
            {
                CheckOptions();
                _options["CleanupPeriod"] = value.ToString();
            }
        }

        public bool Opt_LogToFile
        {
            get
            {
                CheckOptions();
                return Boolean.Parse(_options["FileLog"]);
            }
            set
            {
                CheckOptions();
                _options["FileLog"] = value.ToString();
            }
        }

        public bool Opt_LogToEvent
        {
            get
            {
                CheckOptions();
                return Boolean.Parse(_options["EventLog"]);
            }
            set
            {
                CheckOptions();
                _options["EventLog"] = value.ToString();
            }
        }

        /// <summary>
        /// Writes the whole cache (defaults merged with stored and set values) back into Options as
        /// "Key=Value;" pairs, e.g. "Enabled=True;CleanupPeriod=-1;". The Opt_ setters change only
        /// the cache, so this is the only path by which they reach Options.
        /// </summary>
        public void SetDefaultOptions()
        {
            CheckOptions();
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kvp in this._options)
            {
                sb.Append(kvp.Key);
                sb.Append('=');
                sb.Append(kvp.Value);
                sb.Append(';');
            }
            this.Options = sb.ToString();

        }

        /// <summary>
        /// Builds the option cache once per instance. Defaults are written first, then each
        /// "Key=Value" pair from the stored Options string overwrites them, so missing keys keep
        /// their default and unknown keys are kept. Changes to Options made after the first call
        /// are not seen.
        /// </summary>
        private void CheckOptions()
        {
            if (_options != null) 
                return;

            _options = new Dictionary<string, string>();
            _options["Normal"] = JobCloseOptions.Close.ToString();
            _options["Exception"] = JobCloseOptions.KeepOpen.ToString();
            _options["Enabled"] = "True";
            _options["AltStepError"] = "False";
            _options["EventLog"] = "False";
            _options["FileLog"] = "False";
            _options["CleanupPeriod"] = "-1";

            // A null Options throws here. The trailing ';' written by SetDefaultOptions yields an
            // empty entry, which RemoveEmptyEntries drops.
            foreach (string s in this.Options.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The split has no limit, so "A=b=c" keeps only "b". An entry without '=' throws
                // IndexOutOfRangeException.
                string[] splitted = s.Split('=');
                _options[splitted[0]] = splitted[1];
            }
        }

        public String Name
        {
            get
            {
                return this.JobName;
            }
            set
            {
                this.JobName = value;
            }
        }

	}
}
