using System.IO;
using LORBEFEN.ImportExport;
using Xunit;

namespace ICM.Tests
{
	/// <summary>The solution export file format (job 21): what Writer writes, Reader reads back.</summary>
	public class ImportExportFileTests
	{
		[Fact]
		public void SharedStringsAndValuesRoundTrip()
		{
			var ms = new MemoryStream();
			var w = new Writer(ms, true);
			w.WriteString("Solution");
			w.WriteInteger(42);
			w.WriteString("Solution");          // written once more as a back reference
			w.WriteDouble(1.5);
			w.WriteBoolean(true);
			w.Close();
			Assert.Equal(4 + 8 + 4 + 4 + 8 + 1, ms.Length);

			ms.Position = 0;
			var r = new Reader(ms, true);
			r.AddReplace("Sol", "Res");
			Assert.Equal("Resution", r.ReadString());
			Assert.Equal(42, r.ReadInteger());
			Assert.Equal("Resution", r.ReadString());
			Assert.Equal(1.5, r.ReadDouble());
			Assert.True(r.ReadBoolean());
		}

		[Fact]
		public void BackReferenceOutOfRangeIsRejected()
		{
			var ms = new MemoryStream();
			new Writer(ms, false).WriteInteger(int.MinValue + 3);
			ms.Position = 0;
			Assert.Throws<InvalidDataException>(() => new Reader(ms, true).ReadString());
		}
	}
}
