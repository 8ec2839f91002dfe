/*
 * Extends the generated Task entity with solution-level logic for each task's data flow, naming,
 * auditing and licensing. GetProducedSources and GetConsumedSources branch on the lower-cased
 * ClassName to work out which tables a task produces and which sources it reads. Consumed sources
 * are often found by walking the owning Solution's Tasks and recursing into related tasks.
 * Renaming goes through the Name setter, which calls BeforeRename while the old name is still in
 * place so that other tasks' mappings and union sources can be repointed. Caption, AuditInd and
 * IsAuthorized cache their results or look up types by reflection.
 */
namespace LORBEFEN.EntityClasses
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Reflection;
    using System.Runtime.Serialization;

    using qx.license;

    using SD.LLBLGen.Pro.ORMSupportClasses;

    using global::LORBEFEN.Core;
    using global::LORBEFEN.ValidatorClasses;
    using global::LORBEFEN.FactoryClasses;
    using global::LORBEFEN.HelperClasses;
    using global::LORBEFEN.RelationClasses;


    /// <summary>
    /// Entity class which represents the entity 'Task', mapped onto the database table 'Task'.<br/><br/>
    /// </summary>
	[Serializable]
	public class TaskEntity : TaskEntityBase, IElementBase, IComparable
	{
        public string OldName;

        /// <summary>
        /// Only the AuditInd setter marks the cache dirty, so changes made straight to
        /// TaskAuditOptions elsewhere are not seen until that setter runs.
        /// </summary>
        private Boolean _auditIndCacheDirty = true;
        private Boolean _auditIndCache;

		/// <summary>
		/// CTor
		/// </summary>
		public TaskEntity()
			: base(new PropertyDescriptorFactory(), new TaskEntityFactory())
		{
		}


		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID"></param>		
		public TaskEntity(System.Int32 rowID) : base(rowID)
        {
		}
	       
        /// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowID"></param>
		/// <param name="validator"></param>		
		public TaskEntity(System.Int32 rowID, TaskValidator validator) : base(rowID, validator)
        {
		}
        		
        
	    /// <summary>
		/// CTor
        /// </summary>
		/// <param name="rowID"></param>
		/// <param name="validator"></param>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory.</param>
		/// <param name="entityFactoryToUse">Entity factory instance</param>		
		public TaskEntity(System.Int32 rowID, TaskValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
        {
		}
    
       
		/// <summary>
		/// Public CTor - Instantiates a new Entity
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">Property descriptor factory.</param>
		/// <param name="entityFactoryToUse">Entity factory instance</param>
		public TaskEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
       


#pragma warning disable 1591
		/// <summary>
		/// Deserialization constructor; the base class restores the entity state from the
		/// serialization info.
		/// </summary>
		private TaskEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {		
	    
        }
#pragma warning restore 1591

        #region Custom Class Members
        #region General
        /// <summary>
        /// Gets the produced sources
        /// </summary>
        /// <param name="sources"></param>
        public void GetProducedSources(Hashtable sources)
        {
            // Matching on the lower-cased class name makes these cases case-insensitive.
            string name = ClassName.ToLower();
            switch (name)
            {
                case "excel":
                    // Only the first Excel source is read, and each of its sheets contributes its
                    // table name as a produced source.
                    if (ExcelSource.Count > 0)
                    {
                        foreach (ExcelSheetEntity sheet in ExcelSource[0].Sheets)
                        {
                            // The first task to claim a table name keeps it, because existing keys
                            // are never overwritten.
                            if (sources.ContainsKey(sheet.TableName) == false)
                            {
                                sources.Add(sheet.TableName, this);
                            }
                        }
                    }
                    break;
                // These task kinds produce no sources of their own.
                case "attributes":
                case "relations":
                case "mapping":
                case "relationmapping":
                    break;
                case "diagram":
                case "textfile":
                case "barcodemanager":
                    // Passing null makes GetSource add the imported table unconditionally.
                    GetSource(sources, null);
                    break;
                case "infra":
                    // These kinds produce their imported table only when the related collection
                    // has at least one entry.
                    GetSource(sources, ConsolidationTask);
                    break;
                case "union":
                    GetSource(sources, Union);
                    break;
                case "ldap":
                    GetSource(sources, LDAPTask);
                    break;
                case "activedirectory":
                    GetSource(sources, ActiveDirectorySource);
                    break;
            }
        }

        /// <summary>
        /// Adds the key Prefix.Value + "IMPORTED_" + Name, mapped to this task, when the collection
        /// is null or not empty. With a prefix "P_" and the name "Orders", the key is
        /// "P_IMPORTED_Orders".
        /// </summary>
        private void GetSource(Hashtable sources, CollectionBase collection)
        {
            if (collection == null || collection.Count > 0)
            {
                string name = Prefix.Value + "IMPORTED_" + Name;
                if (sources.ContainsKey(name) == false)
                {
                    sources.Add(name, this);
                }
            }
        }

        /// <summary>
        /// Adds the sources of the first diagram, as names or as SourceEntity objects, and skips
        /// any entry the list already contains.
        /// </summary>
        public void GetDiagramSource(ArrayList sources, Boolean justName)
        {
            if (Diagram.Count > 0)
            {
                foreach (SourceEntity source in Diagram[0].Sources)
                {
                    if (sources.Contains(source) == false)
                    {
                        if (justName)
                        {
                            sources.Add(source.Name);
                        }
                        else
                        {
                            sources.Add(source);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The public overload always collects names, not entity objects.
        /// </summary>
        public void GetConsumedSources(ArrayList sources)
        {
            GetConsumedSources(sources, true);
        }

        /// <summary>
        /// Each case either adds sources directly or hands off to related tasks in the same
        /// solution, and those tasks append to the same list.
        /// </summary>
        private void GetConsumedSources(ArrayList sources, Boolean justName)
        {
            switch (ClassName.ToLower())
            {
                case "excel":
                case "activedirectory":
                    break;
                case "mapping":
                    // Only the first diagram source whose name is not "servicedesk" (compared
                    // case-insensitively) is taken; the break stops after that one.
                    if (Diagram.Count > 0)
                    {
                        foreach (SourceEntity source in Diagram[0].Sources)
                        {
                            if (source.Name.ToLower() != "servicedesk")
                            {
                                if (justName)
                                {
                                    sources.Add(source.Name);
                                }
                                else
                                {
                                    sources.Add(source);
                                }
                                break;
                            }
                        }
                    }
                    break;
                case "attributes":
                    foreach (TaskEntity task in Solution.Tasks)
                    {
                        // The comparison is case-sensitive, and only the first task with ClassName
                        // "Mapping" is asked for its sources.
                        if (task.ClassName == "Mapping")
                        {
                            task.GetConsumedSources(sources, justName);
                            break;
                        }
                    }
                    break;
                case "relationmapping":
                    GetDiagramSource(sources, justName);
                    break;
                case "relations":
                    // This mirrors the attributes case, but delegates to the first
                    // "RelationMapping" task.
                    foreach (TaskEntity task in Solution.Tasks)
                    {
                        if (task.ClassName == "RelationMapping")
                        {
                            task.GetConsumedSources(sources, justName);
                            break;
                        }
                    }
                    break;
                case "consolidation":
                case "mssqlconsolidation":
                    if (ConsolidationTask.Count > 0)
                    {
                        MappingEntity mapping = ConsolidationTask[0].Mapping;
                        // Every task named as the mapping's source or target reports its own
                        // consumed sources, so a consolidation consumes whatever its inputs
                        // consume.
                        foreach (TaskEntity task in Solution.Tasks)
                        {
                            if (task.Name == mapping.Source || task.Name == mapping.Target)
                            {
                                task.GetConsumedSources(sources, justName);
                            }
                        }
                    }
                    break;
                case "diagram":
                    GetDiagramSource(sources, justName);
                    break;
                case "infra":
                    if (ConsolidationTask.Count > 0)
                    {
                        MappingEntity mapping = ConsolidationTask[0].Mapping;
                        // With justName the raw source name is added; otherwise every task with
                        // that exact name is added as an entity.
                        if (String.IsNullOrEmpty(mapping.Source) == false)
                        {
                            if (justName)
                            {
                                sources.Add(mapping.Source);
                            }
                            else
                            {
                                foreach (TaskEntity task in Solution.Tasks)
                                {
                                    if (task.Name == mapping.Source)
                                    {
                                        sources.Add(task);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "union":
                    if (Union.Count > 0)
                    {
                        // Each source of the first union contributes its Name.
                        foreach (UnionSourceEntity source in Union[0].UnionSource)
                        {
                            if (sources.Contains(source) == false)
                            {
                                sources.Add(source.Name);
                            }
                        }
                    }
                    break;
                case "email":

                    if (ConsolidationTask.Count > 0)
                    {
                        MappingEntity mapping = ConsolidationTask[0].Mapping;
                        // Here the mapping is null-checked before use, and the source task's
                        // prefixed imported table is added once before recursing into that task.
                        if (mapping != null)
                        {
                            foreach (TaskEntity task in Solution.Tasks)
                            {
                                if (task.Name == mapping.Source)
                                {
                                    String name = Prefix.Value + "IMPORTED_" + task.Name;
                                    if (sources.Contains(name) == false)
                                    {
                                        sources.Add(name);
                                    }
                                    task.GetConsumedSources(sources, justName);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns baseName itself when it is free; otherwise it tries baseName1 up to
        /// baseName9999. An empty or null base falls back to the runtime type name, for example
        /// "TaskEntity".
        /// </summary>
        public String GetNewName2(String baseName)
        {
            if (baseName == null || baseName == "")
            {
                baseName = this.GetType().Name;
            }

            int count = 1;

            if (IsNameAvailable(baseName))
            {
                return baseName;
            }
            do
            {
                string maybeName = baseName + count;

                if (IsNameAvailable(maybeName))
                {
                    return maybeName;
                }
                count++;
            }
            while (count != 10000);

            throw new Exception("Unable to construct a new name");
        }



        /// <summary>
        /// Unlike GetNewName2, this never returns the bare base name; it always appends a counter
        /// starting at 1, so "Import" yields "Import1" or the next free number.
        /// </summary>
        public String GetNewName(String baseName)
        {
            if (baseName == null || baseName == "")
            {
                baseName = this.GetType().Name;
            }

            int count = 1;

            do
            {
                string maybeName = baseName + count;

                if (IsNameAvailable(maybeName))
                {
                    return maybeName;
                }
                count++;
            }
            while (count != 10000);

            throw new Exception("Unable to construct a new name");
        }

        /// <summary>
        /// A name counts as available when it is this task's exact current name, when no task in
        /// the solution has it case-insensitively, and, for Diagram tasks only, when no table with
        /// its imported name exists in the import database.
        /// </summary>
        public Boolean IsNameAvailable(String name)
        {
            // The exact current name is accepted before the solution scan, where this task would
            // otherwise match itself. A case-only change such as "Orders" to "orders" still fails
            // the scan, because this task's own name matches once lower-cased.
            if (name == this.Name)
            {
                return true;
            }
            foreach (object temp in this.Solution.Tasks)
            {
                TaskEntity task = (TaskEntity)temp;
                if (task.Name.ToLower() == name.ToLower())
                {
                    return false;
                }
            }

            if (this.ClassName == "Diagram")
            {
                // Counts sysobjects rows whose name equals the prefixed imported table name.
                // Single quotes in the name are doubled so they stay inside the SQL string
                // literal.
                DataTable exists = global::LORBEFEN.Processing.Job.ExecuteDirectDT(DataSourceEntity.ImportConnection(-1), "SELECT count(1) [Result] FROM sysobjects where [name] = '" + (Prefix.Value + "IMPORTED_" + name).Replace("'", "''") + "'");
                // Any nonzero count means a table with this imported name already exists, so the
                // name is taken.
                if ((int)exists.Rows[0]["Result"] != 0)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Get a combination of the name and the class name
        /// </summary>
        public String NameAndClass
        {
            get
            {
                // Joins the name and the class name with two spaces and brackets, for example
                // "Orders  (Excel)".
                return this.Name + "  (" + this.ClassName + ")";
            }
        }

        /// <summary>
        /// Returns the name of the task
        /// </summary>
        /// <returns>A string representation of an object.  In this case it's just the name of the task</returns>
        public override String ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Return the status of the audit
        /// </summary>
        public Boolean AuditInd
        {
            get
            {
                // The value is recomputed only after construction or after a set; auditing is on
                // when a first audit options row exists with a nonzero AuditOptions value.
                if (_auditIndCacheDirty)
                {
                    _auditIndCache = this.TaskAuditOptions.Count > 0 &&
                        this.TaskAuditOptions[0].AuditOptions != 0;
                    _auditIndCacheDirty = false;
                }

                return _auditIndCache;
            }

            set
            {
                // The cache is marked dirty before the collection changes, so the next read
                // reflects the new state.
                _auditIndCacheDirty = true;


                TaskAuditOptionsEntity ao = null;
                if (this.TaskAuditOptions.Count > 0)
                {
                    ao = TaskAuditOptions[0];
                }
                // Turning auditing on reuses the first options row or creates one, then sets
                // AuditOptions to 1. Turning it off removes that row from the collection and
                // deletes it.
                if (value)
                {
                    if (ao == null)
                    {
                        ao = new TaskAuditOptionsEntity();
                        this.TaskAuditOptions.Add(ao);
                    }
                    ao.AuditOptions = 1;
                }
                else
                {
                    if (ao != null)
                    {
                        this.TaskAuditOptions.Remove(ao);
                        ao.Delete();
                    }
                }
            }
        }

        public Boolean IsFixedICM_DATA
        {
            get
            {
                // The comparisons are exact and case-sensitive; any other class name, or a
                // different casing, gives false.
                return (this.ClassName == "Excel" ||
                        this.ClassName == "Categories" ||
                        this.ClassName == "Consolidation" ||
                        this.ClassName == "TextFile" ||
                        this.ClassName == "LDAP" ||
                        this.ClassName == "ActiveDirectory" ||
                        this.ClassName == "OracleConsolidation" ||
                        this.ClassName == "Xml" ||
                        this.ClassName == "Union");
            }
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }

            set
            {

                // Assigning the same value is a no-op, so no rename cascade runs.
                if (this.Name == value)
                {
                    return;
                }

                // BeforeRename must run before the base setter, because it finds references by
                // comparing against the still-current Name.
                this.BeforeRename(value);

                base.Name = value;
            }
        }

        /// <summary>
        /// Updates references to this task held by other tasks in the solution. It does nothing
        /// when the task has no Solution.
        /// </summary>
        public void BeforeRename(string newName)
        {
            if (this.Solution == null)
            {
                return;
            }


            foreach (TaskEntity task in this.Solution.Tasks)
            {
                // Tasks whose RowID is in the solution's RenameSkip collection are left untouched.
                if (!Solution.RenameSkip.Contains(task.RowID))
                {
                    string lname = task.ClassName.ToLower();
                    // Mapping sources are updated for any class ending in "consolidation",
                    // containing "infra", or equal to "email". The match against the old name is
                    // case-insensitive.
                    if (lname.EndsWith("consolidation") || lname.Contains("infra") || lname == "email")
                    {
                        if (task.ConsolidationTask.Count > 0)
                        {
                            ConsolidationTaskEntity ct = task.ConsolidationTask[0];
                            if (ct.Mapping != null)
                            {
                                if (ct.Mapping.Source != null && ct.Mapping.Source.ToLower() == Name.ToLower())
                                {
                                    ct.Mapping.Source = newName;
                                }

                                if (ct.Mapping.Target != null)
                                {
                                    // Mapping targets are repointed only for these three
                                    // consolidation kinds.
                                    if (lname == "consolidation"
                                        || lname == "oracleconsolidation"
                                        || lname == "textfileconsolidation"
                                        )
                                    {
                                        if (ct.Mapping.Target.ToLower() == Name.ToLower())
                                        {
                                            ct.Mapping.Target = newName;
                                        }
                                    }
                                }
                            }
                        }
                    }


                    if (lname.ToLower().EndsWith("union"))
                    {
                        if (task.Union.Count > 0)
                        {
                            foreach (UnionSourceEntity unionSource in task.Union[0].UnionSource)
                            {
                                // Union sources refer to the imported table name, so both the old
                                // and the new names carry the prefix and "IMPORTED_".
                                if (unionSource.Name == Prefix.Value + "IMPORTED_" + Name)
                                {
                                    unionSource.Name = Prefix.Value + "IMPORTED_" + newName;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holds the caption once a non-null value has been retrieved.
        /// </summary>
        private string caption = null;

        /// <summary>
        /// Get the caption in English from the plugin designer
        /// </summary>
        public string Caption
        {
            get
            {
                // A null result is not cached, so the lookup repeats on the next read.
                if (caption != null)
                {
                    return caption;
                }

                #region Add Plugin Task
                // The designer type is looked up by name in the entry assembly first, then in the
                // calling assembly.
                Type t = Assembly.GetEntryAssembly().GetType("ICM.GUILibrary.PluginBaseDesignerCreator");
                if (t == null)
                {
                    t = Assembly.GetCallingAssembly().GetType("ICM.GUILibrary.PluginBaseDesignerCreator");
                }

                // Calls the static GetDisplayValue method with ClassName as its only argument and
                // keeps the result only if it is a string.
                caption = t.GetMethod("GetDisplayValue").Invoke(null, new object[] { this.ClassName }) as string;
                #endregion




                return caption;
            }
        }


        public string DisplayValue
        {
            get
            {
                // "Consolidation" is shown as "MSSQLConsolidation"; every other class name is
                // shown as it is.
                if (ClassName == "Consolidation")
                {
                    return "MSSQLConsolidation";
                }
                return ClassName;
            }
        }

        /// <summary>
        /// Check if the Creator Class is Licensed
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                // Any exception below, including the two thrown here, is swallowed by the empty
                // catch, so the property returns false instead.
                bool result = false;
                try
                {
                    if(this.DataSource == null)
                    {
                        return false;
                    }
                    Type dataSourceType = this.DataSource.GetDataSourceTypeForLicense();
                    // Requires a ServerPermanent license for the data source type, and also a
                    // Consolidation license when the class name contains "consolidation".
                    if (ModuleRequireLicenseAttribute.HasLicense(dataSourceType, LicenseType.ServerPermanent) == false)
                    {
                        return false;
                    }
                    if (this.ClassName.ToLower().Contains("consolidation") &&
                        ModuleRequireLicenseAttribute.HasLicense(dataSourceType, LicenseType.Consolidation) == false)
                    {
                        return false;
                    }

                    Assembly calling = Assembly.GetCallingAssembly();
                    // The creator type name is built from the class name, for example
                    // "ICM.GUILibrary.ExcelCreator" for an Excel task. It is searched for only in
                    // the assembly that called this getter.
                    Type pros = calling.GetType("ICM.GUILibrary." + ClassName + "Creator");
                    if (pros == null)
                    {
                        throw new Exception("No Creator class for " + Name + "(" + ClassName + "Creator)");
                    }
                    // FlattenHierarchy allows the static CreatorIsLicensed property to be declared
                    // on a base class of the creator.
                    PropertyInfo proInfo = pros.GetProperty("CreatorIsLicensed", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                    if (proInfo == null)
                    {
                        throw new Exception("Creator class has no CreatorIsLicensed Implementation");
                    }
                    result = (bool)proInfo.GetValue(null, null);
                }
                catch
                {
                }
                return result;
            }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // An object that is not a TaskEntity, including null, compares as equal (0).
            TaskEntity v = obj as TaskEntity;
            if (v == null)
            {
                return 0;
            }
            // Tasks are ordered by their names using the string's default culture-sensitive
            // comparison.
            return this.Name.CompareTo(v.Name);
        }

        #endregion

        #endregion

    }
}
