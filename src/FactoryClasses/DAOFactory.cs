using LORBEFEN.DaoClasses;
using LORBEFEN;

namespace LORBEFEN.FactoryClasses
{
    /// <summary>
    /// Factory class to produce correct instance of the Dao class needed for the entity passed.
    /// </summary>
    public class DAOFactory
    {
        #region Class Member Declarations
        /// <summary>CTor. Made private since the factory class has only static utility methods.</summary>
        private DAOFactory()
        {
        }
        /// <summary>
        /// Creates the appropriate Dao instance for the TaskOutputDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.TaskOutputDAO CreateTaskOutputDAO()
        {
            // produce dao instance with default type value supplier
            TaskOutputDAO dao = new TaskOutputDAO();
            // Each call builds a new DAO and a new TypeDefaultValue supplier, so callers never
            // share either instance between them.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the SourceRelationDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.SourceRelationDAO CreateSourceRelationDAO()
        {
            // produce dao instance with default type value supplier
            SourceRelationDAO dao = new SourceRelationDAO();
            // The supplier is set before the DAO is returned, so the caller never sees a DAO
            // without one.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the DiagramDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.DiagramDAO CreateDiagramDAO()
        {
            // produce dao instance with default type value supplier
            DiagramDAO dao = new DiagramDAO();
            // A new supplier is made per DAO; changing one DAO's supplier leaves the DAOs from
            // other calls untouched.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the TaskDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.TaskDAO CreateTaskDAO()
        {
            // produce dao instance with default type value supplier
            TaskDAO dao = new TaskDAO();
            // Every Create method in this factory follows the same pattern: construct the DAO,
            // attach a fresh supplier, return it.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the OutputDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.OutputDAO CreateOutputDAO()
        {
            // produce dao instance with default type value supplier
            OutputDAO dao = new OutputDAO();
            // Any new DAO added to this factory should attach a TypeDefaultValue supplier the same
            // way before returning.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the SolutionDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.SolutionDAO CreateSolutionDAO()
        {
            // produce dao instance with default type value supplier
            SolutionDAO dao = new SolutionDAO();
            // The supplier is assigned after construction, so a DAO built with plain new rather
            // than here has none from this factory.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the SourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.SourceDAO CreateSourceDAO()
        {
            // produce dao instance with default type value supplier
            SourceDAO dao = new SourceDAO();
            // The returned instance is always new; repeated calls never hand back a cached DAO.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the SourceItemDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.SourceItemDAO CreateSourceItemDAO()
        {
            // produce dao instance with default type value supplier
            SourceItemDAO dao = new SourceItemDAO();
            // The supplier instance belongs to this DAO alone, because a new one is made on every
            // call.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the SourceSourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.SourceSourceDAO CreateSourceSourceDAO()
        {
            // produce dao instance with default type value supplier
            SourceSourceDAO dao = new SourceSourceDAO();
            // Setting the supplier here keeps every DAO obtained through this factory configured
            // identically.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the DataSourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.DataSourceDAO CreateDataSourceDAO()
        {
            // produce dao instance with default type value supplier
            DataSourceDAO dao = new DataSourceDAO();
            // A fresh supplier per call means no state carries over between DAOs returned by
            // earlier calls.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ParamValueSourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ParamValueSourceDAO CreateParamValueSourceDAO()
        {
            // produce dao instance with default type value supplier
            ParamValueSourceDAO dao = new ParamValueSourceDAO();
            // The order matters only in that the DAO must exist before its supplier property can
            // be set.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ParamValueSourceItemDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ParamValueSourceItemDAO CreateParamValueSourceItemDAO()
        {
            // produce dao instance with default type value supplier
            ParamValueSourceItemDAO dao = new ParamValueSourceItemDAO();
            // Callers should obtain this DAO here rather than with new, so the default value
            // supplier is always present.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ParamValueFunctoidDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ParamValueFunctoidDAO CreateParamValueFunctoidDAO()
        {
            // produce dao instance with default type value supplier
            ParamValueFunctoidDAO dao = new ParamValueFunctoidDAO();
            // This method cannot return null; it always constructs and returns a new DAO.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ParamValueLiteralDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ParamValueLiteralDAO CreateParamValueLiteralDAO()
        {
            // produce dao instance with default type value supplier
            ParamValueLiteralDAO dao = new ParamValueLiteralDAO();
            // Each DAO gets its own TypeDefaultValue instance rather than one shared across the
            // factory.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the FunctoidDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.FunctoidDAO CreateFunctoidDAO()
        {
            // produce dao instance with default type value supplier
            FunctoidDAO dao = new FunctoidDAO();
            // The factory keeps no fields, so concurrent calls share no state through it.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ExcelSheetDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ExcelSheetDAO CreateExcelSheetDAO()
        {
            // produce dao instance with default type value supplier
            ExcelSheetDAO dao = new ExcelSheetDAO();
            // Same construction pattern as the other Create methods: new DAO, new supplier, then
            // return.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ExcelSourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ExcelSourceDAO CreateExcelSourceDAO()
        {
            // produce dao instance with default type value supplier
            ExcelSourceDAO dao = new ExcelSourceDAO();
            // The supplier is attached before return, so the DAO is usable with default values
            // straight away.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CategoryGroupDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CategoryGroupDAO CreateCategoryGroupDAO()
        {
            // produce dao instance with default type value supplier
            CategoryGroupDAO dao = new CategoryGroupDAO();
            // No instance of the factory is needed or possible; the constructor is private and
            // this method is static.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CategoryDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CategoryDAO CreateCategoryDAO()
        {
            // produce dao instance with default type value supplier
            CategoryDAO dao = new CategoryDAO();
            // A new DAO and supplier are allocated on every call; callers may keep the DAO as long
            // as they need.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CategoryTypeDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CategoryTypeDAO CreateCategoryTypeDAO()
        {
            // produce dao instance with default type value supplier
            CategoryTypeDAO dao = new CategoryTypeDAO();
            // Replacing the supplier type here would change defaults only for DAOs produced by
            // this method.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CustomSourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CustomSourceDAO CreateCustomSourceDAO()
        {
            // produce dao instance with default type value supplier
            CustomSourceDAO dao = new CustomSourceDAO();
            // Each returned DAO owns its own supplier; none is reused from previous calls.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the AttributesCustomSourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.AttributesCustomSourceDAO CreateAttributesCustomSourceDAO()
        {
            // produce dao instance with default type value supplier
            AttributesCustomSourceDAO dao = new AttributesCustomSourceDAO();
            // Keeping the supplier assignment here means callers do not need to configure it
            // themselves.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the AttributeLoadListDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.AttributeLoadListDAO CreateAttributeLoadListDAO()
        {
            // produce dao instance with default type value supplier
            AttributeLoadListDAO dao = new AttributeLoadListDAO();
            // The DAO is always freshly constructed; this method does no lookup or caching.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ScheduleStepDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ScheduleStepDAO CreateScheduleStepDAO()
        {
            // produce dao instance with default type value supplier
            ScheduleStepDAO dao = new ScheduleStepDAO();
            // The supplier is set once here and not touched again by the factory afterwards.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ScheduleJobDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ScheduleJobDAO CreateScheduleJobDAO()
        {
            // produce dao instance with default type value supplier
            ScheduleJobDAO dao = new ScheduleJobDAO();
            // Like the other methods, this pairs a new DAO with a new TypeDefaultValue instance.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ScheduleLogDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ScheduleLogDAO CreateScheduleLogDAO()
        {
            // produce dao instance with default type value supplier
            ScheduleLogDAO dao = new ScheduleLogDAO();
            // Callers receive a DAO with the supplier already attached, so no extra setup step is
            // needed.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ScheduleLogItemDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ScheduleLogItemDAO CreateScheduleLogItemDAO()
        {
            // produce dao instance with default type value supplier
            ScheduleLogItemDAO dao = new ScheduleLogItemDAO();
            // A DAO built elsewhere with new lacks this assignment unless the caller sets it.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CategoryNodeDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CategoryNodeDAO CreateCategoryNodeDAO()
        {
            // produce dao instance with default type value supplier
            CategoryNodeDAO dao = new CategoryNodeDAO();
            // The factory holds no references to returned DAOs; the caller owns the instance.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the SettingDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.SettingDAO CreateSettingDAO()
        {
            // produce dao instance with default type value supplier
            SettingDAO dao = new SettingDAO();
            // Fresh supplier per DAO keeps each returned object independent of the others.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the SettingGroupDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.SettingGroupDAO CreateSettingGroupDAO()
        {
            // produce dao instance with default type value supplier
            SettingGroupDAO dao = new SettingGroupDAO();
            // This method always returns a non-null DAO with its supplier set.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ActiveDirectorySourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ActiveDirectorySourceDAO CreateActiveDirectorySourceDAO()
        {
            // produce dao instance with default type value supplier
            ActiveDirectorySourceDAO dao = new ActiveDirectorySourceDAO();
            // The same two-step setup applies here as for every other DAO type in this factory.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CustomImportSettingDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CustomImportSettingDAO CreateCustomImportSettingDAO()
        {
            // produce dao instance with default type value supplier
            CustomImportSettingDAO dao = new CustomImportSettingDAO();
            // A new TypeDefaultValue is created each time rather than reused from a field.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CustomImportFieldDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CustomImportFieldDAO CreateCustomImportFieldDAO()
        {
            // produce dao instance with default type value supplier
            CustomImportFieldDAO dao = new CustomImportFieldDAO();
            // Assigning the supplier before return keeps all DAOs from this factory in the same
            // state.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CustomImportSourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CustomImportSourceDAO CreateCustomImportSourceDAO()
        {
            // produce dao instance with default type value supplier
            CustomImportSourceDAO dao = new CustomImportSourceDAO();
            // No arguments are taken, so every call yields an identically configured new DAO.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the MappingActionDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.MappingActionDAO CreateMappingActionDAO()
        {
            // produce dao instance with default type value supplier
            MappingActionDAO dao = new MappingActionDAO();
            // The supplier belongs to this DAO only; other DAOs get their own instance.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the MappingDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.MappingDAO CreateMappingDAO()
        {
            // produce dao instance with default type value supplier
            MappingDAO dao = new MappingDAO();
            // Construction and configuration happen together here so callers cannot forget the
            // supplier.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the MappingLinkDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.MappingLinkDAO CreateMappingLinkDAO()
        {
            // produce dao instance with default type value supplier
            MappingLinkDAO dao = new MappingLinkDAO();
            // Each call allocates both the DAO and its supplier anew.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ConsolidationTaskDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ConsolidationTaskDAO CreateConsolidationTaskDAO()
        {
            // produce dao instance with default type value supplier
            ConsolidationTaskDAO dao = new ConsolidationTaskDAO();
            // The returned DAO is never shared with other callers of this method.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the AuditAttributeDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.AuditAttributeDAO CreateAuditAttributeDAO()
        {
            // produce dao instance with default type value supplier
            AuditAttributeDAO dao = new AuditAttributeDAO();
            // Like the other methods, the supplier is attached before the DAO leaves the factory.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the AuditConsolidateDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.AuditConsolidateDAO CreateAuditConsolidateDAO()
        {
            // produce dao instance with default type value supplier
            AuditConsolidateDAO dao = new AuditConsolidateDAO();
            // A new supplier instance per DAO means no shared state between audit DAOs.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the AuditRelationDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.AuditRelationDAO CreateAuditRelationDAO()
        {
            // produce dao instance with default type value supplier
            AuditRelationDAO dao = new AuditRelationDAO();
            // The factory does no caching, so each call pays for one DAO and one supplier
            // allocation.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the TaskAuditOptionsDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.TaskAuditOptionsDAO CreateTaskAuditOptionsDAO()
        {
            // produce dao instance with default type value supplier
            TaskAuditOptionsDAO dao = new TaskAuditOptionsDAO();
            // The supplier is set here so every DAO from this method starts with the same
            // defaults.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the VersionDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.VersionDAO CreateVersionDAO()
        {
            // produce dao instance with default type value supplier
            VersionDAO dao = new VersionDAO();
            // This method always returns a new, fully configured DAO, never null.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the GridCustomizationDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.GridCustomizationDAO CreateGridCustomizationDAO()
        {
            // produce dao instance with default type value supplier
            GridCustomizationDAO dao = new GridCustomizationDAO();
            // Each DAO returned here has its own TypeDefaultValue instance.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the ExportFieldSelectionDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.ExportFieldSelectionDAO CreateExportFieldSelectionDAO()
        {
            // produce dao instance with default type value supplier
            ExportFieldSelectionDAO dao = new ExportFieldSelectionDAO();
            // Callers own the returned DAO; the factory keeps no reference to it.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the QuerySourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.QuerySourceDAO CreateQuerySourceDAO()
        {
            // produce dao instance with default type value supplier
            QuerySourceDAO dao = new QuerySourceDAO();
            // Same pattern as the rest: construct, attach a fresh supplier, return.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the LDAPTaskDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.LDAPTaskDAO CreateLDAPTaskDAO()
        {
            // produce dao instance with default type value supplier
            LDAPTaskDAO dao = new LDAPTaskDAO();
            // The supplier is assigned before return so the DAO is ready for use at once.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the LDAPEntryDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.LDAPEntryDAO CreateLDAPEntryDAO()
        {
            // produce dao instance with default type value supplier
            LDAPEntryDAO dao = new LDAPEntryDAO();
            // Every call yields a separate DAO; none is reused from earlier calls.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the LDAPFieldDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.LDAPFieldDAO CreateLDAPFieldDAO()
        {
            // produce dao instance with default type value supplier
            LDAPFieldDAO dao = new LDAPFieldDAO();
            // A new supplier per DAO keeps each instance independent.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the DaylightSavingRuleDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.DaylightSavingRuleDAO CreateDaylightSavingRuleDAO()
        {
            // produce dao instance with default type value supplier
            DaylightSavingRuleDAO dao = new DaylightSavingRuleDAO();
            // The supplier assignment is the only configuration this factory applies to the DAO.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the DaylightSavingTimeZoneDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.DaylightSavingTimeZoneDAO CreateDaylightSavingTimeZoneDAO()
        {
            // produce dao instance with default type value supplier
            DaylightSavingTimeZoneDAO dao = new DaylightSavingTimeZoneDAO();
            // Each returned DAO carries its own TypeDefaultValue, not one shared with other DAOs.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the CustomActionDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.CustomActionDAO CreateCustomActionDAO()
        {
            // produce dao instance with default type value supplier
            CustomActionDAO dao = new CustomActionDAO();
            // The DAO is always newly created here and handed over with its supplier set.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the JobGroupItemDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.JobGroupItemDAO CreateJobGroupItemDAO()
        {
            // produce dao instance with default type value supplier
            JobGroupItemDAO dao = new JobGroupItemDAO();
            // No state is kept in the factory, so repeated calls are independent.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the JobStepResultDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.JobStepResultDAO CreateJobStepResultDAO()
        {
            // produce dao instance with default type value supplier
            JobStepResultDAO dao = new JobStepResultDAO();
            // Attaching the supplier here keeps this DAO consistent with all others from the
            // factory.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the JobGroupDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.JobGroupDAO CreateJobGroupDAO()
        {
            // produce dao instance with default type value supplier
            JobGroupDAO dao = new JobGroupDAO();
            // A fresh supplier is allocated along with each new DAO.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the UnionDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.UnionDAO CreateUnionDAO()
        {
            // produce dao instance with default type value supplier
            UnionDAO dao = new UnionDAO();
            // Same construction pattern as the other Create methods in this factory.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the UnionItemDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.UnionItemDAO CreateUnionItemDAO()
        {
            // produce dao instance with default type value supplier
            UnionItemDAO dao = new UnionItemDAO();
            // The supplier belongs to this DAO alone; other calls build their own.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the UnionSourceDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.UnionSourceDAO CreateUnionSourceDAO()
        {
            // produce dao instance with default type value supplier
            UnionSourceDAO dao = new UnionSourceDAO();
            // Each call returns a new DAO with the supplier already attached.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the UnionMappingDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.UnionMappingDAO CreateUnionMappingDAO()
        {
            // produce dao instance with default type value supplier
            UnionMappingDAO dao = new UnionMappingDAO();
            // Callers receive an independent DAO; nothing is shared with previous calls.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }
        
        /// <summary>
        /// Creates the appropriate Dao instance for the TypedListDAO.
        /// </summary>
        public static LORBEFEN.DaoClasses.TypedListDAO CreateTypedListDAO()
        {
            // produce dao instance with default type value supplier
            TypedListDAO dao = new TypedListDAO();
            // The typed list DAO gets the same supplier setup as the entity DAOs.
            dao.TypeDefaultValueSupplier = new LORBEFEN.HelperClasses.TypeDefaultValue();
            return dao;
        }

        #endregion
    }
}
