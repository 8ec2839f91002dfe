using System;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>Factory class to produce Predicate objects which operate on individual fields in a query filter</summary>
	public partial class PredicateFactory
	{ 
		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(AuditRelationFieldIndex indexOfField, string pattern)
		{
			// The pattern reaches the predicate unchanged. Nothing here adds or escapes wildcards,
			// so a caller wanting a partial match must write the LIKE wildcards into the pattern.
			// Only the enum type of indexOfField picks this overload, and with it the entity whose
			// field is filtered. A literal 0 converts to every field-index enum, so Like(0, "x")
			// fails to compile as ambiguous; pass a named enum member.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(AuditRelationFieldIndex indexOfField, string pattern, bool negate)
		{
			// negate is handed straight to the predicate, and it is the only difference from the
			// two-argument overload. When it is true the condition is inverted, so rows whose
			// field matches the pattern are left out instead of kept.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(TaskAuditOptionsFieldIndex indexOfField, string pattern)
		{
			// The field is built from the index at each call, so two predicates made from the same
			// index come from separate Create calls.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(TaskAuditOptionsFieldIndex indexOfField, string pattern, bool negate)
		{
			// Same contract as the other negated Like overloads: the pattern is passed as given
			// and only the flag is added.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(VersionFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(VersionFieldIndex indexOfField, string pattern, bool negate)
		{
			// The flag is fixed when the predicate is built here; nothing in this factory changes
			// it afterwards.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(GridCustomizationFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(GridCustomizationFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(ExportFieldSelectionFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(ExportFieldSelectionFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(QuerySourceFieldIndex indexOfField, string pattern)
		{
			// A null pattern still converts to string and selects this overload. Nothing here
			// checks it before the predicate is built.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(QuerySourceFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(LDAPTaskFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(LDAPTaskFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(LDAPEntryFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(LDAPEntryFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(LDAPFieldFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(LDAPFieldFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(DaylightSavingRuleFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(DaylightSavingRuleFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(DaylightSavingTimeZoneFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(DaylightSavingTimeZoneFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(CustomActionFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(CustomActionFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(JobGroupItemFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(JobGroupItemFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(JobStepResultFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(JobStepResultFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(JobGroupFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(JobGroupFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(UnionFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(UnionFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(UnionItemFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(UnionItemFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(UnionSourceFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(UnionSourceFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(UnionMappingFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(UnionMappingFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(TaskOutputFieldIndex indexOfField, params object[] values)
		{
			// Because of params, CompareRange(idx, 3, 5, 8) arrives as the three-element array {3,
			// 5, 8}, and CompareRange(idx) arrives as an empty array. An object[] or string[]
			// argument is taken as the values array itself. An int[] or a List cannot convert to
			// object[], so CompareRange(idx, new int[] { 3, 5 }) yields one element that is the
			// whole int[]. A lone null literal becomes a null array rather than an array holding
			// null; write new object[] { null } for the latter.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(TaskOutputFieldIndex indexOfField, bool negate, params Object[] values)
		{
			// A bool in the second position always binds to negate here, because an exact bool
			// match beats boxing to object when the compiler picks an overload. So
			// CompareRange(idx, true, 3, 5) gives negate = true with values {3, 5}.
			// CompareRange(idx, true) on its own gives negate = true with an empty values array,
			// not a match on the value true. To compare a field against a boolean value, cast it
			// to object or pass an object[]. (object)true has no implicit conversion to bool, so
			// only the overload without negate applies.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SourceRelationFieldIndex indexOfField, params object[] values)
		{
			// Value-type arguments are boxed into the object array. CompareRange(idx, 1, 2L)
			// carries one Int32 and one Int64, so the list can mix types unless the caller keeps
			// them uniform.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SourceRelationFieldIndex indexOfField, bool negate, params Object[] values)
		{
			// As with every negate overload of CompareRange, a leading true or false is read as
			// the flag. CompareRange(idx, false, 7) filters on {7} without negation; it does not
			// look for the values false and 7.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(DiagramFieldIndex indexOfField, params object[] values)
		{
			// Each argument after the index becomes one entry of the list. CompareRange(idx, 10,
			// 20) compares against exactly two values, 10 and 20.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(DiagramFieldIndex indexOfField, bool negate, params Object[] values)
		{
			// negate comes before the params list because a params array must be the last
			// parameter; callers cannot place the flag after the values.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(TaskFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(TaskFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(OutputFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(OutputFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SolutionFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SolutionFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SourceFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SourceFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SourceItemFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SourceItemFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SourceSourceFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SourceSourceFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(DataSourceFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(DataSourceFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ParamValueSourceFieldIndex indexOfField, params object[] values)
		{
			// A single object[] argument is used as the list itself. CompareRange(idx, arr) with
			// arr of length 4 gives four values, not one.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ParamValueSourceFieldIndex indexOfField, bool negate, params Object[] values)
		{
			// A bool right after the index is taken as negate, so CompareRange(idx, true) yields a
			// negated predicate with zero values.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ParamValueSourceItemFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ParamValueSourceItemFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ParamValueFunctoidFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ParamValueFunctoidFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ParamValueLiteralFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ParamValueLiteralFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(FunctoidFieldIndex indexOfField, params object[] values)
		{
			// Passing a string[] uses that array directly as the values, through array covariance.
			// CompareRange(idx, new[] { "a", "b" }) compares against two strings.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(FunctoidFieldIndex indexOfField, bool negate, params Object[] values)
		{
			// With a string[] after the flag, CompareRange(idx, true, names) takes names as the
			// values and true as negate.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ExcelSheetFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ExcelSheetFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ExcelSourceFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ExcelSourceFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CategoryGroupFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CategoryGroupFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CategoryFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CategoryFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CategoryTypeFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CategoryTypeFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CustomSourceFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CustomSourceFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(AttributesCustomSourceFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(AttributesCustomSourceFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(AttributeLoadListFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(AttributeLoadListFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ScheduleStepFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ScheduleStepFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ScheduleJobFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ScheduleJobFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ScheduleLogFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ScheduleLogFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ScheduleLogItemFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(ScheduleLogItemFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CategoryNodeFieldIndex indexOfField, params object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(CategoryNodeFieldIndex indexOfField, bool negate, params Object[] values)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SettingFieldIndex indexOfField, params object[] values)
		{
			// Duplicates are not removed here. CompareRange(idx, 1, 1, 2) passes three entries,
			// {1, 1, 2}.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), values);
		}

		/// <summary>Creates a new FieldCompareRangePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <param name="values">values</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate CompareRange(SettingFieldIndex indexOfField, bool negate, params Object[] values)
		{
			// As elsewhere, the second argument must be a bool literal or variable to reach this
			// overload. A boxed bool goes to the overload without negate and becomes one value.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate(EntityFieldFactory.Create(indexOfField), negate, values);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(ScheduleJobFieldIndex indexOfField, string pattern)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern);
		}

		/// <summary>Creates a new FieldLikePredicate instance using the Field instance specified by IndexOfField</summary>
		/// <param name="indexOfField">The index of the field.</param>
		/// <param name="pattern">The pattern.</param>
		/// <param name="negate">Flag to produce the negated predicate</param>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate Like(ScheduleJobFieldIndex indexOfField, string pattern, bool negate)
		{
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate(EntityFieldFactory.Create(indexOfField), pattern, negate);
		}
	}
}
