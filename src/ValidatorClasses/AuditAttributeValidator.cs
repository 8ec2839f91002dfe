using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.ValidatorClasses
{
	/// <summary>
	/// Validator class for the auditattribute entity. 
	/// </summary>
	[Serializable]
	public class AuditAttributeValidator : IValidator
	{
		/// <summary>CTor</summary>
		public AuditAttributeValidator()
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
			// Accepts any value for any field index, including null, so setting a field never
			// fails here; override to restrict.
			return true;
		}
	}
}
