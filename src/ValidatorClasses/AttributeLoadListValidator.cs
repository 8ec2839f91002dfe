using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.ValidatorClasses
{
	/// <summary>
	/// Validator class for the attributeloadlist entity. 
	/// </summary>
	[Serializable]
	public class AttributeLoadListValidator : IValidator
	{
		/// <summary>CTor</summary>
		public AttributeLoadListValidator()
		{
		}


		/// <summary>
		/// Validates the value supplied for the fieldIndex specified if it is valid to store the value in the entity's property 
		/// specified by fieldIndex.
		/// </summary>
		/// <param name="fieldIndex">The index of the fiel to validate the value of.</param>
		/// <param name="value">The value to validate.</param>
		/// <returns>True if value can be set to the field, false otherwise</returns>
		public virtual bool Validate(int fieldIndex, object value)
		{
			// Always returns true, whatever the field index or value, so no field value is
			// refused; derived classes may override.
			return true;
		}
	}
}
