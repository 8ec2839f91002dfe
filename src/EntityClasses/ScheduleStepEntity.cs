using System;
using System.Collections;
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
	/// <summary>Entity class which represents the entity 'ScheduleStep'.<br/><br/></summary>
	[Serializable]
	public class ScheduleStepEntity : ScheduleStepEntityBase
	{
		/// <summary>Initializes a new instance of the <see cref="ScheduleStepEntity"/> class.</summary>
		public ScheduleStepEntity():base(new PropertyDescriptorFactory(), new ScheduleStepEntityFactory())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="ScheduleStepEntity"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleStep which data should be fetched into this ScheduleStep object</param>
		public ScheduleStepEntity(System.Int32 rowID):base(rowID)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="ScheduleStepEntity"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleStep which data should be fetched into this ScheduleStep object</param>
		/// <param name="validator">The custom validator object for this ScheduleStepEntity</param>
		public ScheduleStepEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ScheduleStepValidator validator):base(rowID, validator)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="ScheduleStepEntity"/> class.</summary>
		/// <param name="rowID">PK value for ScheduleStep which data should be fetched into this ScheduleStep object</param>
		/// <param name="validator">The custom validator object for this ScheduleStepEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use when this instance needs to resolve a property descriptor.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when an instances of this entity type has to be created. This passed factory is going to be the singleton instance of each Entity class</param>
		public ScheduleStepEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ScheduleStepValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="ScheduleStepEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when an instances of this entity type has to be created. This passed factory is going to be the singleton instance of each Entity class</param>
		public ScheduleStepEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="info">The serialization info to use to deserialize the instance</param>
		/// <param name="context">The serialization context to use to deserialize the instance</param>
		private ScheduleStepEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			
			// __LLBLGENPRO_USER_CODE_REGION_END

		}

		public OptionsDict GetOptions()
        {
            string[] items = this.Options.Split(',');
            OptionsDict options = new OptionsDict();
            foreach (string s in items)
            {
                // The limit of 2 keeps any '=' inside the value, so "Path=a=b" gives Path mapped
                // to "a=b". Entries without '=' are skipped. Pairs are separated by ',' here, not
                // by ';' as on the job.
                string[] splitted = s.Split(new char[] { '=' }, 2);
                if (splitted.Length != 2)
                    continue;

                options[splitted[0]] = splitted[1];
            }
            return options;
        }

        public void SetOptions(OptionsDict options)
        {
            if (options.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string key in options.Keys)
                {
                    // A value containing ',' or a key containing '=' will not read back as the
                    // same pair through GetOptions.
                    sb.AppendFormat("{0}={1},", key, options[key]);
                }

                // Drops the trailing comma. The Count check above keeps the length from going to
                // -1 on an empty dictionary.
                sb.Length = sb.Length - 1;
                this.Options = sb.ToString();
            }
            else
            {
                this.Options = "";
            }
        }
        
        public String SolutionName
        {
            get 
            {
                // Task.Solution is not checked, so a Task without a Solution throws
                // NullReferenceException here.
                if (this.Task != null)
                    return this.Task.Solution.Name;

                return "";
            }
        }

        public String TaskName
        {
            get 
            {
                if (this.Task != null)
                    return this.Task.Name;

                return "";
            }
        }

        public String StepType
        {
            get
            {
                if (this.Task != null)
                    return "Task";

                if (this.CustomAction != null)
                    return ((CustomActionEntity.Actions)this.CustomAction.ActionTypeID).ToString();

                return "";
            }
        }
        
        public String DisplayValue
        {
            get
            {
                return this.StepNr + " - " + this.Name; 
            }
        }

        public System.Collections.Hashtable OptionsCollection
        {
            get
            {
                System.Collections.Hashtable result = new System.Collections.Hashtable();

                if (this.Options == "<none>") 
                    return result;

                string[] items = this.Options.Split(',');
                foreach (string item in items)
                {
                    // Unlike GetOptions, this split has no limit, so "a=b=c" keeps only "b".
                    string[] splitted = item.Split("=".ToCharArray());
                    if (splitted.Length < 2)
                        continue;

                    // A repeated key makes Hashtable.Add throw ArgumentException.
                    result.Add(splitted[0], splitted[1]);
                }

                return result;
            }
        }

        /// <summary>What the job does when this step fails, as the exposed ErrorHandlingType (stored value - 1):
        /// the column's default 0, which the upgrade gives existing steps, is Stop.</summary>
        public enum ErrorTypeOptions
        {
            Stop = -1,
            Resume,
            RetryOnce,
            RetryForever,
            RunOtherStepOnce,
            Redirect
        }

        public override int ErrorHandlingType
        {
            get
            {
                // The stored value is one higher than the exposed one: stored 1 reads as 0, and
                // setting 0 stores 1.
                return base.ErrorHandlingType - 1;
            }
            set
            {
                base.ErrorHandlingType = value + 1;
            }
        }
	}
}
