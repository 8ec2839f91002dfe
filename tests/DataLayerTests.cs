using System;
using System.Data.SqlClient;
using System.Linq;
using LORBEFEN;
using LORBEFEN.EntityClasses;
using LORBEFEN.ValidatorClasses;
using Xunit;

namespace ICM.Tests
{
	/// <summary>The generated data layer as the jobs use it, without a repository.</summary>
	public class DataLayerTests
	{
		static SolutionEntity SolutionWithTasks()
		{
			var sol = new SolutionEntity { Name = "Sales", UID = Guid.NewGuid() };
			sol.RowID = 4;
			new TaskEntity { Description = "Customers", ClassName = "Diagram", Solution = sol };
			new TaskEntity { Description = "Orders", ClassName = "Excel", Solution = sol };
			return sol;
		}

		[Fact]
		public void FieldStateOfANewEntity()
		{
			var sol = new SolutionEntity();
			Assert.True(sol.IsNew);
			Assert.False(sol.IsDirty);
			Assert.True(sol.Fields[(int)SolutionFieldIndex.Description].IsNull);
			Assert.Equal("", sol.Description);          // NULL reads as the type's default

			sol.Description = "d";
			Assert.True(sol.IsDirty);
			Assert.True(sol.Fields[(int)SolutionFieldIndex.Description].IsChanged);
			Assert.False(sol.Fields[(int)SolutionFieldIndex.Name].IsChanged);
		}

		class RefuseEmptyName : SolutionValidator
		{
			public override bool Validate(int fieldIndex, object value) =>
				fieldIndex != (int)SolutionFieldIndex.Name || !string.IsNullOrEmpty(value as string);
		}

		[Fact]
		public void RefusedValueLeavesTheFieldAsItWas()
		{
			var sol = new SolutionEntity { Name = "Sales" };
			sol.IsDirty = false;
			sol.Validator = new RefuseEmptyName();
			sol.Name = "";
			Assert.Equal("Sales", sol.Name);
			Assert.False(sol.IsDirty);
		}

		[Fact]
		public void XmlRoundTripKeepsTasksStateAndPasswordWithoutRefetch()
		{
			var sol = SolutionWithTasks();
			sol.SetPassword("geheim");
			var xml = sol.ToXml();

			var copy = new SolutionEntity();
			copy.ReadXml(xml);
			Assert.True(copy.IsNew);
			Assert.True(copy.IsDirty);
			Assert.Equal(sol.UID, copy.UID);
			Assert.True(copy.ValidatePW("geheim"));      // the export's password check works on the copy
			Assert.False(copy.ValidatePW("other"));
			Assert.True(copy.Fields[(int)SolutionFieldIndex.Description].IsNull);
			// the tasks came with the XML, so reading them does not go to the repository
			Assert.Equal(new[] { "Customers", "Orders" }, copy.Tasks.Cast<TaskEntity>().Select(t => t.Description));
			Assert.Equal("Excel", copy.Tasks[1].ClassName);
		}

		[Fact]
		public void FetchAndSaveReachTheRepository()
		{
			Exception e = Assert.ThrowsAny<Exception>(() => new ScheduleJobEntity(3));
			Assert.True(e is SqlException || e.InnerException is SqlException, e.ToString());
			e = Assert.ThrowsAny<Exception>(() => SolutionWithTasks().Save(true));
			Assert.True(e is SqlException || e.InnerException is SqlException, e.ToString());
		}
	}
}
