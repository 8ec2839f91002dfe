/*
 * Accumulates values across rows for aggregate functoids. Each static method receives the running
 * state object, null on the first call, and creates and seeds it then. It folds the current
 * arguments into that state and returns the same object to be passed back in on the next call.
 * Calling FinalValue on the state produces the output string. FunctoidFactory files these methods
 * as aggregates because their first parameter is a state object rather than a type that
 * GP.IsFuncParamType accepts.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using LORBEFEN.Core;

namespace LORBEFEN.Processing
{
	/// <summary>
	/// Base for every running state; FinalValue turns the accumulated state into output text, and
	/// only GroupValue uses the row it is given.
	/// </summary>
	public abstract class AggregateValue
	{
		public abstract string FinalValue(DataRow row);
	}

	/// <summary>
	/// Holds a single string, so the numeric aggregates keep their running result as text and parse
	/// it again on each call.
	/// </summary>
	public class RunningValue : AggregateValue
	{
		public string Value="";

		public override string FinalValue(DataRow row)
		{
			return Value;
		}
	}

	/// <summary>
	/// Collects values keyed by an order string. Integer keys sort numerically until the first key
	/// that does not parse as an integer arrives; from then on all keys sort as strings.
	/// </summary>
	public class OrderedListValue : AggregateValue
	{
		public void AddValue(string key, string value)
		{
			if (!isStringBased)
			{
				int keyOut;
				// Example: keys "10", "9" and "2" give the order 2, 9, 10 here, but the order
				// "10", "2", "9" once the list has switched to string keys.
				if (int.TryParse(key, out keyOut))
				{
					// A duplicate key keeps its first value and drops the later one.
					if (!values.ContainsKey(keyOut))
					{
						values.Add(keyOut, value);
					}

					return;
				}

				// Runs once, on the first non-integer key: integer keys are carried over as their
				// ToString text, so a key given as "007" is stored as "7". After this the TryParse
				// branch is skipped for every later key.
				foreach (KeyValuePair<int, string> v in values)
				{
					valuesString.Add(v.Key.ToString(), v.Value);
				}

				values.Clear();
				isStringBased = true;
			}

			// After the switch, control falls through here so that the key which caused the switch
			// is added in the same call.
			if (isStringBased && !valuesString.ContainsKey(key))
			{
				valuesString.Add(key, value);
			}
		}

		private bool isStringBased = false;
		private SortedList<string, string> valuesString = new SortedList<string, string>();
		private SortedList<int, string> values = new SortedList<int, string>();
		public string Seperator = string.Empty;
		/// <summary>
		/// Caches the last joined result so a repeat call with nothing new returns the same text.
		/// </summary>
		private string endValue = string.Empty;

		/// <summary>
		/// Joins the values in key order and then clears them. Values added after a call therefore
		/// appear alone in the next result. Example: "a" and "b" give "a,b"; a second call gives
		/// "a,b" again; adding "c" and calling gives "c".
		/// </summary>
		public override string FinalValue(DataRow row)
		{
			if (isStringBased)
			{
				if (endValue != string.Empty && valuesString.Count == 0)
				{
					return endValue;
				}

				endValue = string.Join(Seperator, valuesString.Values);

				valuesString.Clear();

				return endValue;
			}
			else
			{
				if (endValue != string.Empty && values.Count == 0)
				{
					return endValue;
				}

				// SortedList.Values yields values in ascending key order, so the array is already
				// sorted.
				string[] finalValues = new string[values.Values.Count];
				values.Values.CopyTo(finalValues, 0);

				values.Clear();

				endValue = string.Join(Seperator, finalValues);

				return endValue;
			}
		}
	}

	/// <summary>
	/// Works like OrderedListValue but always uses string keys with the default string comparer;
	/// the first value for each key is kept.
	/// </summary>
	public class MultiOrderedListValue : AggregateValue
	{
		public void AddValue(string key, string value)
		{
			if (!values.ContainsKey(key))
			{
				values.Add(key, value);
			}
		}

		private SortedList<string, string> values = new SortedList<string, string>();
		public string Seperator = string.Empty;
		private string endValue = string.Empty;

		public override string FinalValue(DataRow row)
		{
			if (endValue != string.Empty && values.Count == 0)
			{
				return endValue;
			}

			string[] finalValues = new string[values.Values.Count];
			values.Values.CopyTo(finalValues, 0);

			values.Clear();

			endValue = string.Join(Seperator, finalValues);

			return endValue;
		}
	}

	/// <summary>
	/// Private constructor: the class only holds static aggregate methods and their nested state
	/// classes.
	/// </summary>
	public class BaseAggregateFunctoids
	{
		private BaseAggregateFunctoids()
		{
		}

		public class RunningAuto : AggregateValue
		{
			public int cur;
			public int step;
			public int max;
			public int start;

			/// <summary>
			/// cur advances on every FinalValue call, not when GroupAutoNumber runs, so numbers are
			/// issued per output request.
			/// </summary>
			public override string FinalValue(DataRow row)
			{
				cur += step;
				// max of -1 means no upper bound, so the counter never wraps.
				if (max != -1 && cur>max)
				{
					// Wraps back to start. Example: start 1, step 2, max 5 gives 1, 3, 5, 1.
					cur = start;
				}
				return cur.ToString();
			}
		}

		/// <summary>
		/// result holds the merged bits as characters. final caches the finished string once
		/// FinalValue has run.
		/// </summary>
		public class BitStringMergeValue : AggregateValue
		{
			internal int len;
			internal char[] result;
			internal string operation;
			internal bool defaultValue;
			private string final;

			/// <summary>
			/// The first call applies the negation for "nand" and "nor" and caches the result, and
			/// later calls return that cache even if more values were merged. Example: an AND of
			/// "1100" and "1010" gives "1000", and NAND gives "0111".
			/// </summary>
			public override string FinalValue(DataRow row)
			{
				if (final != null)
				{
					return final;
				}
				// operation was lower-cased at creation, so its first letter is 'n' only for the
				// negated forms.
				if (operation[0] == 'n')
				{
					for (int i = 0; i < result.Length; i++)
					{
						result[i] = (result[i] == '0' ? '1' : '0');
					}
				}
				final = new string(result);
				return final;
			}
		}

		/// <summary>
		/// Merges Value bitwise into the running bit string of Length characters. Only the first
		/// call reads Length and sets up the state; later calls always reuse the stored length and
		/// array.
		/// </summary>
		public static AggregateValue BitStringMerge(
			BitStringMergeValue runningValue,
			DataRow row,
			string Value,
			string Length,
			string Alignment,
			string Operation)
		{
			if (runningValue == null)
			{
				string operation = Operation.ToLower();
				int len = int.Parse(Length);
				char[] result = new char[len];
				runningValue = new BitStringMergeValue()
				{
					len = len,
					operation = operation,
					defaultValue = operation.EndsWith("and"),
					result = result
				};
				// AND starts from all ones so the first value passes through unchanged. OR starts
				// from unset characters, which the first OR pass overwrites with '0' or '1'.
				if (runningValue.defaultValue)
				{
					for (int i = 0; i < result.Length; i++)
					{
						result[i] = '1';
					}
				}
			}
			int length = runningValue.len;
			char[] res = runningValue.result;

			// Pads or truncates Value to the stored length. The fill is '1' for AND so that
			// padding cannot clear bits, and '0' for OR. Example with length 4: "11" right-aligned
			// under OR becomes "0011", and left-aligned becomes "1100". "110101" keeps "0101" when
			// right-aligned and "1101" when left-aligned.
			if (Value.Length != length)
			{
				if (Alignment.ToLower() == "right")
				{
					if (Value.Length < length)
					{
						Value = Value.Insert(0, new string((runningValue.defaultValue ? '1' : '0'), (length - Value.Length)));
					}
					else
					{
						Value = Value.Substring(Value.Length - length);
					}
				}
				else
				{
					if (Value.Length < length)
					{
						Value = Value = Value + new string((runningValue.defaultValue ? '1' : '0'), (length - Value.Length));
					}
					else
					{
						Value = Value.Substring(0, length);
					}
				}
			}
			if (Value.Length != length)
			{
				throw new Exception("Internal error");
			}

			// Any character other than '1' counts as zero in both operations.
			switch (Operation.ToLower())
			{
				case "and":
				case "nand":
					for (int i = 0; i < res.Length; i++)
					{
						res[i] = ((res[i] == '1' && Value[i] == '1') ? '1' : '0');
					}
					break;
				case "or":
				case "nor":
					for (int i = 0; i < res.Length; i++)
					{
						res[i] = ((res[i] == '1' || Value[i] == '1') ? '1' : '0');
					}
					break;
			}
			return runningValue;
		}


		/// <summary>
		/// The timestamp is taken on the first call only, so every row shares it.
		/// </summary>
		public static AggregateValue SysDateUnixSecondsAggregate(
			RunningValue runValue,
			DataRow row
			)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = BaseFunctoids.SysDateUnixSeconds();
			}
			return runValue;
		}

		/// <summary>
		/// Every argument is read only on the first call; later calls just return the state. An
		/// empty MaxNumber means no upper bound.
		/// </summary>
		public static AggregateValue GroupAutoNumber(
				RunningAuto runValue,
				DataRow row,
				string Group,
				string StartValue,
				string StepSize,
				string MaxNumber
			)
		{
			if (runValue == null)
			{
				runValue = new RunningAuto();
				runValue.step = Convert.ToInt32(StepSize);
				if (MaxNumber=="")
				{
					runValue.max = -1;
				}
				else
				{
					runValue.max = Convert.ToInt32(MaxNumber);
				}
				runValue.start = Convert.ToInt32(StartValue);
				// Starting one step below StartValue makes the first FinalValue return StartValue.
				// Example: start 10 and step 5 give cur 5, then the outputs 10, 15 and so on.
				runValue.cur = Convert.ToInt32(StartValue) - runValue.step;
			}

			return runValue;
		}

		/// <summary>
		/// The first Field seeds the state as given. A larger value replaces it as its long text,
		/// so a seed "007" that stays the maximum is returned as "007". Text that does not parse
		/// makes Convert throw out of this method.
		/// </summary>
		public static AggregateValue MaxNum(RunningValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = Field;
			}

			long runningValue = Convert.ToInt64(runValue.Value);
			long value = Convert.ToInt64(Field);

			if (value > runningValue)
			{
				runValue.Value = value.ToString();
			}

			return runValue;
		}

		/// <summary>
		/// Mirrors MaxNum and keeps the smallest value parsed as a long.
		/// </summary>
		public static AggregateValue MinNum(RunningValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = Field;
			}

			long runningValue = Convert.ToInt64(runValue.Value);
			long value = Convert.ToInt64(Field);

			if (value < runningValue)
			{
				runValue.Value = value.ToString();
			}

			return runValue;
		}

		/// <summary>
		/// Same as MaxNum but with doubles. The number is stored with double.ToString and parsed
		/// back on the next call, both under the current culture.
		/// </summary>
		public static AggregateValue DoubleMaxNum(RunningValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = Field;
			}

			double runningValue = Convert.ToDouble(runValue.Value);
			double value = Convert.ToDouble(Field);

			if (value > runningValue)
			{
				runValue.Value = value.ToString();
			}

			return runValue;
		}

		/// <summary>
		/// Mirrors DoubleMaxNum and keeps the smallest double.
		/// </summary>
		public static AggregateValue DoubleMinNum(RunningValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = Field;
			}

			double runningValue = Convert.ToDouble(runValue.Value);
			double value = Convert.ToDouble(Field);

			if (value < runningValue)
			{
				runValue.Value = value.ToString();
			}

			return runValue;
		}

		/// <summary>
		/// Keeps the text that sorts last under string.CompareTo, which is culture-sensitive, not
		/// ordinal.
		/// </summary>
		public static AggregateValue MaxStr(RunningValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = Field;
			}

			if (Field.CompareTo(runValue.Value) > 0)
			{
				runValue.Value = Field;
			}

			return runValue;
		}

		/// <summary>
		/// Keeps the text that sorts first under the same culture-sensitive comparison.
		/// </summary>
		public static AggregateValue MinStr(RunningValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = Field;
			}

			if (Field.CompareTo(runValue.Value) < 0)
			{
				runValue.Value = Field;
			}

			return runValue;
		}

		/// <summary>
		/// Value sums integer input from Average and dValue sums double input from DoubleAverage;
		/// Count counts the calls of both.
		/// </summary>
		public class AverageValue : AggregateValue
		{
			public long Value;
			public double dValue;
			public long Count;

			public override string FinalValue(DataRow row)
			{
				// A nonzero double sum selects the double path. Example: 1.5 and 2.5 give 4 / 2 =
				// "2". A double sum of exactly zero falls through to 0 / Count, which is also
				// zero.
				if (dValue != 0)
				{
					return ((double)(dValue / Count)).ToString();
				}

				return ((double)Value / (double)Count).ToString();
			}
		}

		public static AggregateValue Average(AverageValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new AverageValue();
			}

			// Count is raised before the field is parsed, so a field that makes Convert throw has
			// already been counted.
			runValue.Count++;
			runValue.Value += Convert.ToInt64(Field);

			return runValue;
		}

		public static AggregateValue DoubleAverage(AverageValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new AverageValue();
			}

			runValue.Count++;
			runValue.dValue += Convert.ToDouble(Field);

			return runValue;
		}

		public class CountValue : AggregateValue
		{
			public int Value;

			/// <summary>
			/// Mutates the instance and returns it, so runValue++ in Count updates the shared state
			/// object rather than making a new one.
			/// </summary>
			public static CountValue operator ++(CountValue count)
			{
				count.Value++;

				return count;
			}

			public override string FinalValue(DataRow row)
			{
				return Value.ToString();
			}
		}

		/// <summary>
		/// Counts calls; Field is never read.
		/// </summary>
		public static AggregateValue Count(CountValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new CountValue();
			}

			runValue++;

			return runValue;
		}

		public class GroupValue : AggregateValue
		{
			/// <summary>
			/// groups maps each GroupBy key to the list of rows in it; rows maps each DataRow to
			/// the Value recorded for it.
			/// </summary>
			public Hashtable groups = new Hashtable();
			public Hashtable rows = new Hashtable();

			public override string FinalValue(DataRow row)
			{
				// Rows never passed to Group produce an empty string.
				if (rows.Contains(row))
				{
					return rows[row].ToString();
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Support function that allows a grouping of field values thereby and returns the valid value at field processing
		/// because of this it is possible to always return the sum of group A while processing grouping A or B with no problem
		/// </summary>
		/// <param name="runValue">the aggregate value wich is maintaind by the runtime framework</param>
		/// <param name="row">the row maintaind by the datasource - however it is filtered at this sql results</param>
		/// <param name="Value">The value assigned by source field</param>
		/// <param name="GroupBy">the groupin executed</param>
		/// <returns></returns>
		public static AggregateValue Group(GroupValue runValue, DataRow row, string Value, string GroupBy)
		{
			// Any exception, including one from a repeated row, is swallowed and the state is
			// returned unchanged from that point.
			try
			{
				if (runValue == null)
				{
					runValue = new GroupValue();
				}

				if (!runValue.groups.ContainsKey(GroupBy))
				{
					runValue.groups.Add(GroupBy, new ArrayList());
				}

				(runValue.groups[GroupBy] as ArrayList).Add(row);
				// Hashtable.Add throws for a row already present, so the first Value recorded for
				// a row stands, although the row has already been appended to its group list
				// again.
				runValue.rows.Add(row, Value);
			}
			catch { }

			return runValue;
		}

		public class WeekPattern : AggregateValue
		{
			private System.Text.StringBuilder result;
			private System.Collections.Generic.List<Tuple<DateTime, DateTime>> list;
			/// <summary>
			/// Ranges holds the raw range strings already seen, which WeekPatternDates uses to skip
			/// repeats.
			/// </summary>
			public HashSet<string> Ranges;
			private DateTime start;
			private int numOfWeeks;

			public WeekPattern(DateTime start, int numOfWeeks)
			{
				this.start = start;
				this.numOfWeeks = numOfWeeks;
				list = new System.Collections.Generic.List<Tuple<DateTime, DateTime>>();
				Ranges = new HashSet<string>();
			}
			public override string FinalValue(DataRow row)
			{
				// The result is rebuilt from the stored ranges on every call, so FinalValue can be
				// called more than once.
				result = new System.Text.StringBuilder(numOfWeeks);
				list.Sort(delegate (Tuple<DateTime, DateTime> x, Tuple<DateTime, DateTime> y)
				{
					return x.Item1.CompareTo(y.Item1);
				});
				foreach (var v in list)
				{
					AddRangeToResult(v.Item1, v.Item2);
				}
				// Pads with '0' up to numOfWeeks but never truncates. Example: numOfWeeks 5 and
				// "011" give "01100".
				int paddingLeft = numOfWeeks - result.Length;
				if (paddingLeft > 0)
				{
					result.Append(new string('0', paddingLeft));
				}

				return result.ToString();
			}
			private void AddRangeToResult(DateTime from, DateTime to)
			{
				// Weeks on the grid of 7 days from start that hold from and to. Example: start on a
				// Wednesday and a range from Monday to Thursday covers weeks 0 and 1.
				int firstWeek = (int)Math.Floor((from - start).TotalDays / 7);
				int lastWeek = (int)Math.Floor((to - start).TotalDays / 7);
				// Zeros fill the gap up to the range's first week. Ranges are sorted by start, so
				// weeks below the current length are already '1' where this range overlaps them.
				result.Append('0', Math.Max(0, firstWeek - result.Length));
				// A range that ends before start has lastWeek below 0 and appends nothing. A range
				// that begins before start is clipped at week 0.
				result.Append('1', Math.Max(0, lastWeek + 1 - result.Length));
			}
			public void AddRange(DateTime from, DateTime to)
			{
				// Reversed bounds are swapped so that from is always the earlier date.
				if (from > to)
				{
					DateTime t = to;
					to = from;
					from = t;
				}
				list.Add(new Tuple<DateTime, DateTime>(from, to));
			}
		}

		/// <summary>
		/// Start, NumOfWeeks and Format are read on the first call only. Range is either "from|to"
		/// or a single date. With more than two parts, only the first is used as both ends.
		/// </summary>
		public static AggregateValue WeekPatternDates(WeekPattern runValue, DataRow row, string Start, string Range, string NumOfWeeks, string Format)
		{
			if (runValue == null)
			{
				runValue = new WeekPattern(DateTime.ParseExact(Start,Format, null), int.Parse(NumOfWeeks));
			}
			// Empty ranges, a bare "|", and exact repeats of an earlier range string are ignored.
			if (runValue.Ranges.Contains(Range) || string.IsNullOrEmpty(Range) || Range=="|")
			{
				return runValue;
			}
			runValue.Ranges.Add(Range);
			var span = Range.Split('|');
			DateTime from = DateTime.ParseExact(span[0], Format, null);
			DateTime to;
			if (span.Length == 2)
			{
				to = DateTime.ParseExact(span[1], Format, null);
			}
			else
			{
				to = from;
			}
			// Reversed ranges from this path throw here before AddRange's swap is reached.
			if (to < from)
			{
				throw new ApplicationException("WeekPatternDates: end date is less than start date");
			}
			runValue.AddRange(from, to);
			return runValue;
		}

		/// <summary>
		/// The local time is formatted once on the first call, and every row shares it.
		/// </summary>
		public static AggregateValue Sysdate(RunningValue runValue, DataRow row)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();

				string dtf = Settings.Setting("General.CultureInfo.DateTimeFormat.ShortDatePattern", "");
				string ltf = Settings.Setting("General.CultureInfo.DateTimeFormat.LongTimePattern", "");

				string timeFormat;
				// The two setting patterns are used together only when both are non-empty;
				// otherwise the fixed pattern applies.
				if (dtf != string.Empty && ltf != string.Empty)
				{
					timeFormat = dtf + " " + ltf;
				}
				else
				{
					timeFormat = "yyyy.MM.dd HH:mm:ss.fff";
				}

				runValue.Value = System.DateTime.Now.ToString(timeFormat);
			}

			return runValue;
		}

		/// <summary>
		/// Same as Sysdate but with UTC time.
		/// </summary>
		public static AggregateValue UTCSysdate(RunningValue runValue, DataRow row)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();

				string dtf = Settings.Setting("General.CultureInfo.DateTimeFormat.ShortDatePattern", "");
				string ltf = Settings.Setting("General.CultureInfo.DateTimeFormat.LongTimePattern", "");
				
				string timeFormat;
				if (dtf != string.Empty && ltf != string.Empty)
				{
					timeFormat = dtf + " " + ltf;
				}
				else
				{
					timeFormat = "yyyy.MM.dd HH:mm:ss.fff";
				}
				runValue.Value = System.DateTime.UtcNow.ToString(timeFormat);
			}

			return runValue;
		}

		/// <summary>
		/// Concatenates in arrival order and keeps duplicates. Example: "a" then "b" with "," give
		/// "a,b".
		/// </summary>
		public static AggregateValue List(RunningValue runValue, DataRow row, string Field, string Separator)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = Field;
			}
			else
			{
				runValue.Value = runValue.Value + Separator + Field;
			}

			return runValue;
		}

		public static AggregateValue OrderedList(OrderedListValue runValue, DataRow row, string Field,
			string Separator, string Order)
		{
			if (runValue == null)
			{
				runValue = new OrderedListValue();
				// The separator is taken from the first call only.
				runValue.Seperator = Separator;

				runValue.AddValue(Order, Field);
			}
			else
			{
				runValue.AddValue(Order, Field);
			}

			return runValue;
		}

		public static AggregateValue Total(RunningValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = "0";
			}

			// Fields that fail to parse are skipped because the exception is swallowed. Example:
			// "5", "x", "7" give "12".
			try
			{
				runValue.Value = (Convert.ToInt64(runValue.Value) + Convert.ToInt64(Field)).ToString();
			}
			catch { }

			return runValue;
		}

		public static AggregateValue DoubleTotal(RunningValue runValue, DataRow row, string Field)
		{
			if (runValue == null)
			{
				runValue = new RunningValue();
				runValue.Value = "0";
			}

			// Same as Total with doubles; the sum is converted to text and parsed back on every
			// call.
			try
			{
				runValue.Value = (Convert.ToDouble(runValue.Value) + Convert.ToDouble(Field)).ToString();
			}
			catch { }

			return runValue;
		}
	}
}
