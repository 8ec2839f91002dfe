/*
 * Parses one worker's slice of Data, from ctx.Offset to ctx.Offset + ctx.Size, into rows. Each
 * unquoted newline hands the row's field starts and lengths to the lineAction callback, and a last
 * row without a newline is handed over at the end. On an error the parser rethrows it, or, with
 * ContinueOnLineError set, logs it and skips the rest of the line.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.DirectoryServices;
using System.Runtime.CompilerServices;

namespace SYVIVO.BDA
{
	public partial class Processor
	{
		internal void ProcessData(Context ctx, ProcessLine lineAction)
		{
			int end = ctx.Offset + ctx.Size;
			int index = 0;
			int start = ctx.Offset;
			int l = ctx.FieldDelimiterBytes.Length;
			ctx.FieldIndexes = new int[ctx.ColumnCount];
			ctx.FieldLengths = new int[ctx.ColumnCount];
			ctx.NewRow();
			int i;

			ctx.LineStart = ctx.Offset;

			if (l == 1)  // Single char sep, most common case
			{
				i = SingleByteSepParse(ctx, lineAction, ref start, end, ref index);
			}
			else
			{
				i = MultiByteSepParse(ctx, lineAction, ref start, end, ref index);
			}

			// Flushes a final row that has no trailing newline; i equals end here unless
			// lineAction moved it.
			if (start <= end && index > 0)
				lineAction(ctx, ref i, ref index, ref start);
		}

		private int SingleByteSepParse(Context ctx, ProcessLine lineAction, ref int start, int end, ref int index)
		{
			byte[] data = ctx.Data;
			int[] fieldStarts = ctx.FieldIndexes;
			int[] fieldLengths = ctx.FieldLengths;
			bool startLiteral = false;
			bool escape = false;
			byte a = ctx.LiteralByte;
			byte fs = ctx.FieldDelimiter;
			int i;

			for (i = ctx.Offset; i < end; i++)
			{
				byte b = data[i];

				try
				{
					if (!startLiteral)
					{
						if (b == fs)
						{
							if (index < fieldStarts.Length)
							{
								fieldStarts[index] = start;
								// i is on the delimiter, so in "ab,c" with start 0 the first field
								// gets length 2.
								fieldLengths[index] = i - start;
							}
							index++;
							start = i + 1;
						}
						else if (b == a)
						{
							startLiteral = true;
						}
						else if (b == (byte)'\n')
						{
							// lineAction gets i, index and start by reference, so it can reset the
							// field count and the row start for the next line.
							lineAction(ctx, ref i, ref index, ref start);
						}
					}
					else if (!escape)
					{
						if (b == a)
						{
							startLiteral = false;
						}
						else if (b == (byte)'\\')
						{
							escape = true;
						}
					}
					else
					{
						escape = false;
					}
				}
				catch (Exception ex)
				{
					if (!ctx.ContinueOnLineError)
						throw;

					ProcessLineError(ctx, end, data, ref index, ref start, ref i, ex);
				}
			}
			return i;
		}

		private int MultiByteSepParse(Context ctx, ProcessLine lineAction, ref int start, int end, ref int index)
		{
			byte[] data = ctx.Data;
			int[] fieldStarts = ctx.FieldIndexes;
			int[] fieldLengths = ctx.FieldLengths;
			bool startLiteral = false;
			bool escape = false;
			byte a = ctx.LiteralByte;
			byte[] _fsb = ctx.FieldDelimiterBytes;
			int l = (int)_fsb.Length;
			byte fsb0 = _fsb[0];
			int fs = 0;
			int i;

			for (i = ctx.Offset; i < end; i++)
			{
				byte b = data[i];

				try
				{
					// fs counts the delimiter bytes matched so far. On a mismatch the match is
					// dropped and the byte is then checked as an ordinary byte.
					if (fs > 0)
					{
						if (b != _fsb[fs++])
						{
							fs = 0;
						}
						else
						{
							if (fs == l)
							{
								if (index < fieldStarts.Length)
								{
									fieldStarts[index] = start;
									// i is on the last delimiter byte, so l - 1 more bytes come
									// off: with "||", "ab||" gives length 3 - 0 - 1 = 2.
									fieldLengths[index] = i - start - (l - 1);
								}
								index++;
								start = i + 1;
								fs = 0;
							}

							continue;
						}
					}

					if (!startLiteral)
					{
						if (b == fsb0)
						{
							fs++;
						}
						else if (b == a)
						{
							startLiteral = true;
						}
						else if (b == (byte)'\n')
						{
							lineAction(ctx, ref i, ref index, ref start);
						}
					}
					else if (!escape)
					{
						if (b == a)
						{
							startLiteral = false;
						}
						else if (b == (byte)'\\')
						{
							escape = true;
						}
					}
					else
					{
						escape = false;
					}
				}
				catch (Exception ex)
				{
					if (!ctx.ContinueOnLineError)
						throw;

					ProcessLineError(ctx, end, data, ref index, ref start, ref i, ex);
				}
			}
			return i;
		}

		/// <summary>
		/// Skips to the next newline without parsing, resets index, and starts the next row just
		/// after that newline. The caller's loop then steps i past it.
		/// </summary>
		private void ProcessLineError(Context ctx, int end, byte[] data, ref int index, ref int start, ref int i, Exception ex)
		{
			ctx.Errors.Add(ex);

			while (i < end)
			{
				index = 0;
				if (data[i] == (byte)'\n')
				{
					start = i + 1;
					ctx.LineStart = i + 1;
					ctx.RowCount++;
					ctx.NewRow();
					break;
				}
				i++;
			}
		}

		internal delegate void ProcessLine(Context ctx, ref int i, ref int index, ref int start);
	}
}
