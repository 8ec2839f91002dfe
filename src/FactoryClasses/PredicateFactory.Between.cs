namespace LORBEFEN.FactoryClasses
{
	public partial class PredicateFactory
	{
		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SourceItemFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// The bounds are inclusive at both ends under SQL BETWEEN. Between(field, 10, 20)
			// matches 10, 15 and 20. With negate true it matches 9 and 21 but neither 10 nor 20.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SourceSourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The overload is chosen at compile time by the enum type of indexOfField. That type
			// decides which record's field goes into the predicate. A member of another index enum
			// needs an explicit cast to reach this overload.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SourceSourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// A row whose field is NULL never matches, whether or not the predicate is negated.
			// NULL BETWEEN 10 AND 20 is unknown, and NOT of unknown is still unknown, so the row
			// drops out either way.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(DataSourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Nothing here checks that valueBegin is not above valueEnd. In SQL, BETWEEN 20 AND 10
			// works as field >= 20 AND field <= 10, so it matches no row at all.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(DataSourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// If the bounds are swapped, the negated form turns the empty set into every non-null
			// row. NOT BETWEEN 20 AND 10 matches 5, 15 and 25 alike.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ParamValueSourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The constant 0 converts implicitly to every enum type. A call such as Between(0, 1,
			// 5) therefore matches many overloads and fails to compile as ambiguous. Any other int
			// literal converts to none of them.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ParamValueSourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// The bounds are typed as object, so the compiler does not check them against the
			// field's type. A string bound for a numeric field passes this method unchanged, and
			// value-type bounds are boxed on the way in.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ParamValueSourceItemFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// In SQL, a NULL lower bound makes BETWEEN NULL AND 20 match nothing. The negated form
			// then still matches 25, because field <= 20 is false there. It does not match 15,
			// where the result stays unknown.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ParamValueSourceItemFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// For date and time fields the upper bound is included exactly. A range that ends at
			// the next midnight also takes rows stamped at that midnight. Two adjacent ranges
			// built this way both return those rows.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ParamValueFunctoidFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// String bounds compare by the database collation, not by prefix. BETWEEN 'A' AND 'C'
			// excludes 'Cat', because 'Cat' sorts after 'C'.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ParamValueFunctoidFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Nothing here checks that indexOfField is a defined member of its enum. An int cast
			// to the enum type is handed on to EntityFieldFactory.Create as it is.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ParamValueLiteralFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Inclusive bounds: Between(field, 1, 3) matches 1, 2 and 3, and not 0 or 4.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ParamValueLiteralFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// With negate true and bounds 1 and 3, values 0 and 4 match, 1 to 3 do not, and NULL
			// matches in neither case.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(FunctoidFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// A NULL field is excluded here as well. Selecting rows that are outside the range or
			// empty needs a separate IS NULL test alongside this predicate.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(FunctoidFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Negating does not bring back NULL rows. NOT BETWEEN only selects non-null values
			// that lie outside the bounds.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ExcelSheetFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// valueBegin must be the lower bound. Swapped bounds give an empty result with no
			// error raised.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ExcelSheetFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// With negate true, swapped bounds select every non-null row instead of none.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ExcelSourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The index enum type picks this overload and with it the record type whose field is
			// filtered.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ExcelSourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Both bounds count as inside the range. Negating therefore removes the rows equal to
			// either bound.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CategoryGroupFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Bounds are not compared with each other here. Callers are responsible for putting
			// the lower value first.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CategoryGroupFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 5 AND 5 matches every non-null value except 5. Without negate it matches
			// only 5.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CategoryFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Equal bounds reduce the clause to an equality test. BETWEEN 7 AND 7 matches only 7.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CategoryFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// The negated form excludes NULL fields just as the plain form does.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CategoryTypeFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// A bound of the wrong type is not caught here, because both bounds are typed as
			// object.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CategoryTypeFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Negate true with bounds 10 and 20 keeps values below 10 and above 20. The values 10
			// and 20 themselves are dropped.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CustomSourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// String ranges follow the collation. 'a' and 'A' may or may not compare equal,
			// depending on the database's case rules.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CustomSourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Negated string ranges also follow the collation. NOT BETWEEN 'A' AND 'C' includes
			// 'Cat'.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AttributesCustomSourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Passing the literal 0 as the index cannot resolve to this overload alone, because 0
			// converts to every index enum.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AttributesCustomSourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// A NULL field value is neither inside nor outside the range, so it matches in neither
			// mode.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AttributeLoadListFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Inclusive bounds: Between(field, 100, 200) matches 100 and 200 as well as every
			// value between them.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AttributeLoadListFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 100 AND 200 matches 99 and 201 but not 100 or 200.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ScheduleStepFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// For time values, an end bound of the following midnight also takes rows stamped
			// exactly at that midnight.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ScheduleStepFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Negated time ranges drop rows stamped exactly at either bound, because both ends
			// count as inside.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ScheduleJobFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The bounds are not ordered or validated here. Swapped bounds return no rows.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ScheduleJobFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Swapped bounds with negate true return all non-null rows.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ScheduleLogFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Between(field, 1, 1) matches only the value 1.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ScheduleLogFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 1 AND 1 matches every non-null value other than 1.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ScheduleLogItemFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// NULL fields never match. An IS NULL test is needed to include them.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ScheduleLogItemFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Negating does not select NULL fields. They stay excluded in both modes.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CategoryNodeFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The enum type of the index selects this overload when the call is compiled. The
			// index value is not checked here.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CategoryNodeFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Negated ranges keep only the values strictly below valueBegin or strictly above
			// valueEnd.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SettingFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// String bounds depend on the collation. BETWEEN 'A' AND 'C' misses 'Cx'.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SettingFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 'A' AND 'C' includes 'Cx', because it sorts after 'C'.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SettingGroupFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Both bounds are included. Between(field, 0, 9) matches 0 and 9.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(SettingGroupFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 0 AND 9 matches -1 and 10, and NULL in neither mode.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ActiveDirectorySourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Bounds are typed as object, so mismatched bound types pass this call without a
			// compile error.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ActiveDirectorySourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Swapped bounds with negate true match every non-null row.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CustomImportSettingFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// An end bound at the next midnight includes rows stamped exactly at that midnight.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CustomImportSettingFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// The negated time range excludes rows stamped exactly at either bound.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CustomImportFieldFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The constant 0 as index is ambiguous across these overloads and does not compile.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CustomImportFieldFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NULL fields are excluded with negate true as well as false.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CustomImportSourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// valueBegin above valueEnd yields no rows and raises no error.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(CustomImportSourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// valueBegin above valueEnd with negate true yields every non-null row.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(MappingActionFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Between(field, 3, 5) matches 3, 4 and 5.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(MappingActionFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 3 AND 5 matches 2 and 6 but none of 3 to 5.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(MappingFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// String bounds sort by the collation. 'C' sorts before 'Ca', so BETWEEN 'A' AND 'C'
			// leaves out 'Ca'.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(MappingFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// With negate true, 'Ca' matches NOT BETWEEN 'A' AND 'C'.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(MappingLinkFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// An index value outside its enum's defined members is not rejected here.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(MappingLinkFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NULL fields are neither inside nor outside the range, so they match in neither mode.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ConsolidationTaskFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Both bounds are inclusive. Between(field, 50, 60) matches 50 and 60.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ConsolidationTaskFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 50 AND 60 keeps 49 and 61 and drops 50 and 60.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AuditAttributeFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// No ordering check is done on the bounds. Swapped bounds give an empty result.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AuditAttributeFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Swapped bounds with negate true give every non-null row.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AuditConsolidateFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The range includes the exact end moment for time values, such as a midnight end
			// bound.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AuditConsolidateFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// A negated time range drops rows stamped exactly at either bound.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AuditRelationFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Bounds are not type-checked here, because both are typed as object.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(AuditRelationFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Equal bounds with negate true match every non-null value except that one value.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(TaskAuditOptionsFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// NULL fields never match this predicate.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(TaskAuditOptionsFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NULL fields stay excluded with negate true.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(VersionFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Between(field, 2, 4) matches 2, 3 and 4.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(VersionFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 2 AND 4 matches 1 and 5.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(GridCustomizationFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The enum type of the index alone decides which overload and record type apply.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(GridCustomizationFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Swapped bounds with negate true select every non-null row.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ExportFieldSelectionFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The string range follows the collation, so a value just past the end bound, such as
			// 'Ca' after 'C', is excluded.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(ExportFieldSelectionFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// A negated string range includes values that sort after valueEnd, such as 'Ca' after
			// 'C'.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(QuerySourceFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Both bounds are inclusive, and NULL fields are excluded.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(QuerySourceFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Negate true keeps only the non-null values outside the bounds.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(LDAPTaskFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Swapped bounds return no rows and raise no error.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(LDAPTaskFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// Swapped bounds with negate true return every non-null row.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(LDAPEntryFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Between(field, 5, 5) is an equality test on 5.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(LDAPEntryFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NOT BETWEEN 5 AND 5 matches every non-null value other than 5.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(LDAPFieldFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// The literal 0 as index is ambiguous here, as in every overload that takes an index
			// enum.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(LDAPFieldFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// NULL fields match in neither mode of this predicate.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(DaylightSavingRuleFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// An end bound at midnight includes rows stamped exactly at that midnight.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] [negate] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		/// <param name="negate">Negate the result with NOT</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(DaylightSavingRuleFieldIndex indexOfField, object valueBegin, object valueEnd, bool negate)
		{
			// A negated time range excludes rows at either bound and rows with a NULL field.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd, negate);
		}

		/// <summary>
		/// Create a FieldBetweenPredicate instance which represents the "[field] BETWEEN [valueBegin] and [valueEnd]" clause
		/// </summary>
		/// <param name="indexOfField">Field which should be used</param>
		/// <param name="valueBegin">Start of the between clause</param>
		/// <param name="valueEnd">end of this clause.</param>
		public static SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate Between(DaylightSavingTimeZoneFieldIndex indexOfField, object valueBegin, object valueEnd)
		{
			// Both bounds are inclusive. Between(field, 1, 2) matches 1 and 2, and never a NULL
			// field.
			return new SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate(EntityFieldFactory.Create(indexOfField), valueBegin, valueEnd);
		}
	}
}
