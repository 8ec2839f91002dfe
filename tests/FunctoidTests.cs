using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;
using Xunit;

namespace ICM.Tests
{
	/// <summary>The functoid step of an import (ImportJob → ProcessFunctoids): finding functoids by name and calculating them.</summary>
	public class FunctoidTests
	{
		public FunctoidTests()
		{
			// ProcessFunctoids registers BaseFunctoids and BaseAggregateFunctoids with FunctoidFactory.FF.
			RuntimeHelpers.RunClassConstructor(typeof(ProcessFunctoids).TypeHandle);
		}

		[Fact]
		public void FunctoidStepFindsScalarAndAggregateFunctoidsByName()
		{
			FunctoidFactory ff = FunctoidFactory.FF;
			Assert.False(ff.IsAggregate("Transpose"));                   // a string first parameter: a plain function
			Assert.False(ff.IsAggregate("SysDateUnixSeconds"));          // no parameters: a plain function
			Assert.True(ff.IsAggregate("Group"));
			Assert.Null(ff.GetMethod("NoSuchFunctoid"));

			// The parameters shown for a functoid: the output, then only the value inputs.
			Assert.Equal(new object[] { "Output", "Value", "GroupBy" }, ff.GetParams(ff.GetMethod("Group")).ToArray());

			// A functoid's result goes through ParamToString.
			var pf = new ProcessFunctoids(null, null);
			Assert.Equal("2020.03.04 05:06:07.008", pf.ParamToString(new DateTime(2020, 3, 4, 5, 6, 7, 8)));
			Assert.Equal(string.Empty, pf.ParamToString(DBNull.Value));
			Assert.Null(pf.ParamToString(BaseFunctoids.NullValue));
		}

		private static FunctoidEntity Functoid(string className, params string[] literals)
		{
			var f = ImportFixture.New<FunctoidEntity>(FunctoidFieldIndex.ClassName, className, FunctoidFieldIndex.Name, className, FunctoidFieldIndex.Include, true);
			for (int i = 0; i < literals.Length; i++)
				f.ParamValueLiteral.Add(ImportFixture.New<ParamValueLiteralEntity>(ParamValueLiteralFieldIndex.ParamCode, i + 1, ParamValueLiteralFieldIndex.Literal, literals[i]));
			return f;
		}

		[Fact]
		public void TransposeAfterAnAggregateSplitsTheRowsAnEarlierTransposeMade()
		{
			// Transpose, Count, Transpose: the second batch gets the copies that the first Transpose made.
			var dest = new System.Collections.ArrayList { Functoid("Transpose", "a,b", ","), Functoid("Count", "x"), Functoid("Transpose", "c,d", ",") };
			var table = new DataTable();
			table.Columns.Add("ICM_RowID", typeof(int));
			int n = 0;
			foreach (FunctoidEntity f in dest)
				table.Columns.Add(f.ParamName = "__SYS_ICM_FN" + ++n, typeof(string));
			table.Rows.Add(1);
			table.AcceptChanges();

			new ProcessFunctoids(ImportFixture.New<DiagramEntity>(), null).CalculateFunctoids(dest, table.Rows);

			var rows = new List<string>();
			foreach (DataRow row in table.Rows) rows.Add(row[1] + " " + row[2] + " " + row[3]);
			Assert.Equal(new[] { "a 2 c", "b 2 c", "a 2 d", "b 2 d" }, rows.ToArray());
		}

		/// <summary>Runs an aggregate as ProcessFunctoids.CalculateAggregateFunctoid does: (state, row, values...) per row, then FinalValue per row.</summary>
		private static string Aggregate(string name, params string[][] valuesPerRow)
		{
			MethodInfo method = FunctoidFactory.FF.GetMethod(name);
			var table = new DataTable();
			table.Columns.Add("X");
			AggregateValue agg = null;
			foreach (string[] values in valuesPerRow)
			{
				DataRow row = table.Rows.Add("x");
				object[] param = new object[values.Length + 2];
				param[0] = agg;
				param[1] = row;
				values.CopyTo(param, 2);
				agg = FunctoidFactory.FF.Execute(method, param) as AggregateValue;
			}
			var finals = new List<string>();
			foreach (DataRow row in table.Rows) finals.Add(agg.FinalValue(row));
			return string.Join(" ", finals);
		}

		[Fact]
		public void AggregateFunctoidsCombineTheRowsOfAGroup()
		{
			Assert.Equal("3 3 3", Aggregate("Count", new[] { "a" }, new[] { "" }, new[] { "c" }));
			Assert.Equal("5 5 5", Aggregate("Total", new[] { "2" }, new[] { "x" }, new[] { "3" }));   // a non-number is skipped
			Assert.Equal("7 7", Aggregate("MaxNum", new[] { "7" }, new[] { "-2" }));
			Assert.Equal("a,,b a,,b a,,b", Aggregate("List", new[] { "a", "," }, new[] { "", "," }, new[] { "b", "," }));
			// Ordered on the numeric order key while every key is a number.
			Assert.Equal("x;y;z x;y;z x;y;z", Aggregate("OrderedList", new[] { "y", ";", "2" }, new[] { "z", ";", "10" }, new[] { "x", ";", "1" }));
			// Bit strings: padded with the neutral bit on the side the alignment leaves free; nand inverts.
			Assert.Equal("101 101", Aggregate("BitStringMerge", new[] { "110", "3", "left", "nand" }, new[] { "01", "3", "left", "nand" }));
			Assert.Equal("101 101", Aggregate("BitStringMerge", new[] { "1", "3", "right", "or" }, new[] { "1100", "3", "right", "or" }));
			// Numbering per row: start 1, step 2, wrap after 5.
			Assert.Equal("1 3 5 1", Aggregate("GroupAutoNumber", new[] { "g", "1", "2", "5" }, new[] { "g", "1", "2", "5" },
				new[] { "g", "1", "2", "5" }, new[] { "g", "1", "2", "5" }));
			// Week pattern: one char per week of 7 days from the start (a Wednesday); Monday to Thursday covers weeks 0 and 1,
			// and two dates in one week mark that week once.
			Assert.Equal("110", Aggregate("WeekPatternDates", new[] { "2020.01.01", "2020.01.06|2020.01.09", "3", "yyyy.MM.dd" }));
			Assert.Equal("010 010", Aggregate("WeekPatternDates", new[] { "2020.01.01", "2020.01.09", "3", "yyyy.MM.dd" },
				new[] { "2020.01.01", "2020.01.10", "3", "yyyy.MM.dd" }));
		}
	}
}
