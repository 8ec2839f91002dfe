using System;

namespace LORBEFEN.EntityClasses{
	/// <summary>
	/// The Entity holds information related to a  single entity which is mapped to a table or a view in the physical data model.
	/// </summary>
	[Serializable]
	public partial class SolutionEntity : SolutionEntityBase
	{		//  DO NOT DELETE THIS CONSTRUCTOR, AS IT IS USED BY THE CODE!
		/// <summary>
		/// Creates an empty new entity; the rowID constructor fetches instead and stays new when
		/// the row is missing.
		/// </summary>
		public SolutionEntity():base()
		{
		}
		public SolutionEntity(System.Int32 rowID):
					base(rowID)
		{
		}
	}
}
