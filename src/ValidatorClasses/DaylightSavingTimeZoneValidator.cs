using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.ValidatorClasses
{
	/// <summary>
	/// Validator class for the daylightsavingtimezone entity. 
	/// </summary>
	[Serializable]
	public class DaylightSavingTimeZoneValidator : IValidator
	{
		/// <summary>CTor</summary>
		public DaylightSavingTimeZoneValidator()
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
			// Every value is accepted for every field index, including null, so sets never fail
			// here; override to restrict values.
			return true;
		}
	}
}
