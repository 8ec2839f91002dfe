/*
 * Cuts delimited text into pieces for parallel work. ScanHeader returns the column names from the
 * first line, honouring a literal (quote) character with backslash escapes and a UTF-8 byte order
 * mark. An instance holds one batch in Buffer, with its byte count in Read. SplitBuffer or
 * SplitBufferFullScan turns that batch into per-worker offsets and sizes that end on newlines. It
 * then seeks the stream back so the cut-off partial line is read again with the next batch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace SYVIVO.BDA
{
	public class Controller
	{
		/// <summary>
		/// Size of the single read ScanHeader makes; the whole header line must fit inside it.
		/// </summary>
		public const int BufferSize = 10 * 1024 * 1024;

		#region ScanHeader
		/// <summary>
		/// Disposes the stream only when it opened headerFile itself. Columns are cut at each
		/// delimiter outside a literal, up to the first unquoted newline; with ',' and '"', the
		/// line a,"b,c",d gives a, "b,c" and d, with the quotes kept.
		/// </summary>
		public static List<string> ScanHeader(string headerFile, char fieldDelimiter, char literal, Stream str)
		{
			const char nl = '\n';
			const char cr = '\r';
			const byte bm0 = 0xef;  //BOM
			const byte bm1 = 0xbb;
			const byte bm2 = 0xbf; //EO BOM
			bool mustClose = false;

			if (!String.IsNullOrEmpty(headerFile))
			{
				str = File.OpenRead(headerFile);
				mustClose = true;
			}

			try
			{
				List<string> Columns = new List<string>();

				bool startLiteral = false;
				bool escape = false;
				byte[] localBuffer = new byte[BufferSize];
				int l = str.Read(localBuffer, 0, localBuffer.Length);
				Encoding enc = Encoding.UTF8;
				int c = 0;
				int ls = 0;
				var fieldSepBytes = enc.GetBytes(fieldDelimiter.ToString());
				int fieldSepLength = fieldSepBytes.Length;
				int sp = 0;
				// Running to j == l adds one synthetic newline after the data, so a header with no
				// line break still yields its last column.
				for (int j = 0; j <= l; j++)
				{
					byte r;

					if (j == l)
						r = (byte)nl;
					else
						r = localBuffer[j];

					if (startLiteral == false)
					{
						if (r == nl)
						{
							int len = j - ls;

							if (localBuffer[j - 1] == cr)
								len--;

							string val;

							// Skips the three byte order mark bytes of the first column; this
							// branch returns the value untrimmed.
							if (Columns.Count == 0 && len >= 3 && localBuffer[0] == bm0 && localBuffer[1] == bm1 && localBuffer[2] == bm2)
								val = enc.GetString(localBuffer, ls + 3, len - 3);
							else
								val = enc.GetString(localBuffer, ls, len).Trim();

							Columns.Add(val);
							return Columns;
						}
						else if (fieldSepLength == 1)
						{
							if (r == (byte)fieldDelimiter)
							{
								int len = j - ls;

								string val;

								if (Columns.Count == 0 && len >= 3 && localBuffer[0] == bm0 && localBuffer[1] == bm1 && localBuffer[2] == bm2)
									val = enc.GetString(localBuffer, ls + 3, len - 3);
								else
									val = enc.GetString(localBuffer, ls, len).Trim();

								Columns.Add(val);
								c++;
								ls = j + 1;
							}
							else if (r == (byte)literal)
							{
								startLiteral = true;
							}
						}
						else
						{
							if (sp > 0)
							{
								if (fieldSepBytes[sp++] != r)
								{
									sp = 0;
								}
								else
								{
									if (sp != fieldSepLength)
										continue;

									// j is on the delimiter's last byte, so fieldSepLength - 1
									// more bytes come off: with '||' after ab, ls 0 and j 3 give
									// length 2.
									int len = j - ls - (fieldSepLength - 1);

									string val;

									if (Columns.Count == 0 && len >= 3 && localBuffer[0] == bm0 && localBuffer[1] == bm1 && localBuffer[2] == bm2)
										val = enc.GetString(localBuffer, ls + 3, len - 3);
									else
										val = enc.GetString(localBuffer, ls, len).Trim();

									Columns.Add(val);
									c++;
									ls = j + 1;
									sp = 0;
									continue;
								}
							}
							else if (fieldSepBytes[0] == r)
								sp++;

							if (r == (byte)literal)
								startLiteral = true;
						}
					}
					else if (escape == false)
					{
						if (r == (byte)literal)
						{
							startLiteral = false;
						}
						else if (r == (byte)'\\')
						{
							// The byte after a backslash inside a literal is skipped, so an
							// escaped literal character does not close the literal.
							escape = true;
						}
					}
					else
					{
						escape = false;
					}
				}

				// Reached only when the read ends inside an open literal; any other ending hits
				// the synthetic newline and returns.
				throw new ApplicationException("Invalid header");
			}
			finally
			{
				if (mustClose)
					str.Dispose();
			}
		}
	#endregion

		internal byte[] Buffer;
		internal byte[] NextBuffer;
		internal int Read;
		internal int BatchSize;
		internal Stream Stream;
		internal bool[] CheckLiterals;
		internal byte Delimiter;
		internal byte Literal;

		internal bool ReadBuffer()
		{
			if (NextBuffer == null)
				Buffer = new byte[BatchSize];

			Read = this.Stream.Read(this.Buffer, 0, this.BatchSize);

			return Read > 0;
		}

		internal void ReadNextBuffer()
		{
			if (NextBuffer == null)
				NextBuffer = new byte[BatchSize];

			Read = this.Stream.Read(this.NextBuffer, 0, this.BatchSize);
		}

		/// <summary>
		/// Gives each worker a slice of Buffer about BatchSize / workerCount bytes long, cut back
		/// to just after the nearest earlier newline; literals are not considered. Workers left
		/// without data get -1 as both offset and size.
		/// </summary>
		internal void SplitBuffer(int workerCount, out List<int> offsets, out List<int> sizes)
		{
			int batch = this.BatchSize / workerCount;
			offsets = new List<int>();
			sizes = new List<int>();

			int prevPos = 0;
			int end = 0;

			int startPos = 0;
			int size = 0;

			for (int i = 0; i < workerCount; i++)
			{
				if (prevPos < this.Read)
				{
					offsets.Add(prevPos);
					startPos = prevPos;

					// A short read is treated as the last batch: this worker takes all remaining
					// bytes. Setting prevPos to int.MaxValue marks the remaining workers as unused
					// and leaves the stream where it is.
					if (this.Read < this.BatchSize)
					{
						end = 0;
						size = this.Read - startPos;
						if (size == 0)
							throw new ApplicationException("BatchSize/WorkerCount too small!");
						sizes.Add(size);
						prevPos = int.MaxValue;
					}
					else
					{
						// Example: BatchSize 100, 4 workers, batch 25. Worker 0 aims at 25, steps
						// back from 24 to a newline at 20 and ends at 21, so its size is 21 and
						// worker 1 starts at 21.
						prevPos += batch;
						if (prevPos <= this.Read)
						{
							prevPos--;
							while (prevPos > 0 && this.Buffer[prevPos] != (byte)'\n')
							{
								prevPos--;
								if (i + 1 == workerCount)
									end--;
							}
							prevPos++;
							size = prevPos - startPos;
							sizes.Add(size);
						}
						else
						{
							throw new ApplicationException("Unexpected:  0x80000001\r\n" +
								"wi: " + i + " p: " + prevPos + " r: " + this.Read + " wc: " + workerCount + " sp: " + startPos + " ss: " + batch + " d: " + end + " b: " + this.BatchSize);
						}
					}
				}
				else
				{
					offsets.Add(-1);
					sizes.Add(-1);
				}
			}
			if (prevPos != int.MaxValue)
			{
				// Rewinds over the bytes after the last cut: if the final slice ends at 91 of 100,
				// the stream seeks back 9 so the partial line is read again.
				end = prevPos - this.BatchSize;
			}
			this.Stream.Seek(end, SeekOrigin.Current);
		}

		/// <summary>
		/// Like SplitBuffer, but finds cut points by scanning forward batch bytes from each slice
		/// start while tracking literals and escapes, so a newline inside a quoted value never ends
		/// a slice. If a window holds no unquoted newline, its slice gets size 0 and the next slice
		/// starts at the same place.
		/// </summary>
		internal void SplitBufferFullScan(int workerCount, out List<int> offsets, out List<int> sizes)
		{
			int batch = this.BatchSize / workerCount;
			offsets = new List<int>();
			sizes = new List<int>();

			int prevPos = 0;
			int startPos = 0;
			int size = 0;

			byte delim = this.Delimiter;
			byte lit = this.Literal;
			byte[] data = this.Buffer;

			for (int i = 0; i < workerCount; i++)
			{
				if (prevPos >= this.Read)
				{
					offsets.Add(-1);
					sizes.Add(-1);
					continue;
				}

				offsets.Add(prevPos);
				startPos = prevPos;

				if (this.Read < this.BatchSize)
				{
					size = this.Read - startPos;
					if (size == 0)
						throw new ApplicationException("BatchSize/WorkerCount too small!");
					sizes.Add(size);
					prevPos = int.MaxValue;
				}
				else
				{
					// Expensive case
					int endPos = prevPos + batch;
					int lastNL = prevPos;
					// Literal state starts cleared for each slice, which relies on every slice
					// beginning at a line start outside a literal.
					bool startLiteral = false;
					bool escape = false;
					int cc = 0;

					for (int j = prevPos; j < endPos; j++)
					{
						byte b = data[j];

						if (startLiteral == false)
						{
							if (b == (byte)'\n')
							{
								lastNL = j + 1;
								cc = 0;
							}
							else if (b == (byte)lit)
							{
								startLiteral = true;
							}
							else if (b == (byte)delim)
							{
								cc++;
							}
						}
						else if (escape == false)
						{
							if (b == (byte)lit)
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

					prevPos = lastNL;
					sizes.Add(prevPos - startPos);
				}
			}

			if (prevPos != int.MaxValue)
			{
				// Moves the stream back over the tail after the last newline, so the next chunk
				// reads it again (as SplitBuffer does).
				this.Stream.Seek(prevPos - this.Read, SeekOrigin.Current);
			}
		}
	}
}
