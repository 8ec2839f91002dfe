namespace LORBEFEN.FactoryClasses {
    /// <summary>
    /// The PredicateFactory class is to be used for all Predicate class instance creations in LLBLGen Pro generated code as Field predicates often
    /// are mistyped due to refactorings / renamings. This class encapsulates all create methods which will assure that a change in the 
    /// underlying object model will mean that you it won't compile.
    /// </summary>
    public partial class PredicateFactory {

        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CategoryFieldIndex indexOfField) {
            // IS NULL matches only database NULL. A stored zero or default date does not match,
            // and equality tests never match NULL rows.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CategoryFieldIndex indexOfField, bool negate) {
            // With negate true the clause tests IS NOT NULL; with false it equals the overload
            // above. The enum type fixes which entity's field is tested.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CategoryTypeFieldIndex indexOfField) {
            // The enum type picks the EntityFieldFactory.Create overload. A renamed or removed
            // field then fails to compile instead of failing when the query runs.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CategoryTypeFieldIndex indexOfField, bool negate) {
            // Negation flips IS NULL to IS NOT NULL. On a column that never holds NULL, the
            // negated form matches every row and the plain form matches none.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomSourceFieldIndex indexOfField) {
            // Across a left join, IS NULL on a related field also matches rows that have no
            // related row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomSourceFieldIndex indexOfField, bool negate) {
            // IS NOT NULL when negate is true. A stored zero counts as a value, so it satisfies
            // the negated test and fails the plain one.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AttributesCustomSourceFieldIndex indexOfField) {
            // On a column that never holds NULL, this clause matches no rows.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AttributesCustomSourceFieldIndex indexOfField, bool negate) {
            // Flag true gives IS NOT NULL, flag false gives IS NULL. The field is resolved through
            // the overload picked by this enum type.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AttributeLoadListFieldIndex indexOfField) {
            // Tests IS NULL on the field of this enum's entity. Zero is a value and does not
            // match.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AttributeLoadListFieldIndex indexOfField, bool negate) {
            // The negated clause keeps rows holding any value, including zero or a default date.
            // Only database NULL is excluded.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ScheduleStepFieldIndex indexOfField) {
            // Equality and range clauses skip NULL rows. Combine this with OR to include them.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ScheduleStepFieldIndex indexOfField, bool negate) {
            // When used across a left join, IS NOT NULL on a related field keeps only rows that
            // found a related row. The plain form keeps only rows that did not.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ScheduleJobFieldIndex indexOfField) {
            // IS NULL on this field. Through an outer join, a missing related row also matches.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ScheduleJobFieldIndex indexOfField, bool negate) {
            // IS NOT NULL with negate true. Equality tests never match NULL, so this test is how
            // NULL rows are included or excluded explicitly.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ScheduleLogFieldIndex indexOfField) {
            // Matches only NULL. A value cast to this enum outside its members still compiles.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ScheduleLogFieldIndex indexOfField, bool negate) {
            // Negate true asks for rows where the field holds a value, and false for rows where it
            // is NULL. Both share the field built for this enum type.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ScheduleLogItemFieldIndex indexOfField) {
            // IS NULL test. Stored zero or default dates are values and are not matched.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ScheduleLogItemFieldIndex indexOfField, bool negate) {
            // With negate set, only rows holding a value match. Combine the plain form with OR
            // when an equality test must also take in NULL rows.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CategoryNodeFieldIndex indexOfField) {
            // The field's entity is fixed by the enum type, so indexes from other entities cannot
            // be passed.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CategoryNodeFieldIndex indexOfField, bool negate) {
            // A value cast from an integer outside this enum's members still compiles, so the type
            // check covers named members only. This applies to both flag settings.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(SettingFieldIndex indexOfField) {
            // On a non-nullable column this matches nothing.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(SettingFieldIndex indexOfField, bool negate) {
            // IS NOT NULL when negate is true. Over a non-nullable column this matches all rows,
            // so as a filter there it has no effect.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(SettingGroupFieldIndex indexOfField) {
            // IS NULL only. Pair it with OR to take in rows skipped by equality tests.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(SettingGroupFieldIndex indexOfField, bool negate) {
            // Flag false is identical to the overload without it. Flag true keeps rows whose field
            // holds any stored value.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ActiveDirectorySourceFieldIndex indexOfField) {
            // Matches rows with a NULL field, including NULLs produced by an outer join.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ActiveDirectorySourceFieldIndex indexOfField, bool negate) {
            // The negated test matches rows with a value for this field. A NULL coming from an
            // outer join also fails it.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomImportSettingFieldIndex indexOfField) {
            // Only database NULL matches, never zero.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomImportSettingFieldIndex indexOfField, bool negate) {
            // With negate true, rows with a NULL field are filtered out. Zero and default dates
            // still pass, since they are stored values.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomImportFieldFieldIndex indexOfField) {
            // IS NULL on the field chosen by this enum type's Create overload.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomImportFieldFieldIndex indexOfField, bool negate) {
            // Negation gives IS NOT NULL on the field selected by this enum type. Passing an index
            // of another entity's enum does not compile.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomImportSourceFieldIndex indexOfField) {
            // Equality tests never return NULL rows; this clause does.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomImportSourceFieldIndex indexOfField, bool negate) {
            // Negate true keeps rows where the field holds a value. Negate false keeps only the
            // NULL ones.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(MappingActionFieldIndex indexOfField) {
            // Matches NULL only. A NOT NULL column yields no rows.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(MappingActionFieldIndex indexOfField, bool negate) {
            // IS NOT NULL with the flag set. When the field is reached through a left join, this
            // also drops rows that have no related row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(MappingFieldIndex indexOfField) {
            // IS NULL, including NULLs from a missing joined row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(MappingFieldIndex indexOfField, bool negate) {
            // Flag true excludes NULL rows and flag false selects them. No other value, zero
            // included, is treated as NULL.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(MappingLinkFieldIndex indexOfField) {
            // Zero and default dates are stored values and do not match.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(MappingLinkFieldIndex indexOfField, bool negate) {
            // Negated, this matches rows with a stored value. A negated range or equality clause
            // on the same field never matches NULL rows either.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ConsolidationTaskFieldIndex indexOfField) {
            // The enum type ties the field to its entity at compile time.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ConsolidationTaskFieldIndex indexOfField, bool negate) {
            // IS NOT NULL when negate is true. On a column declared NOT NULL, the result is every
            // row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AuditAttributeFieldIndex indexOfField) {
            // Use with OR so that an equality or range filter also keeps NULL rows.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AuditAttributeFieldIndex indexOfField, bool negate) {
            // Negate flips the test to IS NOT NULL. The field comes from the Create overload
            // chosen by this enum type.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AuditConsolidateFieldIndex indexOfField) {
            // IS NULL only. On a non-nullable column this returns nothing.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AuditConsolidateFieldIndex indexOfField, bool negate) {
            // With negate true, rows that have any value match, including zero. Rows with NULL do
            // not.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AuditRelationFieldIndex indexOfField) {
            // Matches NULLs, including those from an outer join with no related row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(AuditRelationFieldIndex indexOfField, bool negate) {
            // IS NOT NULL under negate. Through an outer join, this keeps only rows that have a
            // matching related row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(TaskAuditOptionsFieldIndex indexOfField) {
            // Only NULL matches, so a zero value is excluded.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(TaskAuditOptionsFieldIndex indexOfField, bool negate) {
            // Flag false equals the overload without it. Flag true drops rows whose field is NULL.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(VersionFieldIndex indexOfField) {
            // A cast integer outside this enum's members compiles unchecked.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(VersionFieldIndex indexOfField, bool negate) {
            // Negated, this keeps rows that hold a value in this field. A default date or zero
            // counts as a value.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(GridCustomizationFieldIndex indexOfField) {
            // IS NULL on this entity's field, resolved by the enum type.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(GridCustomizationFieldIndex indexOfField, bool negate) {
            // IS NOT NULL with negate true, IS NULL with false. Only the field type is checked by
            // the compiler.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ExportFieldSelectionFieldIndex indexOfField) {
            // Range and equality tests skip NULL rows; this clause selects them.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(ExportFieldSelectionFieldIndex indexOfField, bool negate) {
            // The negated form keeps rows with a stored value. Use it with OR or AND to state
            // explicitly how NULL rows are treated.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(QuerySourceFieldIndex indexOfField) {
            // Matches NULL, including NULL coming from a missing joined row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(QuerySourceFieldIndex indexOfField, bool negate) {
            // Negate true gives IS NOT NULL on this enum's field. On a non-nullable column this
            // matches every row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LDAPTaskFieldIndex indexOfField) {
            // Zero or default values do not count as NULL here.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LDAPTaskFieldIndex indexOfField, bool negate) {
            // With the flag set, only rows holding a value pass. NULL from a missing joined row
            // fails as well.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LDAPEntryFieldIndex indexOfField) {
            // A column declared NOT NULL gives no rows for this clause.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LDAPEntryFieldIndex indexOfField, bool negate) {
            // IS NOT NULL when negate is true. Equality and range tests on this field never match
            // NULL, so this is the explicit way to exclude NULL rows.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LDAPFieldFieldIndex indexOfField) {
            // The field's entity is fixed by the parameter type.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(LDAPFieldFieldIndex indexOfField, bool negate) {
            // Negation yields IS NOT NULL. An integer cast to this enum outside its members still
            // compiles.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(DaylightSavingRuleFieldIndex indexOfField) {
            // IS NULL only. Combine it with OR to include NULL rows alongside an equality test.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(DaylightSavingRuleFieldIndex indexOfField, bool negate) {
            // Flag true keeps rows with a value, false keeps the NULL ones. Zero is a value here.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(DaylightSavingTimeZoneFieldIndex indexOfField) {
            // NULLs from an outer join match too.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(DaylightSavingTimeZoneFieldIndex indexOfField, bool negate) {
            // IS NOT NULL under negate. Over a left join it keeps only rows that have a related
            // row.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomActionFieldIndex indexOfField) {
            // Only database NULL matches, never a stored zero.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(CustomActionFieldIndex indexOfField, bool negate) {
            // Negated, the test drops NULL rows and keeps every stored value, default values
            // included.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(JobGroupItemFieldIndex indexOfField) {
            // The enum type selects the field; indexes of other entities do not compile here.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(JobGroupItemFieldIndex indexOfField, bool negate) {
            // Negate true gives IS NOT NULL, and false equals the single-argument overload.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(JobStepResultFieldIndex indexOfField) {
            // On a non-nullable column this matches no rows.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(JobStepResultFieldIndex indexOfField, bool negate) {
            // With the flag set, rows with any stored value match. NULL rows are excluded.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(JobGroupFieldIndex indexOfField) {
            // Equality tests skip NULL rows; this clause finds them.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(JobGroupFieldIndex indexOfField, bool negate) {
            // IS NOT NULL when negate is true. On a NOT NULL column, this filter matches all rows.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(UnionFieldIndex indexOfField) {
            // Matches NULL, including a missing related row in a left join.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(UnionFieldIndex indexOfField, bool negate) {
            // Negation keeps rows holding a value for this enum's field. The field's entity is
            // fixed by the parameter type.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(UnionItemFieldIndex indexOfField) {
            // A stored zero is a value and does not match.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(UnionItemFieldIndex indexOfField, bool negate) {
            // IS NOT NULL with negate true. A NULL produced by an outer join also fails this test.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(UnionSourceFieldIndex indexOfField) {
            // IS NULL on the field of this enum's entity.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(UnionSourceFieldIndex indexOfField, bool negate) {
            // Flag true excludes NULL rows and flag false selects only them.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(UnionMappingFieldIndex indexOfField) {
            // A column that never holds NULL yields no rows for this clause.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField));
        }


        /// <summary>
        /// Creates a new Field Compare Null predicate.
        /// </summary>
        /// <param name="indexOfField">Index of the field.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
	    /// <returns>
        /// a new FieldCompareNullPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression directly.
        /// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate CompareNull(UnionMappingFieldIndex indexOfField, bool negate) {
            // Negated, this matches every row where the field holds a value, zero and default
            // dates included.
            return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate(EntityFieldFactory.Create(indexOfField), negate);
        }


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(TaskOutputFieldIndex indexOfField, object valueBegin, object valueEnd) {
			// BETWEEN includes both ends. With valueBegin 5 and valueEnd 10, rows holding 5, 6, 7,
			// 8, 9 and 10 all match. Exchange the bounds for a half-open range.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(TaskOutputFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate) {
			// With negate set the clause becomes NOT BETWEEN. A row whose field is NULL matches
			// neither form, so add a CompareNull clause with OR if such rows must be returned.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SourceRelationFieldIndex indexOfField, object valueBegin, object valueEnd) {
			// The bounds are typed as object, so the compiler checks only which field is used. A
			// bound of the wrong type for this field still compiles.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SourceRelationFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate) {
			// The bounds are not reordered. Under standard SQL, valueBegin 10 with valueEnd 5
			// matches no row, and the negated form then matches every non-NULL row.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(DiagramFieldIndex indexOfField, object valueBegin, object valueEnd) {
			// Because both ends are inclusive, a date range ending at midnight of a day takes in
			// only that exact instant. A time of 09:30 on that day falls outside the range.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(DiagramFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate) {
			// Negation turns the range into two open tails. For bounds 5 and 10, values 4 and 11
			// match, values 5 and 10 do not, and NULL never does.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(TaskFieldIndex indexOfField, object valueBegin, object valueEnd) {
			// The enum type of indexOfField selects the matching EntityFieldFactory.Create
			// overload. A field from another entity therefore cannot be passed here without a
			// compile error.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(TaskFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate) {
			// Passing false for negate yields the same clause as the overload without the flag.
			// Both bounds keep the same meaning whichever way the flag is set.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(OutputFieldIndex indexOfField, object valueBegin, object valueEnd) {
			// If valueBegin equals valueEnd, the range holds a single value. For 7 and 7 only rows
			// equal to 7 match, which is the same as an equality test.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(OutputFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate) {
			// A NULL field makes both BETWEEN and NOT BETWEEN unknown, so flipping negate never
			// brings NULL rows into the result.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SolutionFieldIndex indexOfField, object valueBegin, object valueEnd) {
			// The bounds are passed through unchecked. Keep their type aligned with the field's
			// type, since only the field choice is verified by the compiler.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SolutionFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate) {
			// For a negated range over 1 to 3, the values 0 and 4 match while 1, 2 and 3 do not.
			// Reversed bounds make the negated clause match every non-NULL row.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SourceFieldIndex indexOfField, object valueBegin, object valueEnd) {
			// Inclusive ends mean adjacent ranges overlap at their shared bound. Ranges 1 to 5 and
			// 5 to 9 both match a row holding 5.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <param name="negate">Flag to indicate if the resulting clause should be negated or not.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate) {
			// The negated form excludes the whole closed range, ends included. Rows with a NULL
			// field are dropped as well, because the comparison is unknown for them.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}


		/// <summary>
		/// Creates a new Field BETWEEN predicate.
		/// </summary>
		/// <param name="indexOfField">Index of the field.</param>
		/// <param name="valueBegin">The begin of the range.</param>
		/// <param name="valueEnd">The end of the range.</param>
		/// <returns>
		/// a new FieldBetweenPredicate object which can be used in a RelationPredicateBucket or which can be added to the PredicateExpression
		/// directly.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SourceItemFieldIndex indexOfField, object valueBegin, object valueEnd) {
			// Only this overload without a negate flag is present for this field index type. A NOT
			// BETWEEN on this entity has to be written as a negated predicate in the enclosing
			// expression.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}
	}
}
