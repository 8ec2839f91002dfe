///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace LORBEFEN.ValidatorClasses
{
	using System;

	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>Validator class for entity TaskEntity. This class is used for validating purposes in conjunction with the IDataErrorInfo based databinding mechanism.</summary>
	[Serializable()]
	public class TaskValidator : IValidator
	{
		#region IValidator Members

		/// <summary>Validates the value of the given field. Every value is accepted.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="value">The value of the field.</param>
		/// <returns>True if the field value is valid, false otherwise.</returns>
		public virtual bool Validate(int fieldIndex, object value)
		{
			// No field index or value is checked here, so every field value passes validation. A
			// subclass can override this virtual method to reject values for particular field
			// indexes.
			return true;
		}
		#endregion
	}
}
