///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Collections;
using System.Xml;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;									
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using LORBEFEN;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.DaoClasses;
using LORBEFEN.RelationClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity 'Task'.<br/></summary>
	[Serializable]
	public abstract class TaskEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, ISerializable
	{


		#region Class Member Declarations
		private LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection	_activeDirectorySource;
		private bool	_alwaysFetchActiveDirectorySource, _alreadyFetchedActiveDirectorySource;
		private LORBEFEN.CollectionClasses.AttributesCustomSourceCollection	_attributesCustomSource;
		private bool	_alwaysFetchAttributesCustomSource, _alreadyFetchedAttributesCustomSource;
		private LORBEFEN.CollectionClasses.CategoryCollection	_category;
		private bool	_alwaysFetchCategory, _alreadyFetchedCategory;
		private LORBEFEN.CollectionClasses.ConsolidationTaskCollection	_consolidationTask;
		private bool	_alwaysFetchConsolidationTask, _alreadyFetchedConsolidationTask;
		private LORBEFEN.CollectionClasses.CustomImportSourceCollection	_customImportSource;
		private bool	_alwaysFetchCustomImportSource, _alreadyFetchedCustomImportSource;
		private LORBEFEN.CollectionClasses.DiagramCollection	_diagram;
		private bool	_alwaysFetchDiagram, _alreadyFetchedDiagram;
		private LORBEFEN.CollectionClasses.ExcelSourceCollection	_excelSource;
		private bool	_alwaysFetchExcelSource, _alreadyFetchedExcelSource;
		private LORBEFEN.CollectionClasses.GridCustomizationCollection	_gridCustomization;
		private bool	_alwaysFetchGridCustomization, _alreadyFetchedGridCustomization;
		private LORBEFEN.CollectionClasses.LDAPTaskCollection	_lDAPTask;
		private bool	_alwaysFetchLDAPTask, _alreadyFetchedLDAPTask;
		private LORBEFEN.CollectionClasses.OutputCollection	_outputs;
		private bool	_alwaysFetchOutputs, _alreadyFetchedOutputs;
		private LORBEFEN.CollectionClasses.ScheduleStepCollection	_scheduleStep;
		private bool	_alwaysFetchScheduleStep, _alreadyFetchedScheduleStep;
		private LORBEFEN.CollectionClasses.SolutionCollection	_solution_;
		private bool	_alwaysFetchSolution_, _alreadyFetchedSolution_;
		private LORBEFEN.CollectionClasses.TaskAuditOptionsCollection	_taskAuditOptions;
		private bool	_alwaysFetchTaskAuditOptions, _alreadyFetchedTaskAuditOptions;
		private LORBEFEN.CollectionClasses.TaskOutputCollection	_taskOutputs;
		private bool	_alwaysFetchTaskOutputs, _alreadyFetchedTaskOutputs;
		private LORBEFEN.CollectionClasses.UnionCollection	_union;
		private bool	_alwaysFetchUnion, _alreadyFetchedUnion;
		private LORBEFEN.CollectionClasses.CustomSourceCollection _customSource;
		private bool	_alwaysFetchCustomSource, _alreadyFetchedCustomSource;
		private LORBEFEN.CollectionClasses.DataSourceCollection _dataSourceCollectionViaEmail;
		private bool	_alwaysFetchDataSourceCollectionViaEmail, _alreadyFetchedDataSourceCollectionViaEmail;
		private LORBEFEN.CollectionClasses.MappingCollection _mappingCollectionViaEmail;
		private bool	_alwaysFetchMappingCollectionViaEmail, _alreadyFetchedMappingCollectionViaEmail;
		private LORBEFEN.CollectionClasses.MappingCollection _mapping;
		private bool	_alwaysFetchMapping, _alreadyFetchedMapping;
		private LORBEFEN.CollectionClasses.CustomActionCollection _customAction;
		private bool	_alwaysFetchCustomAction, _alreadyFetchedCustomAction;
		private LORBEFEN.CollectionClasses.ScheduleJobCollection _scheduleJob;
		private bool	_alwaysFetchScheduleJob, _alreadyFetchedScheduleJob;
		private LORBEFEN.CollectionClasses.ScheduleStepCollection _scheduleStep_;
		private bool	_alwaysFetchScheduleStep_, _alreadyFetchedScheduleStep_;
		private LORBEFEN.CollectionClasses.OutputCollection _inputs;
		private bool	_alwaysFetchInputs, _alreadyFetchedInputs;
		private DataSourceEntity _dataSource;
		private bool	_alwaysFetchDataSource, _alreadyFetchedDataSource;
		private SolutionEntity _solution;
		private bool	_alwaysFetchSolution, _alreadyFetchedSolution;
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;
		#endregion

		#region Events
		/// <summary>Event which is raised when RowID changes value.</summary>
		public event EventHandler RowIDChanged;
		/// <summary>Event which is raised when SolutionID changes value.</summary>
		public event EventHandler SolutionIDChanged;
		/// <summary>Event which is raised when ClassName changes value.</summary>
		public event EventHandler ClassNameChanged;
		/// <summary>Event which is raised when Name changes value.</summary>
		public event EventHandler NameChanged;
		/// <summary>Event which is raised when DataSourceID changes value.</summary>
		public event EventHandler DataSourceIDChanged;
		/// <summary>Event which is raised when Left changes value.</summary>
		public event EventHandler LeftChanged;
		/// <summary>Event which is raised when Top changes value.</summary>
		public event EventHandler TopChanged;
		/// <summary>Event which is raised when Width changes value.</summary>
		public event EventHandler WidthChanged;
		/// <summary>Event which is raised when Height changes value.</summary>
		public event EventHandler HeightChanged;
		/// <summary>Event which is raised when Description changes value.</summary>
		public event EventHandler DescriptionChanged;
		#endregion
	
		#region Class Constructors
		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes are constructed.</summary>
		static TaskEntityBase()
		{
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public TaskEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.TaskEntityFactory());
		}
		
		
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Task which data should be fetched into this Task object</param>
		public TaskEntityBase(System.Int32 rowID)
		{
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.TaskValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.TaskEntityFactory());
		}
		
		
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Task which data should be fetched into this Task object</param>
		/// <param name="validator">The custom validator object for this TaskEntity</param>
		public TaskEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.TaskValidator validator)
		{
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.TaskEntityFactory());
		}
		

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for Task which data should be fetched into this Task object</param>
		/// <param name="validator">The custom validator object for this TaskEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used by this instance to create new PropertyDescriptor objects.</param>
		/// <param name="entityFactoryToUse">The entity factory to use as the factory for this entity.</param>
		public TaskEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.TaskValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		
		/// <summary> CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used by this instance to create new PropertyDescriptor objects.</param>
		/// <param name="entityFactoryToUse">The entity factory to use as the factory for this entity.</param>
		public TaskEntityBase(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}
		
		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TaskEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_activeDirectorySource = (LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection)info.GetValue("_activeDirectorySource", typeof(LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection));
			_alwaysFetchActiveDirectorySource = info.GetBoolean("_alwaysFetchActiveDirectorySource");
			_alreadyFetchedActiveDirectorySource = info.GetBoolean("_alreadyFetchedActiveDirectorySource");

			_attributesCustomSource = (LORBEFEN.CollectionClasses.AttributesCustomSourceCollection)info.GetValue("_attributesCustomSource", typeof(LORBEFEN.CollectionClasses.AttributesCustomSourceCollection));
			_alwaysFetchAttributesCustomSource = info.GetBoolean("_alwaysFetchAttributesCustomSource");
			_alreadyFetchedAttributesCustomSource = info.GetBoolean("_alreadyFetchedAttributesCustomSource");

			_category = (LORBEFEN.CollectionClasses.CategoryCollection)info.GetValue("_category", typeof(LORBEFEN.CollectionClasses.CategoryCollection));
			_alwaysFetchCategory = info.GetBoolean("_alwaysFetchCategory");
			_alreadyFetchedCategory = info.GetBoolean("_alreadyFetchedCategory");

			_consolidationTask = (LORBEFEN.CollectionClasses.ConsolidationTaskCollection)info.GetValue("_consolidationTask", typeof(LORBEFEN.CollectionClasses.ConsolidationTaskCollection));
			_alwaysFetchConsolidationTask = info.GetBoolean("_alwaysFetchConsolidationTask");
			_alreadyFetchedConsolidationTask = info.GetBoolean("_alreadyFetchedConsolidationTask");

			_customImportSource = (LORBEFEN.CollectionClasses.CustomImportSourceCollection)info.GetValue("_customImportSource", typeof(LORBEFEN.CollectionClasses.CustomImportSourceCollection));
			_alwaysFetchCustomImportSource = info.GetBoolean("_alwaysFetchCustomImportSource");
			_alreadyFetchedCustomImportSource = info.GetBoolean("_alreadyFetchedCustomImportSource");

			_diagram = (LORBEFEN.CollectionClasses.DiagramCollection)info.GetValue("_diagram", typeof(LORBEFEN.CollectionClasses.DiagramCollection));
			_alwaysFetchDiagram = info.GetBoolean("_alwaysFetchDiagram");
			_alreadyFetchedDiagram = info.GetBoolean("_alreadyFetchedDiagram");

			_excelSource = (LORBEFEN.CollectionClasses.ExcelSourceCollection)info.GetValue("_excelSource", typeof(LORBEFEN.CollectionClasses.ExcelSourceCollection));
			_alwaysFetchExcelSource = info.GetBoolean("_alwaysFetchExcelSource");
			_alreadyFetchedExcelSource = info.GetBoolean("_alreadyFetchedExcelSource");

			_gridCustomization = (LORBEFEN.CollectionClasses.GridCustomizationCollection)info.GetValue("_gridCustomization", typeof(LORBEFEN.CollectionClasses.GridCustomizationCollection));
			_alwaysFetchGridCustomization = info.GetBoolean("_alwaysFetchGridCustomization");
			_alreadyFetchedGridCustomization = info.GetBoolean("_alreadyFetchedGridCustomization");

			_lDAPTask = (LORBEFEN.CollectionClasses.LDAPTaskCollection)info.GetValue("_lDAPTask", typeof(LORBEFEN.CollectionClasses.LDAPTaskCollection));
			_alwaysFetchLDAPTask = info.GetBoolean("_alwaysFetchLDAPTask");
			_alreadyFetchedLDAPTask = info.GetBoolean("_alreadyFetchedLDAPTask");

			_outputs = (LORBEFEN.CollectionClasses.OutputCollection)info.GetValue("_outputs", typeof(LORBEFEN.CollectionClasses.OutputCollection));
			_alwaysFetchOutputs = info.GetBoolean("_alwaysFetchOutputs");
			_alreadyFetchedOutputs = info.GetBoolean("_alreadyFetchedOutputs");

			_scheduleStep = (LORBEFEN.CollectionClasses.ScheduleStepCollection)info.GetValue("_scheduleStep", typeof(LORBEFEN.CollectionClasses.ScheduleStepCollection));
			_alwaysFetchScheduleStep = info.GetBoolean("_alwaysFetchScheduleStep");
			_alreadyFetchedScheduleStep = info.GetBoolean("_alreadyFetchedScheduleStep");

			_solution_ = (LORBEFEN.CollectionClasses.SolutionCollection)info.GetValue("_solution_", typeof(LORBEFEN.CollectionClasses.SolutionCollection));
			_alwaysFetchSolution_ = info.GetBoolean("_alwaysFetchSolution_");
			_alreadyFetchedSolution_ = info.GetBoolean("_alreadyFetchedSolution_");

			_taskAuditOptions = (LORBEFEN.CollectionClasses.TaskAuditOptionsCollection)info.GetValue("_taskAuditOptions", typeof(LORBEFEN.CollectionClasses.TaskAuditOptionsCollection));
			_alwaysFetchTaskAuditOptions = info.GetBoolean("_alwaysFetchTaskAuditOptions");
			_alreadyFetchedTaskAuditOptions = info.GetBoolean("_alreadyFetchedTaskAuditOptions");

			_taskOutputs = (LORBEFEN.CollectionClasses.TaskOutputCollection)info.GetValue("_taskOutputs", typeof(LORBEFEN.CollectionClasses.TaskOutputCollection));
			_alwaysFetchTaskOutputs = info.GetBoolean("_alwaysFetchTaskOutputs");
			_alreadyFetchedTaskOutputs = info.GetBoolean("_alreadyFetchedTaskOutputs");

			_union = (LORBEFEN.CollectionClasses.UnionCollection)info.GetValue("_union", typeof(LORBEFEN.CollectionClasses.UnionCollection));
			_alwaysFetchUnion = info.GetBoolean("_alwaysFetchUnion");
			_alreadyFetchedUnion = info.GetBoolean("_alreadyFetchedUnion");
			_customSource = (LORBEFEN.CollectionClasses.CustomSourceCollection)info.GetValue("_customSource", typeof(LORBEFEN.CollectionClasses.CustomSourceCollection));
			_alwaysFetchCustomSource = info.GetBoolean("_alwaysFetchCustomSource");
			_alreadyFetchedCustomSource = info.GetBoolean("_alreadyFetchedCustomSource");
			_dataSourceCollectionViaEmail = (LORBEFEN.CollectionClasses.DataSourceCollection)info.GetValue("_dataSourceCollectionViaEmail", typeof(LORBEFEN.CollectionClasses.DataSourceCollection));
			_alwaysFetchDataSourceCollectionViaEmail = info.GetBoolean("_alwaysFetchDataSourceCollectionViaEmail");
			_alreadyFetchedDataSourceCollectionViaEmail = info.GetBoolean("_alreadyFetchedDataSourceCollectionViaEmail");

			_mappingCollectionViaEmail = (LORBEFEN.CollectionClasses.MappingCollection)info.GetValue("_mappingCollectionViaEmail", typeof(LORBEFEN.CollectionClasses.MappingCollection));
			_alwaysFetchMappingCollectionViaEmail = info.GetBoolean("_alwaysFetchMappingCollectionViaEmail");
			_alreadyFetchedMappingCollectionViaEmail = info.GetBoolean("_alreadyFetchedMappingCollectionViaEmail");

			_mapping = (LORBEFEN.CollectionClasses.MappingCollection)info.GetValue("_mapping", typeof(LORBEFEN.CollectionClasses.MappingCollection));
			_alwaysFetchMapping = info.GetBoolean("_alwaysFetchMapping");
			_alreadyFetchedMapping = info.GetBoolean("_alreadyFetchedMapping");

			_customAction = (LORBEFEN.CollectionClasses.CustomActionCollection)info.GetValue("_customAction", typeof(LORBEFEN.CollectionClasses.CustomActionCollection));
			_alwaysFetchCustomAction = info.GetBoolean("_alwaysFetchCustomAction");
			_alreadyFetchedCustomAction = info.GetBoolean("_alreadyFetchedCustomAction");

			_scheduleJob = (LORBEFEN.CollectionClasses.ScheduleJobCollection)info.GetValue("_scheduleJob", typeof(LORBEFEN.CollectionClasses.ScheduleJobCollection));
			_alwaysFetchScheduleJob = info.GetBoolean("_alwaysFetchScheduleJob");
			_alreadyFetchedScheduleJob = info.GetBoolean("_alreadyFetchedScheduleJob");

			_scheduleStep_ = (LORBEFEN.CollectionClasses.ScheduleStepCollection)info.GetValue("_scheduleStep_", typeof(LORBEFEN.CollectionClasses.ScheduleStepCollection));
			_alwaysFetchScheduleStep_ = info.GetBoolean("_alwaysFetchScheduleStep_");
			_alreadyFetchedScheduleStep_ = info.GetBoolean("_alreadyFetchedScheduleStep_");

			_inputs = (LORBEFEN.CollectionClasses.OutputCollection)info.GetValue("_inputs", typeof(LORBEFEN.CollectionClasses.OutputCollection));
			_alwaysFetchInputs = info.GetBoolean("_alwaysFetchInputs");
			_alreadyFetchedInputs = info.GetBoolean("_alreadyFetchedInputs");

			_dataSource = (DataSourceEntity)info.GetValue("_dataSource", typeof(DataSourceEntity));
			if(_dataSource!=null)
			{
				_dataSource.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchDataSource = info.GetBoolean("_alwaysFetchDataSource");
			_alreadyFetchedDataSource = info.GetBoolean("_alreadyFetchedDataSource");
			_solution = (SolutionEntity)info.GetValue("_solution", typeof(SolutionEntity));
			if(_solution!=null)
			{
				_solution.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchSolution = info.GetBoolean("_alwaysFetchSolution");
			_alreadyFetchedSolution = info.GetBoolean("_alreadyFetchedSolution");
		}


		#endregion
		

		#region ReadXml
		public override void ReadXml(XmlNode node)
		{
			base.ReadXml(node);
			_alreadyFetchedActiveDirectorySource = (_activeDirectorySource.Count > 0);
			_alreadyFetchedAttributesCustomSource = (_attributesCustomSource.Count > 0);
			_alreadyFetchedCategory = (_category.Count > 0);
			_alreadyFetchedConsolidationTask = (_consolidationTask.Count > 0);
			_alreadyFetchedCustomImportSource = (_customImportSource.Count > 0);
			_alreadyFetchedDiagram = (_diagram.Count > 0);
			_alreadyFetchedExcelSource = (_excelSource.Count > 0);
			_alreadyFetchedGridCustomization = (_gridCustomization.Count > 0);
			_alreadyFetchedLDAPTask = (_lDAPTask.Count > 0);
			_alreadyFetchedOutputs = (_outputs.Count > 0);
			_alreadyFetchedScheduleStep = (_scheduleStep.Count > 0);
			_alreadyFetchedSolution_ = (_solution_.Count > 0);
			_alreadyFetchedTaskAuditOptions = (_taskAuditOptions.Count > 0);
			_alreadyFetchedTaskOutputs = (_taskOutputs.Count > 0);
			_alreadyFetchedUnion = (_union.Count > 0);
			_alreadyFetchedCustomSource = (_customSource.Count > 0);
			_alreadyFetchedDataSourceCollectionViaEmail = (_dataSourceCollectionViaEmail.Count > 0);
			_alreadyFetchedMappingCollectionViaEmail = (_mappingCollectionViaEmail.Count > 0);
			_alreadyFetchedMapping = (_mapping.Count > 0);
			_alreadyFetchedCustomAction = (_customAction.Count > 0);
			_alreadyFetchedScheduleJob = (_scheduleJob.Count > 0);
			_alreadyFetchedScheduleStep_ = (_scheduleStep_.Count > 0);
			_alreadyFetchedInputs = (_inputs.Count > 0);
			_alreadyFetchedDataSource = (_dataSource != null);
			_alreadyFetchedSolution = (_solution != null);
		}
		#endregion

		#region Persistence and serialization
		/// <summary>Saves the entity; a recursive save outside an existing transaction runs in its own transaction.</summary>
		/// <param name="updateRestriction">Predicate which restricts an update.</param>
		/// <param name="recurse">When true, related entities are saved as well.</param>
		/// <returns>true if the save succeeded</returns>
		public override bool Save(IPredicate updateRestriction, bool recurse)
		{
			bool transactionStartedInThisScope = false;
			LORBEFEN.HelperClasses.Transaction transactionManager = null;
			if(recurse && !this.ParticipatesInTransaction)
			{
				transactionManager = new LORBEFEN.HelperClasses.Transaction(IsolationLevel.ReadCommitted, "SaveRecursively");
				transactionManager.Add(this);
				transactionStartedInThisScope = true;
			}
			try
			{
				bool result = base.Save(updateRestriction, recurse);
				if(transactionStartedInThisScope)
				{
					if(result)
					{
						transactionManager.Commit();
					}
					else
					{
						transactionManager.Rollback();
					}
				}
				return result;
			}
			catch
			{
				if(transactionStartedInThisScope)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			finally
			{
				if(transactionStartedInThisScope)
				{
					transactionManager.Dispose();
				}
			}
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_activeDirectorySource", _activeDirectorySource);
			info.AddValue("_alwaysFetchActiveDirectorySource", _alwaysFetchActiveDirectorySource);
			info.AddValue("_alreadyFetchedActiveDirectorySource", _alreadyFetchedActiveDirectorySource);
			info.AddValue("_attributesCustomSource", _attributesCustomSource);
			info.AddValue("_alwaysFetchAttributesCustomSource", _alwaysFetchAttributesCustomSource);
			info.AddValue("_alreadyFetchedAttributesCustomSource", _alreadyFetchedAttributesCustomSource);
			info.AddValue("_category", _category);
			info.AddValue("_alwaysFetchCategory", _alwaysFetchCategory);
			info.AddValue("_alreadyFetchedCategory", _alreadyFetchedCategory);
			info.AddValue("_consolidationTask", _consolidationTask);
			info.AddValue("_alwaysFetchConsolidationTask", _alwaysFetchConsolidationTask);
			info.AddValue("_alreadyFetchedConsolidationTask", _alreadyFetchedConsolidationTask);
			info.AddValue("_customImportSource", _customImportSource);
			info.AddValue("_alwaysFetchCustomImportSource", _alwaysFetchCustomImportSource);
			info.AddValue("_alreadyFetchedCustomImportSource", _alreadyFetchedCustomImportSource);
			info.AddValue("_diagram", _diagram);
			info.AddValue("_alwaysFetchDiagram", _alwaysFetchDiagram);
			info.AddValue("_alreadyFetchedDiagram", _alreadyFetchedDiagram);
			info.AddValue("_excelSource", _excelSource);
			info.AddValue("_alwaysFetchExcelSource", _alwaysFetchExcelSource);
			info.AddValue("_alreadyFetchedExcelSource", _alreadyFetchedExcelSource);
			info.AddValue("_gridCustomization", _gridCustomization);
			info.AddValue("_alwaysFetchGridCustomization", _alwaysFetchGridCustomization);
			info.AddValue("_alreadyFetchedGridCustomization", _alreadyFetchedGridCustomization);
			info.AddValue("_lDAPTask", _lDAPTask);
			info.AddValue("_alwaysFetchLDAPTask", _alwaysFetchLDAPTask);
			info.AddValue("_alreadyFetchedLDAPTask", _alreadyFetchedLDAPTask);
			info.AddValue("_outputs", _outputs);
			info.AddValue("_alwaysFetchOutputs", _alwaysFetchOutputs);
			info.AddValue("_alreadyFetchedOutputs", _alreadyFetchedOutputs);
			info.AddValue("_scheduleStep", _scheduleStep);
			info.AddValue("_alwaysFetchScheduleStep", _alwaysFetchScheduleStep);
			info.AddValue("_alreadyFetchedScheduleStep", _alreadyFetchedScheduleStep);
			info.AddValue("_solution_", _solution_);
			info.AddValue("_alwaysFetchSolution_", _alwaysFetchSolution_);
			info.AddValue("_alreadyFetchedSolution_", _alreadyFetchedSolution_);
			info.AddValue("_taskAuditOptions", _taskAuditOptions);
			info.AddValue("_alwaysFetchTaskAuditOptions", _alwaysFetchTaskAuditOptions);
			info.AddValue("_alreadyFetchedTaskAuditOptions", _alreadyFetchedTaskAuditOptions);
			info.AddValue("_taskOutputs", _taskOutputs);
			info.AddValue("_alwaysFetchTaskOutputs", _alwaysFetchTaskOutputs);
			info.AddValue("_alreadyFetchedTaskOutputs", _alreadyFetchedTaskOutputs);
			info.AddValue("_union", _union);
			info.AddValue("_alwaysFetchUnion", _alwaysFetchUnion);
			info.AddValue("_alreadyFetchedUnion", _alreadyFetchedUnion);
			info.AddValue("_customSource", _customSource);
			info.AddValue("_alwaysFetchCustomSource", _alwaysFetchCustomSource);
			info.AddValue("_alreadyFetchedCustomSource", _alreadyFetchedCustomSource);
			info.AddValue("_dataSourceCollectionViaEmail", _dataSourceCollectionViaEmail);
			info.AddValue("_alwaysFetchDataSourceCollectionViaEmail", _alwaysFetchDataSourceCollectionViaEmail);
			info.AddValue("_alreadyFetchedDataSourceCollectionViaEmail", _alreadyFetchedDataSourceCollectionViaEmail);
			info.AddValue("_mappingCollectionViaEmail", _mappingCollectionViaEmail);
			info.AddValue("_alwaysFetchMappingCollectionViaEmail", _alwaysFetchMappingCollectionViaEmail);
			info.AddValue("_alreadyFetchedMappingCollectionViaEmail", _alreadyFetchedMappingCollectionViaEmail);
			info.AddValue("_mapping", _mapping);
			info.AddValue("_alwaysFetchMapping", _alwaysFetchMapping);
			info.AddValue("_alreadyFetchedMapping", _alreadyFetchedMapping);
			info.AddValue("_customAction", _customAction);
			info.AddValue("_alwaysFetchCustomAction", _alwaysFetchCustomAction);
			info.AddValue("_alreadyFetchedCustomAction", _alreadyFetchedCustomAction);
			info.AddValue("_scheduleJob", _scheduleJob);
			info.AddValue("_alwaysFetchScheduleJob", _alwaysFetchScheduleJob);
			info.AddValue("_alreadyFetchedScheduleJob", _alreadyFetchedScheduleJob);
			info.AddValue("_scheduleStep_", _scheduleStep_);
			info.AddValue("_alwaysFetchScheduleStep_", _alwaysFetchScheduleStep_);
			info.AddValue("_alreadyFetchedScheduleStep_", _alreadyFetchedScheduleStep_);
			info.AddValue("_inputs", _inputs);
			info.AddValue("_alwaysFetchInputs", _alwaysFetchInputs);
			info.AddValue("_alreadyFetchedInputs", _alreadyFetchedInputs);
			info.AddValue("_dataSource", _dataSource);
			info.AddValue("_alwaysFetchDataSource", _alwaysFetchDataSource);
			info.AddValue("_alreadyFetchedDataSource", _alreadyFetchedDataSource);
			info.AddValue("_solution", _solution);
			info.AddValue("_alwaysFetchSolution", _alwaysFetchSolution);
			info.AddValue("_alreadyFetchedSolution", _alreadyFetchedSolution);
			base.GetObjectData(info, context);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DataSource":
					SetupSyncDataSource(relatedEntity);
					break;
				case "Solution":
					SetupSyncSolution(relatedEntity);
					break;
				case "ActiveDirectorySource":
					_activeDirectorySource.Add(relatedEntity);
					break;
				case "AttributesCustomSource":
					_attributesCustomSource.Add(relatedEntity);
					break;
				case "Category":
					_category.Add(relatedEntity);
					break;
				case "ConsolidationTask":
					_consolidationTask.Add(relatedEntity);
					break;
				case "CustomImportSource":
					_customImportSource.Add(relatedEntity);
					break;
				case "Diagram":
					_diagram.Add(relatedEntity);
					break;
				case "Email":
					break;
				case "ExcelSource":
					_excelSource.Add(relatedEntity);
					break;
				case "GridCustomization":
					_gridCustomization.Add(relatedEntity);
					break;
				case "LDAPTask":
					_lDAPTask.Add(relatedEntity);
					break;
				case "Outputs":
					_outputs.Add(relatedEntity);
					break;
				case "ScheduleStep":
					_scheduleStep.Add(relatedEntity);
					break;
				case "Solution_":
					_solution_.Add(relatedEntity);
					break;
				case "TaskAuditOptions":
					_taskAuditOptions.Add(relatedEntity);
					break;
				case "TaskOutputs":
					_taskOutputs.Add(relatedEntity);
					break;
				case "Union":
					_union.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DataSource":
					DesetupSyncDataSource(false);
					break;
				case "Solution":
					DesetupSyncSolution(false);
					break;
				case "ActiveDirectorySource":
					_activeDirectorySource.Remove(relatedEntity);
					break;
				case "AttributesCustomSource":
					_attributesCustomSource.Remove(relatedEntity);
					break;
				case "Category":
					_category.Remove(relatedEntity);
					break;
				case "ConsolidationTask":
					_consolidationTask.Remove(relatedEntity);
					break;
				case "CustomImportSource":
					_customImportSource.Remove(relatedEntity);
					break;
				case "Diagram":
					_diagram.Remove(relatedEntity);
					break;
				case "Email":
					break;
				case "ExcelSource":
					_excelSource.Remove(relatedEntity);
					break;
				case "GridCustomization":
					_gridCustomization.Remove(relatedEntity);
					break;
				case "LDAPTask":
					_lDAPTask.Remove(relatedEntity);
					break;
				case "Outputs":
					_outputs.Remove(relatedEntity);
					break;
				case "ScheduleStep":
					_scheduleStep.Remove(relatedEntity);
					break;
				case "Solution_":
					_solution_.Remove(relatedEntity);
					break;
				case "TaskAuditOptions":
					_taskAuditOptions.Remove(relatedEntity);
					break;
				case "TaskOutputs":
					_taskOutputs.Remove(relatedEntity);
					break;
				case "Union":
					_union.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependingRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			return toReturn;
		}
		
		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override ArrayList GetDependentRelatedEntities()
		{
			ArrayList toReturn = new ArrayList();
			if(_dataSource!=null)
			{
				toReturn.Add(_dataSource);
			}
			if(_solution!=null)
			{
				toReturn.Add(_solution);
			}
			return toReturn;
		}
		
		/// <summary> Gets an ArrayList of all entity collections stored as member variables in this entity.</summary>
		/// <returns>ArrayList with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override ArrayList GetMemberEntityCollections()
		{
			ArrayList toReturn = new ArrayList();
			toReturn.Add(_activeDirectorySource);
			toReturn.Add(_attributesCustomSource);
			toReturn.Add(_category);
			toReturn.Add(_consolidationTask);
			toReturn.Add(_customImportSource);
			toReturn.Add(_diagram);
			toReturn.Add(_excelSource);
			toReturn.Add(_gridCustomization);
			toReturn.Add(_lDAPTask);
			toReturn.Add(_outputs);
			toReturn.Add(_scheduleStep);
			toReturn.Add(_solution_);
			toReturn.Add(_taskAuditOptions);
			toReturn.Add(_taskOutputs);
			toReturn.Add(_union);
			return toReturn;
		}

		/// <summary>Converts the entity to an XmlNode.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override XmlNode ToXml()
		{
			return base.ToXml("TaskEntity");
		}

		/// <summary>Returns the hash code of this entity.</summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary> Fetches the contents of this entity instance using the PK value specified.</summary>
		/// <param name="rowID">PK value for Task which data should be fetched into this Task object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		/// <summary> Refetches the entity from the persistent storage using its current primary key value.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.RowID);
		}

		/// <summary> Detaches the referenced entities when no dependent collection holds entities.</summary>
		/// <returns>false if one of the collections still holds entities, true otherwise</returns>
		public bool UnsetRelatedEntities()
		{
			if(!this.IsNew)
			{
				GetMultiActiveDirectorySource(false);
				GetMultiAttributesCustomSource(false);
				GetMultiCategory(false);
				GetMultiConsolidationTask(false);
				GetMultiCustomImportSource(false);
				GetMultiDiagram(false);
				GetMultiExcelSource(false);
				GetMultiLDAPTask(false);
				GetMultiOutputs(false);
				GetMultiScheduleStep(false);
				GetMultiSolution_(false);
				GetMultiTaskAuditOptions(false);
				GetMultiTaskOutputs(false);
				GetMultiUnion(false);
			}
			if(_activeDirectorySource.Count > 0)
			{
				return false;
			}
			if(_attributesCustomSource.Count > 0)
			{
				return false;
			}
			if(_category.Count > 0)
			{
				return false;
			}
			if(_consolidationTask.Count > 0)
			{
				return false;
			}
			if(_customImportSource.Count > 0)
			{
				return false;
			}
			if(_diagram.Count > 0)
			{
				return false;
			}
			if(_excelSource.Count > 0)
			{
				return false;
			}
			if(_gridCustomization.Count > 0)
			{
				return false;
			}
			if(_lDAPTask.Count > 0)
			{
				return false;
			}
			if(_outputs.Count > 0)
			{
				return false;
			}
			if(_scheduleStep.Count > 0)
			{
				return false;
			}
			if(_solution_.Count > 0)
			{
				return false;
			}
			if(_taskAuditOptions.Count > 0)
			{
				return false;
			}
			if(_taskOutputs.Count > 0)
			{
				return false;
			}
			if(_union.Count > 0)
			{
				return false;
			}
			DesetupSyncDataSource(true);
			DesetupSyncSolution(true);
			return true;
		}

		/// <summary> Deletes the entity from the persistent storage, if no related entities still depend on it.</summary>
		/// <param name="deleteRestriction">Predicate which restricts the delete.</param>
		/// <returns>true if Delete succeeded, false otherwise</returns>
		public override bool Delete(IPredicate deleteRestriction)
		{
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			bool wasSuccesful = DAOFactory.CreateTaskDAO().DeleteTask(this.Fields, this.Transaction, deleteRestriction);
			if(wasSuccesful)
			{
				base.Delete(deleteRestriction);
			}
			return wasSuccesful;
		}

		/// <summary> Returns true if the field with the index specified is NULL.</summary>
		/// <param name="fieldIndex">Index of the field to test</param>
		/// <returns>true if the field is NULL</returns>
		public bool TestOriginalFieldValueForNull(TaskFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}
		#endregion

		#region Related collection retrieval
		/// <summary> Retrieves all related entities of type 'ActiveDirectorySourceEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection GetMultiActiveDirectorySource(bool forceFetch)
		{
			if( ( !_alreadyFetchedActiveDirectorySource || forceFetch || _alwaysFetchActiveDirectorySource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_activeDirectorySource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_activeDirectorySource);
				}
				_activeDirectorySource.SuppressClearInGetMulti=!forceFetch;
				_activeDirectorySource.GetMultiManyToOne(this);
				_activeDirectorySource.SuppressClearInGetMulti=false;
				_alreadyFetchedActiveDirectorySource = true;
			}
			return _activeDirectorySource;
		}

		public virtual LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection GetMultiActiveDirectorySource(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedActiveDirectorySource || forceFetch || _alwaysFetchActiveDirectorySource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_activeDirectorySource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_activeDirectorySource);
				}
				_activeDirectorySource.SuppressClearInGetMulti=!forceFetch;
				_activeDirectorySource.GetMultiManyToOne(this, filter);
				_activeDirectorySource.SuppressClearInGetMulti=false;
				_alreadyFetchedActiveDirectorySource = true;
			}
			return _activeDirectorySource;
		}

		public virtual LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection GetMultiActiveDirectorySource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedActiveDirectorySource || forceFetch || _alwaysFetchActiveDirectorySource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_activeDirectorySource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_activeDirectorySource);
				}
				_activeDirectorySource.SuppressClearInGetMulti=!forceFetch;
				_activeDirectorySource.EntityFactoryToUse = entityFactoryToUse;
				_activeDirectorySource.GetMultiManyToOne(this);
				_activeDirectorySource.SuppressClearInGetMulti=false;
				_alreadyFetchedActiveDirectorySource = true;
			}
			return _activeDirectorySource;
		}

		public virtual LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection GetMultiActiveDirectorySource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedActiveDirectorySource || forceFetch || _alwaysFetchActiveDirectorySource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_activeDirectorySource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_activeDirectorySource);
				}
				_activeDirectorySource.SuppressClearInGetMulti=!forceFetch;
				_activeDirectorySource.EntityFactoryToUse = entityFactoryToUse;
				_activeDirectorySource.GetMultiManyToOne(this, filter);
				_activeDirectorySource.SuppressClearInGetMulti=false;
				_alreadyFetchedActiveDirectorySource = true;
			}
			return _activeDirectorySource;
		}

		public virtual void SetCollectionParametersActiveDirectorySource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_activeDirectorySource.SortClauses=sortClauses;
			_activeDirectorySource.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'AttributesCustomSourceEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.AttributesCustomSourceCollection GetMultiAttributesCustomSource(bool forceFetch)
		{
			if( ( !_alreadyFetchedAttributesCustomSource || forceFetch || _alwaysFetchAttributesCustomSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_attributesCustomSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_attributesCustomSource);
				}
				_attributesCustomSource.SuppressClearInGetMulti=!forceFetch;
				_attributesCustomSource.GetMultiManyToOne((CustomSourceEntityBase)null, this);
				_attributesCustomSource.SuppressClearInGetMulti=false;
				_alreadyFetchedAttributesCustomSource = true;
			}
			return _attributesCustomSource;
		}

		public virtual LORBEFEN.CollectionClasses.AttributesCustomSourceCollection GetMultiAttributesCustomSource(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedAttributesCustomSource || forceFetch || _alwaysFetchAttributesCustomSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_attributesCustomSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_attributesCustomSource);
				}
				_attributesCustomSource.SuppressClearInGetMulti=!forceFetch;
				_attributesCustomSource.GetMultiManyToOne((CustomSourceEntityBase)null, this, filter);
				_attributesCustomSource.SuppressClearInGetMulti=false;
				_alreadyFetchedAttributesCustomSource = true;
			}
			return _attributesCustomSource;
		}

		public virtual LORBEFEN.CollectionClasses.AttributesCustomSourceCollection GetMultiAttributesCustomSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedAttributesCustomSource || forceFetch || _alwaysFetchAttributesCustomSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_attributesCustomSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_attributesCustomSource);
				}
				_attributesCustomSource.SuppressClearInGetMulti=!forceFetch;
				_attributesCustomSource.EntityFactoryToUse = entityFactoryToUse;
				_attributesCustomSource.GetMultiManyToOne((CustomSourceEntityBase)null, this);
				_attributesCustomSource.SuppressClearInGetMulti=false;
				_alreadyFetchedAttributesCustomSource = true;
			}
			return _attributesCustomSource;
		}

		public virtual LORBEFEN.CollectionClasses.AttributesCustomSourceCollection GetMultiAttributesCustomSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedAttributesCustomSource || forceFetch || _alwaysFetchAttributesCustomSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_attributesCustomSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_attributesCustomSource);
				}
				_attributesCustomSource.SuppressClearInGetMulti=!forceFetch;
				_attributesCustomSource.EntityFactoryToUse = entityFactoryToUse;
				_attributesCustomSource.GetMultiManyToOne((CustomSourceEntityBase)null, this, filter);
				_attributesCustomSource.SuppressClearInGetMulti=false;
				_alreadyFetchedAttributesCustomSource = true;
			}
			return _attributesCustomSource;
		}

		public virtual void SetCollectionParametersAttributesCustomSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_attributesCustomSource.SortClauses=sortClauses;
			_attributesCustomSource.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'CategoryEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.CategoryCollection GetMultiCategory(bool forceFetch)
		{
			if( ( !_alreadyFetchedCategory || forceFetch || _alwaysFetchCategory) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_category.ParticipatesInTransaction)
				{
					this.Transaction.Add(_category);
				}
				_category.SuppressClearInGetMulti=!forceFetch;
				_category.GetMultiManyToOne(this);
				_category.SuppressClearInGetMulti=false;
				_alreadyFetchedCategory = true;
			}
			return _category;
		}

		public virtual LORBEFEN.CollectionClasses.CategoryCollection GetMultiCategory(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedCategory || forceFetch || _alwaysFetchCategory) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_category.ParticipatesInTransaction)
				{
					this.Transaction.Add(_category);
				}
				_category.SuppressClearInGetMulti=!forceFetch;
				_category.GetMultiManyToOne(this, filter);
				_category.SuppressClearInGetMulti=false;
				_alreadyFetchedCategory = true;
			}
			return _category;
		}

		public virtual LORBEFEN.CollectionClasses.CategoryCollection GetMultiCategory(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedCategory || forceFetch || _alwaysFetchCategory) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_category.ParticipatesInTransaction)
				{
					this.Transaction.Add(_category);
				}
				_category.SuppressClearInGetMulti=!forceFetch;
				_category.EntityFactoryToUse = entityFactoryToUse;
				_category.GetMultiManyToOne(this);
				_category.SuppressClearInGetMulti=false;
				_alreadyFetchedCategory = true;
			}
			return _category;
		}

		public virtual LORBEFEN.CollectionClasses.CategoryCollection GetMultiCategory(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedCategory || forceFetch || _alwaysFetchCategory) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_category.ParticipatesInTransaction)
				{
					this.Transaction.Add(_category);
				}
				_category.SuppressClearInGetMulti=!forceFetch;
				_category.EntityFactoryToUse = entityFactoryToUse;
				_category.GetMultiManyToOne(this, filter);
				_category.SuppressClearInGetMulti=false;
				_alreadyFetchedCategory = true;
			}
			return _category;
		}

		public virtual void SetCollectionParametersCategory(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_category.SortClauses=sortClauses;
			_category.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ConsolidationTaskEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.ConsolidationTaskCollection GetMultiConsolidationTask(bool forceFetch)
		{
			if( ( !_alreadyFetchedConsolidationTask || forceFetch || _alwaysFetchConsolidationTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_consolidationTask.ParticipatesInTransaction)
				{
					this.Transaction.Add(_consolidationTask);
				}
				_consolidationTask.SuppressClearInGetMulti=!forceFetch;
				_consolidationTask.GetMultiManyToOne((MappingEntityBase)null, this);
				_consolidationTask.SuppressClearInGetMulti=false;
				_alreadyFetchedConsolidationTask = true;
			}
			return _consolidationTask;
		}

		public virtual LORBEFEN.CollectionClasses.ConsolidationTaskCollection GetMultiConsolidationTask(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedConsolidationTask || forceFetch || _alwaysFetchConsolidationTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_consolidationTask.ParticipatesInTransaction)
				{
					this.Transaction.Add(_consolidationTask);
				}
				_consolidationTask.SuppressClearInGetMulti=!forceFetch;
				_consolidationTask.GetMultiManyToOne((MappingEntityBase)null, this, filter);
				_consolidationTask.SuppressClearInGetMulti=false;
				_alreadyFetchedConsolidationTask = true;
			}
			return _consolidationTask;
		}

		public virtual LORBEFEN.CollectionClasses.ConsolidationTaskCollection GetMultiConsolidationTask(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedConsolidationTask || forceFetch || _alwaysFetchConsolidationTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_consolidationTask.ParticipatesInTransaction)
				{
					this.Transaction.Add(_consolidationTask);
				}
				_consolidationTask.SuppressClearInGetMulti=!forceFetch;
				_consolidationTask.EntityFactoryToUse = entityFactoryToUse;
				_consolidationTask.GetMultiManyToOne((MappingEntityBase)null, this);
				_consolidationTask.SuppressClearInGetMulti=false;
				_alreadyFetchedConsolidationTask = true;
			}
			return _consolidationTask;
		}

		public virtual LORBEFEN.CollectionClasses.ConsolidationTaskCollection GetMultiConsolidationTask(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedConsolidationTask || forceFetch || _alwaysFetchConsolidationTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_consolidationTask.ParticipatesInTransaction)
				{
					this.Transaction.Add(_consolidationTask);
				}
				_consolidationTask.SuppressClearInGetMulti=!forceFetch;
				_consolidationTask.EntityFactoryToUse = entityFactoryToUse;
				_consolidationTask.GetMultiManyToOne((MappingEntityBase)null, this, filter);
				_consolidationTask.SuppressClearInGetMulti=false;
				_alreadyFetchedConsolidationTask = true;
			}
			return _consolidationTask;
		}

		public virtual void SetCollectionParametersConsolidationTask(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_consolidationTask.SortClauses=sortClauses;
			_consolidationTask.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'CustomImportSourceEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.CustomImportSourceCollection GetMultiCustomImportSource(bool forceFetch)
		{
			if( ( !_alreadyFetchedCustomImportSource || forceFetch || _alwaysFetchCustomImportSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_customImportSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_customImportSource);
				}
				_customImportSource.SuppressClearInGetMulti=!forceFetch;
				_customImportSource.GetMultiManyToOne(this);
				_customImportSource.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportSource = true;
			}
			return _customImportSource;
		}

		public virtual LORBEFEN.CollectionClasses.CustomImportSourceCollection GetMultiCustomImportSource(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedCustomImportSource || forceFetch || _alwaysFetchCustomImportSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_customImportSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_customImportSource);
				}
				_customImportSource.SuppressClearInGetMulti=!forceFetch;
				_customImportSource.GetMultiManyToOne(this, filter);
				_customImportSource.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportSource = true;
			}
			return _customImportSource;
		}

		public virtual LORBEFEN.CollectionClasses.CustomImportSourceCollection GetMultiCustomImportSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedCustomImportSource || forceFetch || _alwaysFetchCustomImportSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_customImportSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_customImportSource);
				}
				_customImportSource.SuppressClearInGetMulti=!forceFetch;
				_customImportSource.EntityFactoryToUse = entityFactoryToUse;
				_customImportSource.GetMultiManyToOne(this);
				_customImportSource.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportSource = true;
			}
			return _customImportSource;
		}

		public virtual LORBEFEN.CollectionClasses.CustomImportSourceCollection GetMultiCustomImportSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedCustomImportSource || forceFetch || _alwaysFetchCustomImportSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_customImportSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_customImportSource);
				}
				_customImportSource.SuppressClearInGetMulti=!forceFetch;
				_customImportSource.EntityFactoryToUse = entityFactoryToUse;
				_customImportSource.GetMultiManyToOne(this, filter);
				_customImportSource.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomImportSource = true;
			}
			return _customImportSource;
		}

		public virtual void SetCollectionParametersCustomImportSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_customImportSource.SortClauses=sortClauses;
			_customImportSource.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'DiagramEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.DiagramCollection GetMultiDiagram(bool forceFetch)
		{
			if( ( !_alreadyFetchedDiagram || forceFetch || _alwaysFetchDiagram) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_diagram.ParticipatesInTransaction)
				{
					this.Transaction.Add(_diagram);
				}
				_diagram.SuppressClearInGetMulti=!forceFetch;
				_diagram.GetMultiManyToOne(this);
				_diagram.SuppressClearInGetMulti=false;
				_alreadyFetchedDiagram = true;
			}
			return _diagram;
		}

		public virtual LORBEFEN.CollectionClasses.DiagramCollection GetMultiDiagram(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedDiagram || forceFetch || _alwaysFetchDiagram) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_diagram.ParticipatesInTransaction)
				{
					this.Transaction.Add(_diagram);
				}
				_diagram.SuppressClearInGetMulti=!forceFetch;
				_diagram.GetMultiManyToOne(this, filter);
				_diagram.SuppressClearInGetMulti=false;
				_alreadyFetchedDiagram = true;
			}
			return _diagram;
		}

		public virtual LORBEFEN.CollectionClasses.DiagramCollection GetMultiDiagram(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedDiagram || forceFetch || _alwaysFetchDiagram) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_diagram.ParticipatesInTransaction)
				{
					this.Transaction.Add(_diagram);
				}
				_diagram.SuppressClearInGetMulti=!forceFetch;
				_diagram.EntityFactoryToUse = entityFactoryToUse;
				_diagram.GetMultiManyToOne(this);
				_diagram.SuppressClearInGetMulti=false;
				_alreadyFetchedDiagram = true;
			}
			return _diagram;
		}

		public virtual LORBEFEN.CollectionClasses.DiagramCollection GetMultiDiagram(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedDiagram || forceFetch || _alwaysFetchDiagram) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_diagram.ParticipatesInTransaction)
				{
					this.Transaction.Add(_diagram);
				}
				_diagram.SuppressClearInGetMulti=!forceFetch;
				_diagram.EntityFactoryToUse = entityFactoryToUse;
				_diagram.GetMultiManyToOne(this, filter);
				_diagram.SuppressClearInGetMulti=false;
				_alreadyFetchedDiagram = true;
			}
			return _diagram;
		}

		public virtual void SetCollectionParametersDiagram(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_diagram.SortClauses=sortClauses;
			_diagram.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		public virtual void SetCollectionParametersEmail(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
		}

		/// <summary> Retrieves all related entities of type 'ExcelSourceEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.ExcelSourceCollection GetMultiExcelSource(bool forceFetch)
		{
			if( ( !_alreadyFetchedExcelSource || forceFetch || _alwaysFetchExcelSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_excelSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_excelSource);
				}
				_excelSource.SuppressClearInGetMulti=!forceFetch;
				_excelSource.GetMultiManyToOne(this);
				_excelSource.SuppressClearInGetMulti=false;
				_alreadyFetchedExcelSource = true;
			}
			return _excelSource;
		}

		public virtual LORBEFEN.CollectionClasses.ExcelSourceCollection GetMultiExcelSource(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedExcelSource || forceFetch || _alwaysFetchExcelSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_excelSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_excelSource);
				}
				_excelSource.SuppressClearInGetMulti=!forceFetch;
				_excelSource.GetMultiManyToOne(this, filter);
				_excelSource.SuppressClearInGetMulti=false;
				_alreadyFetchedExcelSource = true;
			}
			return _excelSource;
		}

		public virtual LORBEFEN.CollectionClasses.ExcelSourceCollection GetMultiExcelSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedExcelSource || forceFetch || _alwaysFetchExcelSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_excelSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_excelSource);
				}
				_excelSource.SuppressClearInGetMulti=!forceFetch;
				_excelSource.EntityFactoryToUse = entityFactoryToUse;
				_excelSource.GetMultiManyToOne(this);
				_excelSource.SuppressClearInGetMulti=false;
				_alreadyFetchedExcelSource = true;
			}
			return _excelSource;
		}

		public virtual LORBEFEN.CollectionClasses.ExcelSourceCollection GetMultiExcelSource(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedExcelSource || forceFetch || _alwaysFetchExcelSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_excelSource.ParticipatesInTransaction)
				{
					this.Transaction.Add(_excelSource);
				}
				_excelSource.SuppressClearInGetMulti=!forceFetch;
				_excelSource.EntityFactoryToUse = entityFactoryToUse;
				_excelSource.GetMultiManyToOne(this, filter);
				_excelSource.SuppressClearInGetMulti=false;
				_alreadyFetchedExcelSource = true;
			}
			return _excelSource;
		}

		public virtual void SetCollectionParametersExcelSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_excelSource.SortClauses=sortClauses;
			_excelSource.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'GridCustomizationEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.GridCustomizationCollection GetMultiGridCustomization(bool forceFetch)
		{
			if( ( !_alreadyFetchedGridCustomization || forceFetch || _alwaysFetchGridCustomization) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_gridCustomization.ParticipatesInTransaction)
				{
					this.Transaction.Add(_gridCustomization);
				}
				_gridCustomization.SuppressClearInGetMulti=!forceFetch;
				_gridCustomization.GetMultiManyToOne(this);
				_gridCustomization.SuppressClearInGetMulti=false;
				_alreadyFetchedGridCustomization = true;
			}
			return _gridCustomization;
		}

		public virtual LORBEFEN.CollectionClasses.GridCustomizationCollection GetMultiGridCustomization(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedGridCustomization || forceFetch || _alwaysFetchGridCustomization) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_gridCustomization.ParticipatesInTransaction)
				{
					this.Transaction.Add(_gridCustomization);
				}
				_gridCustomization.SuppressClearInGetMulti=!forceFetch;
				_gridCustomization.GetMultiManyToOne(this, filter);
				_gridCustomization.SuppressClearInGetMulti=false;
				_alreadyFetchedGridCustomization = true;
			}
			return _gridCustomization;
		}

		public virtual LORBEFEN.CollectionClasses.GridCustomizationCollection GetMultiGridCustomization(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedGridCustomization || forceFetch || _alwaysFetchGridCustomization) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_gridCustomization.ParticipatesInTransaction)
				{
					this.Transaction.Add(_gridCustomization);
				}
				_gridCustomization.SuppressClearInGetMulti=!forceFetch;
				_gridCustomization.EntityFactoryToUse = entityFactoryToUse;
				_gridCustomization.GetMultiManyToOne(this);
				_gridCustomization.SuppressClearInGetMulti=false;
				_alreadyFetchedGridCustomization = true;
			}
			return _gridCustomization;
		}

		public virtual LORBEFEN.CollectionClasses.GridCustomizationCollection GetMultiGridCustomization(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedGridCustomization || forceFetch || _alwaysFetchGridCustomization) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_gridCustomization.ParticipatesInTransaction)
				{
					this.Transaction.Add(_gridCustomization);
				}
				_gridCustomization.SuppressClearInGetMulti=!forceFetch;
				_gridCustomization.EntityFactoryToUse = entityFactoryToUse;
				_gridCustomization.GetMultiManyToOne(this, filter);
				_gridCustomization.SuppressClearInGetMulti=false;
				_alreadyFetchedGridCustomization = true;
			}
			return _gridCustomization;
		}

		public virtual void SetCollectionParametersGridCustomization(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_gridCustomization.SortClauses=sortClauses;
			_gridCustomization.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'LDAPTaskEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.LDAPTaskCollection GetMultiLDAPTask(bool forceFetch)
		{
			if( ( !_alreadyFetchedLDAPTask || forceFetch || _alwaysFetchLDAPTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_lDAPTask.ParticipatesInTransaction)
				{
					this.Transaction.Add(_lDAPTask);
				}
				_lDAPTask.SuppressClearInGetMulti=!forceFetch;
				_lDAPTask.GetMultiManyToOne(this);
				_lDAPTask.SuppressClearInGetMulti=false;
				_alreadyFetchedLDAPTask = true;
			}
			return _lDAPTask;
		}

		public virtual LORBEFEN.CollectionClasses.LDAPTaskCollection GetMultiLDAPTask(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedLDAPTask || forceFetch || _alwaysFetchLDAPTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_lDAPTask.ParticipatesInTransaction)
				{
					this.Transaction.Add(_lDAPTask);
				}
				_lDAPTask.SuppressClearInGetMulti=!forceFetch;
				_lDAPTask.GetMultiManyToOne(this, filter);
				_lDAPTask.SuppressClearInGetMulti=false;
				_alreadyFetchedLDAPTask = true;
			}
			return _lDAPTask;
		}

		public virtual LORBEFEN.CollectionClasses.LDAPTaskCollection GetMultiLDAPTask(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedLDAPTask || forceFetch || _alwaysFetchLDAPTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_lDAPTask.ParticipatesInTransaction)
				{
					this.Transaction.Add(_lDAPTask);
				}
				_lDAPTask.SuppressClearInGetMulti=!forceFetch;
				_lDAPTask.EntityFactoryToUse = entityFactoryToUse;
				_lDAPTask.GetMultiManyToOne(this);
				_lDAPTask.SuppressClearInGetMulti=false;
				_alreadyFetchedLDAPTask = true;
			}
			return _lDAPTask;
		}

		public virtual LORBEFEN.CollectionClasses.LDAPTaskCollection GetMultiLDAPTask(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedLDAPTask || forceFetch || _alwaysFetchLDAPTask) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_lDAPTask.ParticipatesInTransaction)
				{
					this.Transaction.Add(_lDAPTask);
				}
				_lDAPTask.SuppressClearInGetMulti=!forceFetch;
				_lDAPTask.EntityFactoryToUse = entityFactoryToUse;
				_lDAPTask.GetMultiManyToOne(this, filter);
				_lDAPTask.SuppressClearInGetMulti=false;
				_alreadyFetchedLDAPTask = true;
			}
			return _lDAPTask;
		}

		public virtual void SetCollectionParametersLDAPTask(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_lDAPTask.SortClauses=sortClauses;
			_lDAPTask.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'OutputEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.OutputCollection GetMultiOutputs(bool forceFetch)
		{
			if( ( !_alreadyFetchedOutputs || forceFetch || _alwaysFetchOutputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_outputs.ParticipatesInTransaction)
				{
					this.Transaction.Add(_outputs);
				}
				_outputs.SuppressClearInGetMulti=!forceFetch;
				_outputs.GetMultiManyToOne(this);
				_outputs.SuppressClearInGetMulti=false;
				_alreadyFetchedOutputs = true;
			}
			return _outputs;
		}

		public virtual LORBEFEN.CollectionClasses.OutputCollection GetMultiOutputs(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedOutputs || forceFetch || _alwaysFetchOutputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_outputs.ParticipatesInTransaction)
				{
					this.Transaction.Add(_outputs);
				}
				_outputs.SuppressClearInGetMulti=!forceFetch;
				_outputs.GetMultiManyToOne(this, filter);
				_outputs.SuppressClearInGetMulti=false;
				_alreadyFetchedOutputs = true;
			}
			return _outputs;
		}

		public virtual LORBEFEN.CollectionClasses.OutputCollection GetMultiOutputs(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedOutputs || forceFetch || _alwaysFetchOutputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_outputs.ParticipatesInTransaction)
				{
					this.Transaction.Add(_outputs);
				}
				_outputs.SuppressClearInGetMulti=!forceFetch;
				_outputs.EntityFactoryToUse = entityFactoryToUse;
				_outputs.GetMultiManyToOne(this);
				_outputs.SuppressClearInGetMulti=false;
				_alreadyFetchedOutputs = true;
			}
			return _outputs;
		}

		public virtual LORBEFEN.CollectionClasses.OutputCollection GetMultiOutputs(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedOutputs || forceFetch || _alwaysFetchOutputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_outputs.ParticipatesInTransaction)
				{
					this.Transaction.Add(_outputs);
				}
				_outputs.SuppressClearInGetMulti=!forceFetch;
				_outputs.EntityFactoryToUse = entityFactoryToUse;
				_outputs.GetMultiManyToOne(this, filter);
				_outputs.SuppressClearInGetMulti=false;
				_alreadyFetchedOutputs = true;
			}
			return _outputs;
		}

		public virtual void SetCollectionParametersOutputs(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_outputs.SortClauses=sortClauses;
			_outputs.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleStepEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection GetMultiScheduleStep(bool forceFetch)
		{
			if( ( !_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
				{
					this.Transaction.Add(_scheduleStep);
				}
				_scheduleStep.SuppressClearInGetMulti=!forceFetch;
				_scheduleStep.GetMultiManyToOne((CustomActionEntityBase)null, (ScheduleJobEntityBase)null, (ScheduleStepEntityBase)null, this);
				_scheduleStep.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleStep = true;
			}
			return _scheduleStep;
		}

		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
				{
					this.Transaction.Add(_scheduleStep);
				}
				_scheduleStep.SuppressClearInGetMulti=!forceFetch;
				_scheduleStep.GetMultiManyToOne((CustomActionEntityBase)null, (ScheduleJobEntityBase)null, (ScheduleStepEntityBase)null, this, filter);
				_scheduleStep.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleStep = true;
			}
			return _scheduleStep;
		}

		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
				{
					this.Transaction.Add(_scheduleStep);
				}
				_scheduleStep.SuppressClearInGetMulti=!forceFetch;
				_scheduleStep.EntityFactoryToUse = entityFactoryToUse;
				_scheduleStep.GetMultiManyToOne((CustomActionEntityBase)null, (ScheduleJobEntityBase)null, (ScheduleStepEntityBase)null, this);
				_scheduleStep.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleStep = true;
			}
			return _scheduleStep;
		}

		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection GetMultiScheduleStep(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedScheduleStep || forceFetch || _alwaysFetchScheduleStep) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_scheduleStep.ParticipatesInTransaction)
				{
					this.Transaction.Add(_scheduleStep);
				}
				_scheduleStep.SuppressClearInGetMulti=!forceFetch;
				_scheduleStep.EntityFactoryToUse = entityFactoryToUse;
				_scheduleStep.GetMultiManyToOne((CustomActionEntityBase)null, (ScheduleJobEntityBase)null, (ScheduleStepEntityBase)null, this, filter);
				_scheduleStep.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleStep = true;
			}
			return _scheduleStep;
		}

		public virtual void SetCollectionParametersScheduleStep(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_scheduleStep.SortClauses=sortClauses;
			_scheduleStep.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'SolutionEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.SolutionCollection GetMultiSolution_(bool forceFetch)
		{
			if( ( !_alreadyFetchedSolution_ || forceFetch || _alwaysFetchSolution_) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_solution_.ParticipatesInTransaction)
				{
					this.Transaction.Add(_solution_);
				}
				_solution_.SuppressClearInGetMulti=!forceFetch;
				_solution_.GetMultiManyToOne(this);
				_solution_.SuppressClearInGetMulti=false;
				_alreadyFetchedSolution_ = true;
			}
			return _solution_;
		}

		public virtual LORBEFEN.CollectionClasses.SolutionCollection GetMultiSolution_(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSolution_ || forceFetch || _alwaysFetchSolution_) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_solution_.ParticipatesInTransaction)
				{
					this.Transaction.Add(_solution_);
				}
				_solution_.SuppressClearInGetMulti=!forceFetch;
				_solution_.GetMultiManyToOne(this, filter);
				_solution_.SuppressClearInGetMulti=false;
				_alreadyFetchedSolution_ = true;
			}
			return _solution_;
		}

		public virtual LORBEFEN.CollectionClasses.SolutionCollection GetMultiSolution_(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedSolution_ || forceFetch || _alwaysFetchSolution_) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_solution_.ParticipatesInTransaction)
				{
					this.Transaction.Add(_solution_);
				}
				_solution_.SuppressClearInGetMulti=!forceFetch;
				_solution_.EntityFactoryToUse = entityFactoryToUse;
				_solution_.GetMultiManyToOne(this);
				_solution_.SuppressClearInGetMulti=false;
				_alreadyFetchedSolution_ = true;
			}
			return _solution_;
		}

		public virtual LORBEFEN.CollectionClasses.SolutionCollection GetMultiSolution_(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSolution_ || forceFetch || _alwaysFetchSolution_) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_solution_.ParticipatesInTransaction)
				{
					this.Transaction.Add(_solution_);
				}
				_solution_.SuppressClearInGetMulti=!forceFetch;
				_solution_.EntityFactoryToUse = entityFactoryToUse;
				_solution_.GetMultiManyToOne(this, filter);
				_solution_.SuppressClearInGetMulti=false;
				_alreadyFetchedSolution_ = true;
			}
			return _solution_;
		}

		public virtual void SetCollectionParametersSolution_(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_solution_.SortClauses=sortClauses;
			_solution_.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'TaskAuditOptionsEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.TaskAuditOptionsCollection GetMultiTaskAuditOptions(bool forceFetch)
		{
			if( ( !_alreadyFetchedTaskAuditOptions || forceFetch || _alwaysFetchTaskAuditOptions) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_taskAuditOptions.ParticipatesInTransaction)
				{
					this.Transaction.Add(_taskAuditOptions);
				}
				_taskAuditOptions.SuppressClearInGetMulti=!forceFetch;
				_taskAuditOptions.GetMultiManyToOne(this);
				_taskAuditOptions.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskAuditOptions = true;
			}
			return _taskAuditOptions;
		}

		public virtual LORBEFEN.CollectionClasses.TaskAuditOptionsCollection GetMultiTaskAuditOptions(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedTaskAuditOptions || forceFetch || _alwaysFetchTaskAuditOptions) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_taskAuditOptions.ParticipatesInTransaction)
				{
					this.Transaction.Add(_taskAuditOptions);
				}
				_taskAuditOptions.SuppressClearInGetMulti=!forceFetch;
				_taskAuditOptions.GetMultiManyToOne(this, filter);
				_taskAuditOptions.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskAuditOptions = true;
			}
			return _taskAuditOptions;
		}

		public virtual LORBEFEN.CollectionClasses.TaskAuditOptionsCollection GetMultiTaskAuditOptions(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedTaskAuditOptions || forceFetch || _alwaysFetchTaskAuditOptions) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_taskAuditOptions.ParticipatesInTransaction)
				{
					this.Transaction.Add(_taskAuditOptions);
				}
				_taskAuditOptions.SuppressClearInGetMulti=!forceFetch;
				_taskAuditOptions.EntityFactoryToUse = entityFactoryToUse;
				_taskAuditOptions.GetMultiManyToOne(this);
				_taskAuditOptions.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskAuditOptions = true;
			}
			return _taskAuditOptions;
		}

		public virtual LORBEFEN.CollectionClasses.TaskAuditOptionsCollection GetMultiTaskAuditOptions(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedTaskAuditOptions || forceFetch || _alwaysFetchTaskAuditOptions) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_taskAuditOptions.ParticipatesInTransaction)
				{
					this.Transaction.Add(_taskAuditOptions);
				}
				_taskAuditOptions.SuppressClearInGetMulti=!forceFetch;
				_taskAuditOptions.EntityFactoryToUse = entityFactoryToUse;
				_taskAuditOptions.GetMultiManyToOne(this, filter);
				_taskAuditOptions.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskAuditOptions = true;
			}
			return _taskAuditOptions;
		}

		public virtual void SetCollectionParametersTaskAuditOptions(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_taskAuditOptions.SortClauses=sortClauses;
			_taskAuditOptions.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'TaskOutputEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection GetMultiTaskOutputs(bool forceFetch)
		{
			if( ( !_alreadyFetchedTaskOutputs || forceFetch || _alwaysFetchTaskOutputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_taskOutputs.ParticipatesInTransaction)
				{
					this.Transaction.Add(_taskOutputs);
				}
				_taskOutputs.SuppressClearInGetMulti=!forceFetch;
				_taskOutputs.GetMultiManyToOne((OutputEntityBase)null, this);
				_taskOutputs.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskOutputs = true;
			}
			return _taskOutputs;
		}

		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection GetMultiTaskOutputs(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedTaskOutputs || forceFetch || _alwaysFetchTaskOutputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_taskOutputs.ParticipatesInTransaction)
				{
					this.Transaction.Add(_taskOutputs);
				}
				_taskOutputs.SuppressClearInGetMulti=!forceFetch;
				_taskOutputs.GetMultiManyToOne((OutputEntityBase)null, this, filter);
				_taskOutputs.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskOutputs = true;
			}
			return _taskOutputs;
		}

		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection GetMultiTaskOutputs(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedTaskOutputs || forceFetch || _alwaysFetchTaskOutputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_taskOutputs.ParticipatesInTransaction)
				{
					this.Transaction.Add(_taskOutputs);
				}
				_taskOutputs.SuppressClearInGetMulti=!forceFetch;
				_taskOutputs.EntityFactoryToUse = entityFactoryToUse;
				_taskOutputs.GetMultiManyToOne((OutputEntityBase)null, this);
				_taskOutputs.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskOutputs = true;
			}
			return _taskOutputs;
		}

		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection GetMultiTaskOutputs(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedTaskOutputs || forceFetch || _alwaysFetchTaskOutputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_taskOutputs.ParticipatesInTransaction)
				{
					this.Transaction.Add(_taskOutputs);
				}
				_taskOutputs.SuppressClearInGetMulti=!forceFetch;
				_taskOutputs.EntityFactoryToUse = entityFactoryToUse;
				_taskOutputs.GetMultiManyToOne((OutputEntityBase)null, this, filter);
				_taskOutputs.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskOutputs = true;
			}
			return _taskOutputs;
		}

		public virtual void SetCollectionParametersTaskOutputs(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_taskOutputs.SortClauses=sortClauses;
			_taskOutputs.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'UnionEntity' using a relation of type '1:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.UnionCollection GetMultiUnion(bool forceFetch)
		{
			if( ( !_alreadyFetchedUnion || forceFetch || _alwaysFetchUnion) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_union.ParticipatesInTransaction)
				{
					this.Transaction.Add(_union);
				}
				_union.SuppressClearInGetMulti=!forceFetch;
				_union.GetMultiManyToOne(this);
				_union.SuppressClearInGetMulti=false;
				_alreadyFetchedUnion = true;
			}
			return _union;
		}

		public virtual LORBEFEN.CollectionClasses.UnionCollection GetMultiUnion(bool forceFetch, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedUnion || forceFetch || _alwaysFetchUnion) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_union.ParticipatesInTransaction)
				{
					this.Transaction.Add(_union);
				}
				_union.SuppressClearInGetMulti=!forceFetch;
				_union.GetMultiManyToOne(this, filter);
				_union.SuppressClearInGetMulti=false;
				_alreadyFetchedUnion = true;
			}
			return _union;
		}

		public virtual LORBEFEN.CollectionClasses.UnionCollection GetMultiUnion(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedUnion || forceFetch || _alwaysFetchUnion) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_union.ParticipatesInTransaction)
				{
					this.Transaction.Add(_union);
				}
				_union.SuppressClearInGetMulti=!forceFetch;
				_union.EntityFactoryToUse = entityFactoryToUse;
				_union.GetMultiManyToOne(this);
				_union.SuppressClearInGetMulti=false;
				_alreadyFetchedUnion = true;
			}
			return _union;
		}

		public virtual LORBEFEN.CollectionClasses.UnionCollection GetMultiUnion(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedUnion || forceFetch || _alwaysFetchUnion) && !this.IsSerializing && !this.IsDeserializing)
			{
				if(this.ParticipatesInTransaction && !_union.ParticipatesInTransaction)
				{
					this.Transaction.Add(_union);
				}
				_union.SuppressClearInGetMulti=!forceFetch;
				_union.EntityFactoryToUse = entityFactoryToUse;
				_union.GetMultiManyToOne(this, filter);
				_union.SuppressClearInGetMulti=false;
				_alreadyFetchedUnion = true;
			}
			return _union;
		}

		public virtual void SetCollectionParametersUnion(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_union.SortClauses=sortClauses;
			_union.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'CustomSourceEntity' using a relation of type 'm:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.CustomSourceCollection GetMultiCustomSource(bool forceFetch)
		{
			if( ( !_alreadyFetchedCustomSource || forceFetch || _alwaysFetchCustomSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				_customSource.SuppressClearInGetMulti=!forceFetch;
				_customSource.GetMultiManyToManyUsingTask(this);
				_customSource.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomSource = true;
			}
			return _customSource;
		}

		public virtual LORBEFEN.CollectionClasses.CustomSourceCollection GetMultiCustomSource(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedCustomSource || forceFetch || _alwaysFetchCustomSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				_customSource.SuppressClearInGetMulti=!forceFetch;
				_customSource.EntityFactoryToUse = entityFactoryToUse;
				_customSource.GetMultiManyToManyUsingTask(this);
				_customSource.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomSource = true;
			}
			return _customSource;
		}

		public virtual void SetCollectionParametersCustomSource(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_customSource.SortClauses=sortClauses;
			_customSource.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Returns the 'DataSourceEntity' collection related over 'Email'.</summary>
		public virtual LORBEFEN.CollectionClasses.DataSourceCollection GetMultiDataSourceCollectionViaEmail(bool forceFetch)
		{
			if( ( !_alreadyFetchedDataSourceCollectionViaEmail || forceFetch || _alwaysFetchDataSourceCollectionViaEmail) && !this.IsSerializing && !this.IsDeserializing)
			{
				_dataSourceCollectionViaEmail.SuppressClearInGetMulti=!forceFetch;
				_dataSourceCollectionViaEmail.SuppressClearInGetMulti=false;
				_alreadyFetchedDataSourceCollectionViaEmail = true;
			}
			return _dataSourceCollectionViaEmail;
		}

		public virtual LORBEFEN.CollectionClasses.DataSourceCollection GetMultiDataSourceCollectionViaEmail(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedDataSourceCollectionViaEmail || forceFetch || _alwaysFetchDataSourceCollectionViaEmail) && !this.IsSerializing && !this.IsDeserializing)
			{
				_dataSourceCollectionViaEmail.SuppressClearInGetMulti=!forceFetch;
				_dataSourceCollectionViaEmail.EntityFactoryToUse = entityFactoryToUse;
				_dataSourceCollectionViaEmail.SuppressClearInGetMulti=false;
				_alreadyFetchedDataSourceCollectionViaEmail = true;
			}
			return _dataSourceCollectionViaEmail;
		}

		public virtual void SetCollectionParametersDataSourceCollectionViaEmail(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_dataSourceCollectionViaEmail.SortClauses=sortClauses;
			_dataSourceCollectionViaEmail.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'MappingEntity' over 'Email' using a relation of type 'm:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.MappingCollection GetMultiMappingCollectionViaEmail(bool forceFetch)
		{
			if( ( !_alreadyFetchedMappingCollectionViaEmail || forceFetch || _alwaysFetchMappingCollectionViaEmail) && !this.IsSerializing && !this.IsDeserializing)
			{
				_mappingCollectionViaEmail.SuppressClearInGetMulti=!forceFetch;
				_mappingCollectionViaEmail.GetMultiManyToManyUsingEmailTask(this);
				_mappingCollectionViaEmail.SuppressClearInGetMulti=false;
				_alreadyFetchedMappingCollectionViaEmail = true;
			}
			return _mappingCollectionViaEmail;
		}

		public virtual LORBEFEN.CollectionClasses.MappingCollection GetMultiMappingCollectionViaEmail(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedMappingCollectionViaEmail || forceFetch || _alwaysFetchMappingCollectionViaEmail) && !this.IsSerializing && !this.IsDeserializing)
			{
				_mappingCollectionViaEmail.SuppressClearInGetMulti=!forceFetch;
				_mappingCollectionViaEmail.EntityFactoryToUse = entityFactoryToUse;
				_mappingCollectionViaEmail.GetMultiManyToManyUsingEmailTask(this);
				_mappingCollectionViaEmail.SuppressClearInGetMulti=false;
				_alreadyFetchedMappingCollectionViaEmail = true;
			}
			return _mappingCollectionViaEmail;
		}

		public virtual void SetCollectionParametersMappingCollectionViaEmail(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_mappingCollectionViaEmail.SortClauses=sortClauses;
			_mappingCollectionViaEmail.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'MappingEntity' using a relation of type 'm:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.MappingCollection GetMultiMapping(bool forceFetch)
		{
			if( ( !_alreadyFetchedMapping || forceFetch || _alwaysFetchMapping) && !this.IsSerializing && !this.IsDeserializing)
			{
				_mapping.SuppressClearInGetMulti=!forceFetch;
				_mapping.GetMultiManyToManyUsingTask(this);
				_mapping.SuppressClearInGetMulti=false;
				_alreadyFetchedMapping = true;
			}
			return _mapping;
		}

		public virtual LORBEFEN.CollectionClasses.MappingCollection GetMultiMapping(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedMapping || forceFetch || _alwaysFetchMapping) && !this.IsSerializing && !this.IsDeserializing)
			{
				_mapping.SuppressClearInGetMulti=!forceFetch;
				_mapping.EntityFactoryToUse = entityFactoryToUse;
				_mapping.GetMultiManyToManyUsingTask(this);
				_mapping.SuppressClearInGetMulti=false;
				_alreadyFetchedMapping = true;
			}
			return _mapping;
		}

		public virtual void SetCollectionParametersMapping(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_mapping.SortClauses=sortClauses;
			_mapping.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'CustomActionEntity' using a relation of type 'm:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.CustomActionCollection GetMultiCustomAction(bool forceFetch)
		{
			if( ( !_alreadyFetchedCustomAction || forceFetch || _alwaysFetchCustomAction) && !this.IsSerializing && !this.IsDeserializing)
			{
				_customAction.SuppressClearInGetMulti=!forceFetch;
				_customAction.GetMultiManyToManyUsingTask(this);
				_customAction.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomAction = true;
			}
			return _customAction;
		}

		public virtual LORBEFEN.CollectionClasses.CustomActionCollection GetMultiCustomAction(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedCustomAction || forceFetch || _alwaysFetchCustomAction) && !this.IsSerializing && !this.IsDeserializing)
			{
				_customAction.SuppressClearInGetMulti=!forceFetch;
				_customAction.EntityFactoryToUse = entityFactoryToUse;
				_customAction.GetMultiManyToManyUsingTask(this);
				_customAction.SuppressClearInGetMulti=false;
				_alreadyFetchedCustomAction = true;
			}
			return _customAction;
		}

		public virtual void SetCollectionParametersCustomAction(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_customAction.SortClauses=sortClauses;
			_customAction.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleJobEntity' using a relation of type 'm:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleJobCollection GetMultiScheduleJob(bool forceFetch)
		{
			if( ( !_alreadyFetchedScheduleJob || forceFetch || _alwaysFetchScheduleJob) && !this.IsSerializing && !this.IsDeserializing)
			{
				_scheduleJob.SuppressClearInGetMulti=!forceFetch;
				_scheduleJob.GetMultiManyToManyUsingTask(this);
				_scheduleJob.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleJob = true;
			}
			return _scheduleJob;
		}

		public virtual LORBEFEN.CollectionClasses.ScheduleJobCollection GetMultiScheduleJob(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedScheduleJob || forceFetch || _alwaysFetchScheduleJob) && !this.IsSerializing && !this.IsDeserializing)
			{
				_scheduleJob.SuppressClearInGetMulti=!forceFetch;
				_scheduleJob.EntityFactoryToUse = entityFactoryToUse;
				_scheduleJob.GetMultiManyToManyUsingTask(this);
				_scheduleJob.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleJob = true;
			}
			return _scheduleJob;
		}

		public virtual void SetCollectionParametersScheduleJob(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_scheduleJob.SortClauses=sortClauses;
			_scheduleJob.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ScheduleStepEntity' using a relation of type 'm:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection GetMultiScheduleStep_(bool forceFetch)
		{
			if( ( !_alreadyFetchedScheduleStep_ || forceFetch || _alwaysFetchScheduleStep_) && !this.IsSerializing && !this.IsDeserializing)
			{
				_scheduleStep_.SuppressClearInGetMulti=!forceFetch;
				_scheduleStep_.GetMultiManyToManyUsingTask_(this);
				_scheduleStep_.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleStep_ = true;
			}
			return _scheduleStep_;
		}

		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection GetMultiScheduleStep_(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedScheduleStep_ || forceFetch || _alwaysFetchScheduleStep_) && !this.IsSerializing && !this.IsDeserializing)
			{
				_scheduleStep_.SuppressClearInGetMulti=!forceFetch;
				_scheduleStep_.EntityFactoryToUse = entityFactoryToUse;
				_scheduleStep_.GetMultiManyToManyUsingTask_(this);
				_scheduleStep_.SuppressClearInGetMulti=false;
				_alreadyFetchedScheduleStep_ = true;
			}
			return _scheduleStep_;
		}

		public virtual void SetCollectionParametersScheduleStep_(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_scheduleStep_.SortClauses=sortClauses;
			_scheduleStep_.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related input entities of type 'OutputEntity' using a relation of type 'm:n'.</summary>
		public virtual LORBEFEN.CollectionClasses.OutputCollection GetMultiInputs(bool forceFetch)
		{
			if( ( !_alreadyFetchedInputs || forceFetch || _alwaysFetchInputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				_inputs.SuppressClearInGetMulti=!forceFetch;
				_inputs.GetMultiManyToManyUsingInputToTasks(this);
				_inputs.SuppressClearInGetMulti=false;
				_alreadyFetchedInputs = true;
			}
			return _inputs;
		}

		public virtual LORBEFEN.CollectionClasses.OutputCollection GetMultiInputs(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedInputs || forceFetch || _alwaysFetchInputs) && !this.IsSerializing && !this.IsDeserializing)
			{
				_inputs.SuppressClearInGetMulti=!forceFetch;
				_inputs.EntityFactoryToUse = entityFactoryToUse;
				_inputs.GetMultiManyToManyUsingInputToTasks(this);
				_inputs.SuppressClearInGetMulti=false;
				_alreadyFetchedInputs = true;
			}
			return _inputs;
		}

		public virtual void SetCollectionParametersInputs(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_inputs.SortClauses=sortClauses;
			_inputs.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'DataSourceEntity', using a relation of type 'n:1'</summary>
		public virtual DataSourceEntity GetSingleDataSource()
		{
			return GetSingleDataSource(false);
		}

		/// <summary> Retrieves the related entity of type 'DataSourceEntity', reusing a cached instance when one is known.</summary>
		public virtual DataSourceEntity GetSingleDataSource(bool forceFetch)
		{
			if( ( !_alreadyFetchedDataSource || forceFetch || _alwaysFetchDataSource) && !this.IsSerializing && !this.IsDeserializing)
			{
				int dataSourceID = 0;
				try
				{
					dataSourceID = this.DataSourceID;
				}
				catch
				{
				}
				if(dataSourceID == 0)
				{
					return null;
				}
				DataSourceEntity newEntity = new DataSourceEntity();
				newEntity.FetchUsingPK(this.DataSourceID);
				int index = DataSourceDAO.DataSourceInstances.IndexOf(newEntity);
				if(index != -1)
				{
					this.DataSource = DataSourceDAO.DataSourceInstances[index];
				}
				else
				{
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(newEntity);
					}
					this.DataSource = newEntity;
					DataSourceDAO.DataSourceInstances.Add(newEntity);
				}
				_alreadyFetchedDataSource = true;
			}
			return _dataSource;
		}

		/// <summary> Retrieves the related entity of type 'SolutionEntity', using a relation of type 'n:1'</summary>
		public virtual SolutionEntity GetSingleSolution()
		{
			return GetSingleSolution(false);
		}

		/// <summary> Retrieves the related entity of type 'SolutionEntity', reusing a cached instance when one is known.</summary>
		public virtual SolutionEntity GetSingleSolution(bool forceFetch)
		{
			if( ( !_alreadyFetchedSolution || forceFetch || _alwaysFetchSolution) && !this.IsSerializing && !this.IsDeserializing)
			{
				int solutionID = 0;
				try
				{
					solutionID = this.SolutionID;
				}
				catch
				{
				}
				if(solutionID == 0)
				{
					return null;
				}
				SolutionEntity newEntity = new SolutionEntity();
				newEntity.FetchUsingPK(this.SolutionID);
				int index = SolutionDAO.SolutionInstances.IndexOf(newEntity);
				if(index != -1)
				{
					this.Solution = SolutionDAO.SolutionInstances[index];
				}
				else
				{
					if(this.ParticipatesInTransaction)
					{
						this.Transaction.Add(newEntity);
					}
					this.Solution = newEntity;
					SolutionDAO.SolutionInstances.Add(newEntity);
				}
				_alreadyFetchedSolution = true;
			}
			return _solution;
		}
		#endregion

		#region Change notification
		/// <summary> Raises the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
			if(RowIDChanged != null)
			{
				RowIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the SolutionIDChanged event.</summary>
		protected virtual void OnSolutionIDChanged()
		{
			if(SolutionIDChanged != null)
			{
				SolutionIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the ClassNameChanged event.</summary>
		protected virtual void OnClassNameChanged()
		{
			if(ClassNameChanged != null)
			{
				ClassNameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the NameChanged event.</summary>
		protected virtual void OnNameChanged()
		{
			if(NameChanged != null)
			{
				NameChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DataSourceIDChanged event.</summary>
		protected virtual void OnDataSourceIDChanged()
		{
			if(DataSourceIDChanged != null)
			{
				DataSourceIDChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the LeftChanged event.</summary>
		protected virtual void OnLeftChanged()
		{
			if(LeftChanged != null)
			{
				LeftChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the TopChanged event.</summary>
		protected virtual void OnTopChanged()
		{
			if(TopChanged != null)
			{
				TopChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the WidthChanged event.</summary>
		protected virtual void OnWidthChanged()
		{
			if(WidthChanged != null)
			{
				WidthChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the HeightChanged event.</summary>
		protected virtual void OnHeightChanged()
		{
			if(HeightChanged != null)
			{
				HeightChanged(this, new EventArgs());
			}
		}

		/// <summary> Raises the DescriptionChanged event.</summary>
		protected virtual void OnDescriptionChanged()
		{
			if(DescriptionChanged != null)
			{
				DescriptionChanged(this, new EventArgs());
			}
		}
		#endregion

		#region Custom Event Handlers
		/// <summary>Event handler for signalling TaskEntity instances that an related entity has persisted</summary>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			IEntity relatedEntity = (IEntity)sender;
			ArrayList syncInfoToSync = new ArrayList(this.GetEntitySyncInformation(relatedEntity).Values);
			for(int i = 0; i < syncInfoToSync.Count; i++)
			{
				EntitySyncInfoSS info = (EntitySyncInfoSS)syncInfoToSync[i];
				this.SyncFKFields(info.Relation, info.DataSupplyingEntity);
			}
		}
		#endregion

		#region Entity persistence
		/// <summary> Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			return DAOFactory.CreateTaskDAO().AddTask(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			return DAOFactory.CreateTaskDAO().UpdateTask(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage, restricted by the predicate specified.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			return DAOFactory.CreateTaskDAO().UpdateTask(this.Fields, this.Transaction, updateRestriction);
		}
		#endregion

		#region Custom Property Hashtable Setup
		/// <summary> Adds the custom properties for this entity class's fields to the Hashtables</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("SolutionID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ClassName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DataSourceID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Left", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Top", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Width", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Height", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
		}
		#endregion


		#region Class Initialization		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used by this instance to create new PropertyDescriptor objects.</param>
		/// <param name="entityFactoryToUse">The entity factory to use as the factory for this entity.</param>
		private void InitClassEmpty(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) 
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.TaskEntity);
			this.IsNew=true;
			this.EntityFactoryToUse = entityFactoryToUse;
			this.Validator = new TaskValidator();
		}
		
		
		private void InitClassFetch(System.Int32 rowID, TaskValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) 
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(LORBEFEN.EntityType.TaskEntity);
			bool wasSuccesful = Fetch(rowID);
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}
		
		
		/// <summary>Initializes the collections members of this class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used by this instance to create new PropertyDescriptor objects.</param>
		/// <param name="entityFactoryToUse">The entity factory to use as the factory for this entity.</param>
		private void InitClassMembers(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
		{
			this._activeDirectorySource = new LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection(propertyDescriptorFactoryToUse, new ActiveDirectorySourceEntityFactory());
			this._activeDirectorySource.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchActiveDirectorySource = false;
			this._alreadyFetchedActiveDirectorySource = false;
			this._attributesCustomSource = new LORBEFEN.CollectionClasses.AttributesCustomSourceCollection(propertyDescriptorFactoryToUse, new AttributesCustomSourceEntityFactory());
			this._attributesCustomSource.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchAttributesCustomSource = false;
			this._alreadyFetchedAttributesCustomSource = false;
			this._category = new LORBEFEN.CollectionClasses.CategoryCollection(propertyDescriptorFactoryToUse, new CategoryEntityFactory());
			this._category.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchCategory = false;
			this._alreadyFetchedCategory = false;
			this._consolidationTask = new LORBEFEN.CollectionClasses.ConsolidationTaskCollection(propertyDescriptorFactoryToUse, new ConsolidationTaskEntityFactory());
			this._consolidationTask.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchConsolidationTask = false;
			this._alreadyFetchedConsolidationTask = false;
			this._customImportSource = new LORBEFEN.CollectionClasses.CustomImportSourceCollection(propertyDescriptorFactoryToUse, new CustomImportSourceEntityFactory());
			this._customImportSource.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchCustomImportSource = false;
			this._alreadyFetchedCustomImportSource = false;
			this._diagram = new LORBEFEN.CollectionClasses.DiagramCollection(propertyDescriptorFactoryToUse, new DiagramEntityFactory());
			this._diagram.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchDiagram = false;
			this._excelSource = new LORBEFEN.CollectionClasses.ExcelSourceCollection(propertyDescriptorFactoryToUse, new ExcelSourceEntityFactory());
			this._excelSource.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchExcelSource = false;
			this._alreadyFetchedExcelSource = false;
			this._gridCustomization = new LORBEFEN.CollectionClasses.GridCustomizationCollection(propertyDescriptorFactoryToUse, new GridCustomizationEntityFactory());
			this._gridCustomization.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchGridCustomization = false;
			this._alreadyFetchedGridCustomization = false;
			this._lDAPTask = new LORBEFEN.CollectionClasses.LDAPTaskCollection(propertyDescriptorFactoryToUse, new LDAPTaskEntityFactory());
			this._lDAPTask.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchLDAPTask = false;
			this._alreadyFetchedLDAPTask = false;
			this._outputs = new LORBEFEN.CollectionClasses.OutputCollection(propertyDescriptorFactoryToUse, new OutputEntityFactory());
			this._outputs.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchOutputs = false;
			this._alreadyFetchedOutputs = false;
			this._scheduleStep = new LORBEFEN.CollectionClasses.ScheduleStepCollection(propertyDescriptorFactoryToUse, new ScheduleStepEntityFactory());
			this._scheduleStep.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchScheduleStep = false;
			this._alreadyFetchedScheduleStep = false;
			this._solution_ = new LORBEFEN.CollectionClasses.SolutionCollection(propertyDescriptorFactoryToUse, new SolutionEntityFactory());
			this._solution_.SetContainingEntityInfo(this, "StartupTask");
			this._alwaysFetchSolution_ = false;
			this._alreadyFetchedSolution_ = false;
			this._taskAuditOptions = new LORBEFEN.CollectionClasses.TaskAuditOptionsCollection(propertyDescriptorFactoryToUse, new TaskAuditOptionsEntityFactory());
			this._taskAuditOptions.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchTaskAuditOptions = false;
			this._alreadyFetchedTaskAuditOptions = false;
			this._taskOutputs = new LORBEFEN.CollectionClasses.TaskOutputCollection(propertyDescriptorFactoryToUse, new TaskOutputEntityFactory());
			this._taskOutputs.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchTaskOutputs = false;
			this._alreadyFetchedTaskOutputs = false;
			this._union = new LORBEFEN.CollectionClasses.UnionCollection(propertyDescriptorFactoryToUse, new UnionEntityFactory());
			this._union.SetContainingEntityInfo(this, "Task");
			this._alwaysFetchUnion = false;
			this._alreadyFetchedUnion = false;
			this._customSource = new LORBEFEN.CollectionClasses.CustomSourceCollection(propertyDescriptorFactoryToUse, new CustomSourceEntityFactory());
			this._alwaysFetchCustomSource = false;
			this._alreadyFetchedCustomSource = false;
			this._dataSourceCollectionViaEmail = new LORBEFEN.CollectionClasses.DataSourceCollection(propertyDescriptorFactoryToUse, new DataSourceEntityFactory());
			this._alwaysFetchDataSourceCollectionViaEmail = false;
			this._alreadyFetchedDataSourceCollectionViaEmail = false;
			this._mappingCollectionViaEmail = new LORBEFEN.CollectionClasses.MappingCollection(propertyDescriptorFactoryToUse, new MappingEntityFactory());
			this._alwaysFetchMappingCollectionViaEmail = false;
			this._alreadyFetchedMappingCollectionViaEmail = false;
			this._mapping = new LORBEFEN.CollectionClasses.MappingCollection(propertyDescriptorFactoryToUse, new MappingEntityFactory());
			this._alwaysFetchMapping = false;
			this._alreadyFetchedMapping = false;
			this._customAction = new LORBEFEN.CollectionClasses.CustomActionCollection(propertyDescriptorFactoryToUse, new CustomActionEntityFactory());
			this._alwaysFetchCustomAction = false;
			this._alreadyFetchedCustomAction = false;
			this._scheduleJob = new LORBEFEN.CollectionClasses.ScheduleJobCollection(propertyDescriptorFactoryToUse, new ScheduleJobEntityFactory());
			this._alwaysFetchScheduleJob = false;
			this._alreadyFetchedScheduleJob = false;
			this._scheduleStep_ = new LORBEFEN.CollectionClasses.ScheduleStepCollection(propertyDescriptorFactoryToUse, new ScheduleStepEntityFactory());
			this._alwaysFetchScheduleStep_ = false;
			this._alreadyFetchedScheduleStep_ = false;
			this._inputs = new LORBEFEN.CollectionClasses.OutputCollection(propertyDescriptorFactoryToUse, new OutputEntityFactory());
			this._alwaysFetchInputs = false;
			this._alreadyFetchedInputs = false;
			this._dataSource = null;
			this._alwaysFetchDataSource = false;
			this._alreadyFetchedDataSource = false;
			this._solution = null;
			this._alwaysFetchSolution = false;
			this._alreadyFetchedSolution = false;
		}

		/// <summary> Removes the sync logic for member _dataSource</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the UnsetRelatedEntity on the related entity, otherwise it won't. This parameter is used to break/fasten up
		/// recursive behavior.</param>
		private void DesetupSyncDataSource(bool signalRelatedEntity)
		{
			if(this._dataSource!=null)
			{
				this._dataSource.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					this._dataSource.UnsetRelatedEntity(this, "Task");
				}
				UnsetEntitySyncInformation("DataSource", _dataSource, Relations.DataSourceEntityUsingDataSourceID);
				_dataSource=null;
			}
		}

		/// <summary> setups the sync logic for member _dataSource</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type DataSourceEntity</param>
		private void SetupSyncDataSource(IEntity relatedEntity)
		{
			DesetupSyncDataSource(true);
			
			if(relatedEntity!=null)
			{
				_dataSource=(DataSourceEntity)relatedEntity;
				_dataSource.AfterSave+=new EventHandler(OnEntityAfterSave);

				SetEntitySyncInformation("DataSource", _dataSource, Relations.DataSourceEntityUsingDataSourceID);
				if(!_dataSource.IsNew)
				{
					this.SyncFKFields(Relations.DataSourceEntityUsingDataSourceID, relatedEntity);
				}
			}
			_alreadyFetchedDataSource = (relatedEntity != null);

		}

		/// <summary> Removes the sync logic for member _solution</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the UnsetRelatedEntity on the related entity, otherwise it won't. This parameter is used to break/fasten up
		/// recursive behavior.</param>
		private void DesetupSyncSolution(bool signalRelatedEntity)
		{
			if(this._solution!=null)
			{
				this._solution.AfterSave-=new EventHandler(OnEntityAfterSave);
				if(signalRelatedEntity)
				{
					this._solution.UnsetRelatedEntity(this, "Tasks");
				}
				UnsetEntitySyncInformation("Solution", _solution, Relations.SolutionEntityUsingSolutionID);
				_solution=null;
			}
		}

		/// <summary> setups the sync logic for member _solution</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type SolutionEntity</param>
		private void SetupSyncSolution(IEntity relatedEntity)
		{
			DesetupSyncSolution(true);
			
			if(relatedEntity!=null)
			{
				_solution=(SolutionEntity)relatedEntity;
				_solution.AfterSave+=new EventHandler(OnEntityAfterSave);

				SetEntitySyncInformation("Solution", _solution, Relations.SolutionEntityUsingSolutionID);
				if(!_solution.IsNew)
				{
					this.SyncFKFields(Relations.SolutionEntityUsingSolutionID, relatedEntity);
				}
			}
			_alreadyFetchedSolution = (relatedEntity != null);

		}


		/// <summary>Fetches the entity data for the entity of type 'Task'.</summary>
		/// <param name="rowID">PK value for Task which data should be fetched into this Task object</param>
		private bool Fetch(System.Int32 rowID)
		{
			DAOFactory.CreateTaskDAO().FetchTask(this.Fields, this.Transaction, rowID);
			bool wasSuccesful = false;
			if(this.Fields.State == EntityState.Fetched)
			{
				this.IsNew = false;          
				wasSuccesful = true;
			}
			return wasSuccesful;
		}
		#endregion

		#region Custom Methods

		/// <summary> Retrieves the corresponding data relations object</summary>
		public static LORBEFEN.RelationClasses.TaskRelations Relations { get{return new LORBEFEN.RelationClasses.TaskRelations();}}

		#endregion

		#region Custom Properties
		/// <summary> Gets the custom properties hashtable of this entity, for the type of this entity.</summary>
		public static Hashtable CustomProperties {get { return _customProperties;}}

		/// <summary> Gets the custom properties hashtable of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType { get { return CustomProperties;}}

		/// <summary> Gets the custom properties hashtable for the fields of this entity, for the type of this entity.</summary>
		public static Hashtable FieldsCustomProperties {get { return _fieldsCustomProperties;}}

		/// <summary> Gets the custom properties hashtable for the fields of this entity instance.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;}}
		#endregion

		#region Field Properties
		/// <summary> The RowID property of the Entity Task</summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.RowID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.RowID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.RowID, value))
				{
					OnRowIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SolutionID property of the Entity Task</summary>
		public virtual System.Int32 SolutionID
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.SolutionID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for SolutionID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.SolutionID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.SolutionID, value))
				{
					OnSolutionIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ClassName property of the Entity Task</summary>
		public virtual System.String ClassName
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.ClassName);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for ClassName because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.ClassName);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.ClassName, value))
				{
					OnClassNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Name property of the Entity Task</summary>
		public virtual System.String Name
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.Name);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Name because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.Name);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.Name, value))
				{
					OnNameChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DataSourceID property of the Entity Task</summary>
		public virtual System.Int32 DataSourceID
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.DataSourceID);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for DataSourceID because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.DataSourceID);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.DataSourceID, value))
				{
					OnDataSourceIDChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Left property of the Entity Task</summary>
		public virtual System.Int32 Left
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.Left);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Left because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.Left);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.Left, value))
				{
					OnLeftChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Top property of the Entity Task</summary>
		public virtual System.Int32 Top
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.Top);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Top because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.Top);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.Top, value))
				{
					OnTopChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Width property of the Entity Task</summary>
		public virtual System.Int32 Width
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.Width);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Width because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.Width);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.Width, value))
				{
					OnWidthChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Height property of the Entity Task</summary>
		public virtual System.Int32 Height
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.Height);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Height because it is set to NULL.");
				}
				return (System.Int32)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.Height);
					if((currentValue != null) && ((System.Int32)currentValue == value))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.Height, value))
				{
					OnHeightChanged();
					DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Description property of the Entity Task</summary>
		public virtual System.String Description
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)TaskFieldIndex.Description);
				if(valueToReturn == null)
				{
					throw new ORMFieldIsNullException("Cannot get the value for Description because it is set to NULL.");
				}
				return (System.String)valueToReturn;
			}
			set
			{
				if(!this.IsNew)
				{
					object currentValue = GetCurrentFieldValue((int)TaskFieldIndex.Description);
					if(((currentValue == null) && (value == null)) || ((currentValue != null) && (value != null) && ((System.String)currentValue == value)))
					{
						return;
					}
				}
				if(SetNewFieldValue((int)TaskFieldIndex.Description, value))
				{
					OnDescriptionChanged();
					DbUtils.OnChange();
				}
			}
		}
		#endregion

		#region Related Entity Properties
		/// <summary> Retrieves all related entities of type 'ActiveDirectorySourceEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.ActiveDirectorySourceCollection ActiveDirectorySource
		{
			get { return GetMultiActiveDirectorySource(false); }
		}

		/// <summary> Sets the flag that ActiveDirectorySource is always refetched.</summary>
		[Browsable(false)]
		public bool AlwaysFetchActiveDirectorySource
		{
			get { return _alwaysFetchActiveDirectorySource; }
			set { _alwaysFetchActiveDirectorySource = value; }
		}

		/// <summary> Retrieves all related entities of type 'AttributesCustomSourceEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.AttributesCustomSourceCollection AttributesCustomSource
		{
			get { return GetMultiAttributesCustomSource(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchAttributesCustomSource
		{
			get { return _alwaysFetchAttributesCustomSource; }
			set { _alwaysFetchAttributesCustomSource = value; }
		}

		/// <summary> Retrieves all related entities of type 'CategoryEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.CategoryCollection Category
		{
			get { return GetMultiCategory(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchCategory
		{
			get { return _alwaysFetchCategory; }
			set { _alwaysFetchCategory = value; }
		}

		/// <summary> Retrieves all related entities of type 'ConsolidationTaskEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.ConsolidationTaskCollection ConsolidationTask
		{
			get { return GetMultiConsolidationTask(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchConsolidationTask
		{
			get { return _alwaysFetchConsolidationTask; }
			set { _alwaysFetchConsolidationTask = value; }
		}

		/// <summary> Retrieves all related entities of type 'CustomImportSourceEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.CustomImportSourceCollection CustomImportSource
		{
			get { return GetMultiCustomImportSource(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchCustomImportSource
		{
			get { return _alwaysFetchCustomImportSource; }
			set { _alwaysFetchCustomImportSource = value; }
		}

		/// <summary> Retrieves all related entities of type 'DiagramEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.DiagramCollection Diagram
		{
			get { return GetMultiDiagram(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchDiagram
		{
			get { return _alwaysFetchDiagram; }
			set { _alwaysFetchDiagram = value; }
		}

		/// <summary> Retrieves all related entities of type 'ExcelSourceEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.ExcelSourceCollection ExcelSource
		{
			get { return GetMultiExcelSource(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchExcelSource
		{
			get { return _alwaysFetchExcelSource; }
			set { _alwaysFetchExcelSource = value; }
		}

		/// <summary> Retrieves all related entities of type 'GridCustomizationEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.GridCustomizationCollection GridCustomization
		{
			get { return GetMultiGridCustomization(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchGridCustomization
		{
			get { return _alwaysFetchGridCustomization; }
			set { _alwaysFetchGridCustomization = value; }
		}

		/// <summary> Retrieves all related entities of type 'LDAPTaskEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.LDAPTaskCollection LDAPTask
		{
			get { return GetMultiLDAPTask(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchLDAPTask
		{
			get { return _alwaysFetchLDAPTask; }
			set { _alwaysFetchLDAPTask = value; }
		}

		/// <summary> Retrieves all related entities of type 'OutputEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.OutputCollection Outputs
		{
			get { return GetMultiOutputs(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchOutputs
		{
			get { return _alwaysFetchOutputs; }
			set { _alwaysFetchOutputs = value; }
		}

		/// <summary> Retrieves all related entities of type 'ScheduleStepEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection ScheduleStep
		{
			get { return GetMultiScheduleStep(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchScheduleStep
		{
			get { return _alwaysFetchScheduleStep; }
			set { _alwaysFetchScheduleStep = value; }
		}

		/// <summary> Retrieves all related entities of type 'SolutionEntity' which use this task as startup task.</summary>
		public virtual LORBEFEN.CollectionClasses.SolutionCollection Solution_
		{
			get { return GetMultiSolution_(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchSolution_
		{
			get { return _alwaysFetchSolution_; }
			set { _alwaysFetchSolution_ = value; }
		}

		/// <summary> Retrieves all related entities of type 'TaskAuditOptionsEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.TaskAuditOptionsCollection TaskAuditOptions
		{
			get { return GetMultiTaskAuditOptions(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchTaskAuditOptions
		{
			get { return _alwaysFetchTaskAuditOptions; }
			set { _alwaysFetchTaskAuditOptions = value; }
		}

		/// <summary> Retrieves all related entities of type 'TaskOutputEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.TaskOutputCollection TaskOutputs
		{
			get { return GetMultiTaskOutputs(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchTaskOutputs
		{
			get { return _alwaysFetchTaskOutputs; }
			set { _alwaysFetchTaskOutputs = value; }
		}

		/// <summary> Retrieves all related entities of type 'UnionEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.UnionCollection Union
		{
			get { return GetMultiUnion(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchUnion
		{
			get { return _alwaysFetchUnion; }
			set { _alwaysFetchUnion = value; }
		}

		/// <summary> Retrieves all related entities of type 'CustomSourceEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.CustomSourceCollection CustomSource
		{
			get { return GetMultiCustomSource(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchCustomSource
		{
			get { return _alwaysFetchCustomSource; }
			set { _alwaysFetchCustomSource = value; }
		}

		/// <summary> Returns the 'DataSourceEntity' collection related over 'Email'.</summary>
		public virtual LORBEFEN.CollectionClasses.DataSourceCollection DataSourceCollectionViaEmail
		{
			get { return GetMultiDataSourceCollectionViaEmail(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchDataSourceCollectionViaEmail
		{
			get { return _alwaysFetchDataSourceCollectionViaEmail; }
			set { _alwaysFetchDataSourceCollectionViaEmail = value; }
		}

		/// <summary> Retrieves all related entities of type 'MappingEntity' over 'Email'.</summary>
		public virtual LORBEFEN.CollectionClasses.MappingCollection MappingCollectionViaEmail
		{
			get { return GetMultiMappingCollectionViaEmail(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchMappingCollectionViaEmail
		{
			get { return _alwaysFetchMappingCollectionViaEmail; }
			set { _alwaysFetchMappingCollectionViaEmail = value; }
		}

		/// <summary> Retrieves all related entities of type 'MappingEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.MappingCollection Mapping
		{
			get { return GetMultiMapping(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchMapping
		{
			get { return _alwaysFetchMapping; }
			set { _alwaysFetchMapping = value; }
		}

		/// <summary> Retrieves all related entities of type 'CustomActionEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.CustomActionCollection CustomAction
		{
			get { return GetMultiCustomAction(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchCustomAction
		{
			get { return _alwaysFetchCustomAction; }
			set { _alwaysFetchCustomAction = value; }
		}

		/// <summary> Retrieves all related entities of type 'ScheduleJobEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleJobCollection ScheduleJob
		{
			get { return GetMultiScheduleJob(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchScheduleJob
		{
			get { return _alwaysFetchScheduleJob; }
			set { _alwaysFetchScheduleJob = value; }
		}

		/// <summary> Retrieves all related entities of type 'ScheduleStepEntity' over the m:n relation.</summary>
		public virtual LORBEFEN.CollectionClasses.ScheduleStepCollection ScheduleStep_
		{
			get { return GetMultiScheduleStep_(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchScheduleStep_
		{
			get { return _alwaysFetchScheduleStep_; }
			set { _alwaysFetchScheduleStep_ = value; }
		}

		/// <summary> Retrieves all input entities of type 'OutputEntity'.</summary>
		public virtual LORBEFEN.CollectionClasses.OutputCollection Inputs
		{
			get { return GetMultiInputs(false); }
		}

		[Browsable(false)]
		public bool AlwaysFetchInputs
		{
			get { return _alwaysFetchInputs; }
			set { _alwaysFetchInputs = value; }
		}

		/// <summary> Gets / sets related entity of type 'DataSourceEntity'.</summary>
		[Browsable(false)]
		public virtual DataSourceEntity DataSource
		{
			get { return GetSingleDataSource(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncDataSource(value);
					return;
				}
				if(value==null)
				{
					if(_dataSource != null)
					{
						_dataSource.UnsetRelatedEntity(this, "Task");
					}
				}
				else
				{
					value.SetRelatedEntity(this, "Task");
				}
			}
		}

		[Browsable(false)]
		public bool AlwaysFetchDataSource
		{
			get { return _alwaysFetchDataSource; }
			set { _alwaysFetchDataSource = value; }
		}

		/// <summary> Gets / sets related entity of type 'SolutionEntity'.</summary>
		[Browsable(false)]
		public virtual SolutionEntity Solution
		{
			get { return GetSingleSolution(false); }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncSolution(value);
					return;
				}
				if(value==null)
				{
					if(_solution != null)
					{
						_solution.UnsetRelatedEntity(this, "Tasks");
					}
				}
				else
				{
					value.SetRelatedEntity(this, "Tasks");
				}
			}
		}

		[Browsable(false)]
		public bool AlwaysFetchSolution
		{
			get { return _alwaysFetchSolution; }
			set { _alwaysFetchSolution = value; }
		}
		#endregion
	}
}
