using LORBEFEN;
using LORBEFEN.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: JobStepResult. </summary>
	public class JobStepResultRelations
	{
		/// <summary>CTor</summary>
		public JobStepResultRelations()
		{
		}
	}
}
