namespace LORBEFEN.FactoryClasses
{
	/// <summary>Factory class for concrete IPredicate implementations</summary>
	public partial class PredicateFactory
	{
		#region Class Member Declarations
		#endregion
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.MappingLinkFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The enum type of indexOfField alone decides which overload runs, so a
			// MappingLinkFieldIndex member always yields a field of the MappingLink entity. A bare
			// literal 0 converts implicitly to every enum type in this class, so passing it makes
			// the call ambiguous and it will not compile. Cast it to the intended field index enum
			// first.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.MappingLinkFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// With negate true the comparison is wrapped in NOT. Equal against 5 then matches a
			// row holding 7 but not a row holding NULL, because under SQL's three-valued logic NOT
			// of an unknown comparison is still unknown. Add a CompareNull predicate when rows
			// with an empty field must match as well.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.ConsolidationTaskFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// value is typed object, so the compiler never checks it against the type of the
			// ConsolidationTask field it is compared with. A boxed int, a string or null all
			// compile equally.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.ConsolidationTaskFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// Passing negate false builds the same comparison as the overload without the flag.
			// Only true changes the result, by wrapping the comparison in NOT.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.AuditAttributeFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// Every call builds a new predicate object with the new operator. Adding the result to
			// one filter, or changing it afterwards, therefore leaves the predicates returned by
			// other calls untouched.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.AuditAttributeFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// The operator is applied with the stored field on the left. GreaterThan with 10
			// matches a stored 11 but not a stored 10, and negate true then matches 10 and below,
			// but not NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.AuditConsolidateFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The class holds no state of its own. Each method only builds and returns a predicate
			// for the AuditConsolidate field named by indexOfField, so the methods can be called
			// in any order.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.AuditConsolidateFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// negate flips the whole comparison, not just the operator in name. NotEqual with
			// negate true on AuditConsolidate behaves as Equal for non-empty values, and both
			// forms exclude rows where the field is NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.AuditRelationFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The field index decides which column of AuditRelation is compared. Changing only the
			// enum member, while keeping the same operator and value, moves the test to another
			// column of the same entity.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.AuditRelationFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// Overloads that differ only in the field index enum resolve at compile time. Changing
			// the enum type of an argument silently switches the call to another entity's field,
			// as long as the new type also has an overload.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.TaskAuditOptionsFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The value is bound to the predicate as given, with no conversion in this method. An
			// argument of the wrong type for the TaskAuditOptions field is therefore not rejected
			// here.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.TaskAuditOptionsFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// As with every negatable overload in this class, true wraps the comparison in NOT and
			// false leaves it as the operator states.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.VersionFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// An operator of Equal with a value of 3 matches only rows whose Version field holds
			// 3. Rows holding NULL in that field never match, whatever the value given.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.VersionFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// A negated Equal on the Version field with value 3 matches 2 and 4 but not NULL. When
			// NULL rows are wanted too, combine this with CompareNull through an OR.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.GridCustomizationFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// This overload always builds an un-negated predicate for the GridCustomization field.
			// Use the four-argument form to get the NOT variant rather than negating the operator
			// by hand.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.GridCustomizationFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// Each call returns a new predicate. To test the same GridCustomization field against
			// two values, call this twice and combine the results, instead of changing one
			// predicate after it has been added to a filter.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.ExportFieldSelectionFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// indexOfField must be a member of ExportFieldSelectionFieldIndex. Members of other
			// entities' enums select their own overloads and never reach this one.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.ExportFieldSelectionFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// The negate argument has no default, so callers must state it explicitly. Omitting it
			// picks the three-argument overload, which is never negated.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.QuerySourceFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The comparison value travels as object. A null here is passed on unchanged as the
			// value to compare with, and no IS NULL test is built.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.QuerySourceFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// Turning negate on for a QuerySource filter inverts only this one predicate. Other
			// predicates in the same filter keep their own sense.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.LDAPTaskFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The predicate wraps a field of LDAPTask chosen by indexOfField, together with the
			// operator and the value. Nothing is sent to the database when it is built.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.LDAPTaskFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// negate true with LessThan 100 matches 100 and above on the LDAPTask field, but not
			// rows where the field is NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.LDAPEntryFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// Each overload pair in this class differs only in the enum it accepts. Adding a field
			// index member to LDAPEntryFieldIndex needs no change here, because the member is
			// passed through unchanged.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.LDAPEntryFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// The four-argument form builds the same kind of predicate as the three-argument one.
			// Only the negate flag is added on top.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.LDAPFieldFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The operator decides how the LDAPField value is compared. Equal with an empty string
			// matches only stored empty strings, not NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.LDAPFieldFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// A negated Equal with an empty string on the LDAPField field matches non-empty text.
			// Rows whose field is NULL still do not match.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.DaylightSavingRuleFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The value is compared as given to the DaylightSavingRule field. No conversion or
			// rounding is done in this method.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.DaylightSavingRuleFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// Passing negate true reverses the comparison on the DaylightSavingRule field. A
			// negated Equal on a value therefore returns every other non-empty value.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.DaylightSavingTimeZoneFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// Like all overloads here, this one is static and keeps nothing between calls. The
			// returned predicate is the only thing created.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.DaylightSavingTimeZoneFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// negate false gives the same predicate as the three-argument overload for
			// DaylightSavingTimeZone.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.CustomActionFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The CustomAction field is chosen by the enum value, never by name. A string column
			// name cannot be passed to this method.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.CustomActionFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// A negated comparison on CustomAction still leaves NULL rows out, as SQL treats NOT
			// of an unknown result as unknown.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.JobGroupItemFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The predicate compares one JobGroupItem field with one value. Tests across several
			// fields need one call per field, combined afterwards.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.JobGroupItemFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// With negate true and Equal 0, the JobGroupItem field matches 1 or −1, but not NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.JobStepResultFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// GreaterEqual with 0 on the JobStepResult field matches 0 and every positive value.
			// Negative values and NULL do not match.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.JobStepResultFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// Negating GreaterEqual 0 on JobStepResult matches only negative values. NULL rows
			// stay excluded.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.JobGroupFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The JobGroup field named by indexOfField is the left side of the comparison, and the
			// value is the right side.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.JobGroupFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// A negated predicate on JobGroup behaves like the opposite operator for non-empty
			// values only.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.UnionFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The Union field enum selects this overload. A member of UnionItemFieldIndex or of
			// another enum goes to its own overload, even when the member names match.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.UnionFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// Each call returns a separate negatable predicate for Union. Changing it does not
			// affect any other filter.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.UnionItemFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// The value for the UnionItem field is passed through unchanged. Its type is not
			// matched to the column here.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.UnionItemFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// negate true on an Equal test against UnionItem excludes that value and NULL, and
			// keeps all other values.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.UnionSourceFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// Each call yields a new un-negated UnionSource predicate. Call it once per filter
			// that needs it.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.UnionSourceFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// The NOT added by negate applies to this UnionSource comparison only.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.UnionMappingFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			// Equal with a value on the UnionMapping field matches exact values. It never matches
			// empty fields.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}
		
		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <param name="negate">Flag to indicate that the comparison operator is negated.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.UnionMappingFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value, bool negate)
		{
			// A negated UnionMapping comparison drops NULL rows, just like the un-negated one
			// does.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value, negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.TaskOutputFieldIndex indexOfField)
		{
			// This tests the field with IS NULL, the form SQL needs to find empty values. It takes
			// no value argument, so there is nothing to pass or convert for the empty case.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.TaskOutputFieldIndex indexOfField, bool negate)
		{
			// negate true turns the test into IS NOT NULL and negate false gives the same
			// predicate as the overload that takes only the field index. A NOT NULL test is the
			// usual partner of a negated CompareValue when empty rows must be kept out or let in
			// on purpose.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SourceRelationFieldIndex indexOfField)
		{
			// A SourceRelation field is empty only when it holds NULL. An empty string is a value
			// and does not match this test.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SourceRelationFieldIndex indexOfField, bool negate)
		{
			// negate true finds SourceRelation rows whose field holds any value, including an
			// empty string or 0.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.DiagramFieldIndex indexOfField)
		{
			// The Diagram field is tested with IS NULL, so it matches rows where that field has no
			// value at all.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.DiagramFieldIndex indexOfField, bool negate)
		{
			// Passing negate false here is the same as calling the one-argument overload for
			// Diagram.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.TaskFieldIndex indexOfField)
		{
			// This builds the empty test for one Task field. To test several fields, call it once
			// per field and combine the results.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.TaskFieldIndex indexOfField, bool negate)
		{
			// With negate true, the Task field test matches every row where the field holds a
			// value.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.OutputFieldIndex indexOfField)
		{
			// A 0 or an empty string in the Output field counts as a value, so rows holding them
			// do not match this IS NULL test.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.OutputFieldIndex indexOfField, bool negate)
		{
			// IS NOT NULL on the Output field matches rows holding 0 or an empty string.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SolutionFieldIndex indexOfField)
		{
			// The Solution field chosen by indexOfField is tested for NULL. No value argument is
			// taken or needed.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SolutionFieldIndex indexOfField, bool negate)
		{
			// negate true on Solution inverts the NULL test, so every row holding a value matches.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SourceFieldIndex indexOfField)
		{
			// Each call returns a new IS NULL predicate for the Source field.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SourceFieldIndex indexOfField, bool negate)
		{
			// A negated Source test keeps only rows whose field is filled.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SourceItemFieldIndex indexOfField)
		{
			// SourceItem rows match only when the named field holds NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SourceItemFieldIndex indexOfField, bool negate)
		{
			// negate true matches SourceItem rows whose field holds any value.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SourceSourceFieldIndex indexOfField)
		{
			// The SourceSource enum picks this overload. The name is used as it stands.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.SourceSourceFieldIndex indexOfField, bool negate)
		{
			// negate false equals the one-argument form for SourceSource.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.DataSourceFieldIndex indexOfField)
		{
			// The DataSource field is tested with IS NULL. An empty string does not match.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.DataSourceFieldIndex indexOfField, bool negate)
		{
			// With negate true, DataSource rows with any stored value match.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ParamValueSourceFieldIndex indexOfField)
		{
			// This matches ParamValueSource rows whose chosen field is NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ParamValueSourceFieldIndex indexOfField, bool negate)
		{
			// negate true inverts the ParamValueSource NULL test.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ParamValueSourceItemFieldIndex indexOfField)
		{
			// This matches ParamValueSourceItem rows whose chosen field holds no value.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ParamValueSourceItemFieldIndex indexOfField, bool negate)
		{
			// A negated ParamValueSourceItem test keeps only filled fields.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ParamValueFunctoidFieldIndex indexOfField)
		{
			// This is an IS NULL test on the ParamValueFunctoid field.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ParamValueFunctoidFieldIndex indexOfField, bool negate)
		{
			// negate true turns the ParamValueFunctoid test into IS NOT NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ParamValueLiteralFieldIndex indexOfField)
		{
			// A ParamValueLiteral field holding an empty string is not NULL and does not match.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ParamValueLiteralFieldIndex indexOfField, bool negate)
		{
			// A negated ParamValueLiteral test matches empty strings as well as other values.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.FunctoidFieldIndex indexOfField)
		{
			// This matches Functoid rows whose chosen field is NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.FunctoidFieldIndex indexOfField, bool negate)
		{
			// negate true keeps Functoid rows whose field holds any value.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ExcelSheetFieldIndex indexOfField)
		{
			// A 0 in the ExcelSheet field is a value and does not match this test.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ExcelSheetFieldIndex indexOfField, bool negate)
		{
			// A negated ExcelSheet test matches rows holding 0.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ExcelSourceFieldIndex indexOfField)
		{
			// This is an IS NULL test on the chosen ExcelSource field.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.ExcelSourceFieldIndex indexOfField, bool negate)
		{
			// negate true inverts the ExcelSource test.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.CategoryGroupFieldIndex indexOfField)
		{
			// This matches CategoryGroup rows whose chosen field is NULL.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
		}
		
		/// <summary>Creates a new FieldCompareNullPredicate instance</summary>
		/// <param name="indexOfField">The field of which the value to check if it's NULL.</param>
		/// <param name="negate">Flag to indicate that the comparisonis negated</param>
		/// <returns>the new FieldCompareNullPredicate instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LORBEFEN.CategoryGroupFieldIndex indexOfField, bool negate)
		{
			// negate false gives the same predicate as the one-argument CategoryGroup overload.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.ScheduleJobFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.ScheduleLogFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}

		/// <summary>Creates a new FieldCompareValuePredicate instance with the specified values</summary>
		/// <param name="indexOfField">The field index of the field which has to be compared to a value</param>
		/// <param name="operatorToUse">The operator to use </param>
		/// <param name="value">The value.</param>
		/// <returns>the new FieldCompareValuePredicate</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate CompareValue(LORBEFEN.ScheduleLogItemFieldIndex indexOfField, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator operatorToUse, object value)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(EntityFieldFactory.Create(indexOfField), operatorToUse, value);
		}

		#region Included code

		#endregion
	}
}
