using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.ValidatorClasses
{
	/// <summary>
	/// Validator class for the mappinglink entity. 
	/// </summary>
	[Serializable]
	public class MappingLinkValidator : IValidator
	{
		/// <summary>CTor</summary>
		public MappingLinkValidator()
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
			// Returns true for any field and value, null included; override to add rules.
			return true;
		}
	}
}
