using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.ValidatorClasses
{
	/// <summary>
	/// Validator class for the datasource entity. 
	/// </summary>
	[Serializable]
	public class DataSourceValidator : IValidator
	{
		/// <summary>CTor</summary>
		public DataSourceValidator()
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
			// Any value passes for any field index, null included; override to add checks.
			return true;
		}
	}
}
