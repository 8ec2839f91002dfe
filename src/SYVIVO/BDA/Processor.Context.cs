/*
 * Holds per-worker state for parsing one slice of delimited data: the bytes and their range,
 * per-row field positions, counters, collected errors and a private random generator.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Text;

namespace SYVIVO.BDA
{
	public partial class Processor
	{
		public class Context
		{
			public List<string> Fields;

			private static Random Seeder;

			/// <summary>
			/// Seeds the shared Seeder once from the current UTC file time, folding its high and
			/// low 32 bits together with XOR.
			/// </summary>
			static Context()
			{
				ulong n = (ulong)DateTime.Now.ToFileTimeUtc();
				Seeder = new Random((int)((n & 0xffffffff) ^ (n >> 32)));
			}

			private byte[] keyHash;

			public byte[] FieldBuffer = new byte[1024];
			public Dictionary<string, int> ShuffleIdxs = new Dictionary<string, int>();

			public List<int> ErrorLineNumbers = new List<int>(1024);
			public List<string> ErrorLines = new List<string>(1024);
			public List<Exception> Errors = new List<Exception>(1024);
			public int ColumnCount;
			public int WorkerNum;
			public byte[] Data;
			public int Offset;
			public int Size;
			public byte[] Result;
			public int ResultLength;
			public bool EndsWithNewLine;
			public MemoryStream OutputStream;
			public Random GenRnd;

			public ulong RowCount;
			public long ElapsedMilliseconds;
			public bool[] HasAction;
			public bool[] CheckLiterals;

			public Dictionary<string, int> FieldName2Index;
			public int KeyFieldIndex;
			public int[] KeyFieldIndexes;
			/// <summary>
			/// Start offset in Data and byte length of each field of the current row, filled in by
			/// the parser; fields past ColumnCount are counted but not stored.
			/// </summary>
			public int[] FieldIndexes;
			public int[] FieldLengths;
			public byte[] FieldDelimiterBytes;
			public byte FieldDelimiter;
			public byte LiteralByte;
			public Exception Error;

			public HashSet<string> ApprovedFields;
			public int LineStart;
			public bool IncludeErrorLine;

			public bool ContinueOnLineError;
			public int MaxLineErrors;
			public HashSet<string> ColsWithEmpty;

			/// <summary>
			/// Each Context draws its own seed from Seeder under a lock, because Random is not
			/// thread-safe to share.
			/// </summary>
			public Context()
			{
				lock (Seeder)
				{
					GenRnd = new Random(Seeder.Next());
				}
			}

			/// <summary>
			/// Called at each row start so that the key hash cached for the previous row is not
			/// reused.
			/// </summary>
			public void NewRow()
			{
				keyHash = null;
			}

			public string ErrorLine;

			public Encoding Encoding;
			public HashSet<int> Groups;
			public Dictionary<int, string> GroupNames;
			public HashSet<int> EmptyChecks;
		}
	}
}
