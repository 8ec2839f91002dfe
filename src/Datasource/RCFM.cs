/*
 * Decodes RCFM byte buffers into a flat stream of values and BlockTags. Every token starts with a
 * byte whose high nibble is the type and whose low nibble is a value or length code. sysRCFMWalker
 * drives the Get* readers, which share the read position through a ref int and advance it past
 * what they consume. RCFMWalker(byte[]) collapses Expression markers into readable strings. The
 * multi-buffer RCFMWalker wraps all buffers and the newline-separated array strings in one
 * structure.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LORBEFEN.Datasource
{
    class RCFM
    {

        bool GetBoolean(byte[] buf, ref int i)
        {
            // Low nibble 0 is false, and any other low nibble reads as true.
            byte b=(byte)((buf[i++])&0xf);
            switch(b)
            {
                case 0:return false;
                case 1:return true;
                default :return true;
            }
        }
        /// <summary>
        /// Length code from the low nibble: 13 means one length byte follows, and 14 means a
        /// two-byte big-endian length, where 0xFFFF means a four-byte length follows. Any other
        /// code uses its low three bits as the length. Example: a low nibble of 14 followed by 0x01
        /// 0x2C gives 300 bytes.
        /// </summary>
        byte[] GetBinary(byte[] buf, ref int i)
        {
            byte b = (byte)(buf[i++] & 0xf);
            int length=b & 7;
            if (b == 13)
            {
                length = buf[i++];
            }
            else if (b == 14)
            {
                length = buf[i] * 256 + buf[i + 1];
                i = i + 2;
                if (length == 0xffff)
                {
                    length = GetBytesInteger(buf, ref i, 4);
                }
            }
            byte[] ret = new byte[length];
            for (int e = 0; e < length; e++)
            {
                ret[e] = buf[i++];
            }
            return ret;
       }
 
        /// <summary>
        /// Reads a length-prefixed block as UTF-8.
        /// </summary>
        string GetString(byte[] buf, ref int i)
        {
            byte[] bytes = GetBinary(buf, ref i);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Reads code&amp;7 bytes, big-endian. Example: code 10 gives 2 bytes, so 0x01 0x02 becomes
        /// 258. Code 8 reads nothing and returns 0.
        /// </summary>
        internal int GetBytesInteger(byte[] buf, ref int i, int code)
        {
            code = code & 7;
            int ret = 0;
            if (code == 4)
            {
                ret += buf[i++] * 256 * 256 * 256;

            }
            if (code >= 3)
            {
                ret += buf[i++] * 256 * 256;

            }
            if (code >= 2)
            {
                ret += buf[i++] * 256;

            }
            if (code >= 1)
            {
                ret += buf[i++];

            }
            return ret;

        }
        /// <summary>
        /// Low nibble 0–7 is the value itself. Codes 9–12 read 1–4 following bytes and 8 reads
        /// none. For 13 the position is not advanced, because GetDouble reads the type byte itself.
        /// Codes 14 and 15 throw. The result is a boxed int or double.
        /// </summary>
        object GetNumber(byte[] buf, ref int i)
        {
            int code;
            code=(buf[i])&0xf;
            if (code == 13)
            {
                return GetDouble(buf, ref i);
            }

             i++;
             if (code <= 7)
             {
                 return code ;
             }
             else if (code <= 12)
             {
                 return GetBytesInteger(buf, ref i, code);
             }
             throw new Exception("Unknown Integer code "+code);
        }

        /// <summary>
        /// Counts minutes from DateTime.MinValue after removing 547200 minutes. Example: 547260
        /// gives MinValue plus 60 minutes. A result out of range gives DateTime.MaxValue instead of
        /// throwing.
        /// </summary>
        private DateTime ConvertToDateTime(double minutes)
        {
            DateTime dt = DateTime.MinValue;
            dt.AddMinutes(minutes);
            try
            {
                dt = DateTime.MinValue;
                dt = dt.AddMinutes(minutes - 547200.0);
                
           }
            catch
            {

              dt = DateTime.MaxValue;
            }
            return dt;
        }


        /// <summary>
        /// Uses the number encoding. Values up to 547200 minutes become a TimeSpan and larger ones
        /// a DateTime. Example: low nibble 5 gives a five-minute TimeSpan.
        /// </summary>
        object GetDateTime(byte[] buf, ref int i)
        {
            int code;
            code = (buf[i]) & 0xf;
            if (code == 13)
            {
                double num = GetDouble(buf, ref i);
                if (num > 547200)
                {
                    return ConvertToDateTime(num);
                    
                }
                return TimeSpan.FromMinutes(num);
            }
            i++;
            if (code <= 7)
            {
                return new TimeSpan(0,code,0);
            }
            else if (code <= 12)
            {
                int val = GetBytesInteger(buf, ref i, code);
                if (val > 547200)
                {
                    return ConvertToDateTime(val);
                }
                return TimeSpan.FromMinutes((double)val) ;
            }
            throw new Exception("Unknown DateTime code " + code);

        }


        /// <summary>
        /// Code 13 is followed by a length byte and that many big-endian bytes, whose bits are
        /// reinterpreted as an IEEE double. The first byte gets weight 256^(len-1), so a length
        /// under 8 fills only the low-order bytes of the pattern.
        /// </summary>
        internal double GetDouble(byte[] buf, ref int i)
        {
            int code;
            code = (buf[i]) & 0xf;
            i++;
            if (code == 13)
            {
                int len = buf[i++];
                Int64 val = 0;
                Int64 d = (Int64)Math.Pow(256, len-1);
                for (int c = 0; c < len; c++)
                {
                    val += d * buf[i];
                    d /= 256;
                    i++;
                }
               
                return BitConverter.Int64BitsToDouble(val);
            }
            throw new Exception("Unknown double code " + code);

        }
        internal BlockTags GetBlockTag(byte[] buf, ref int i)
        {
            // Casts the whole byte, type nibble included, to BlockTags, not just the low nibble.
            BlockTags rb=(BlockTags)buf[i++];
            return rb;
        }

        /// <summary>
        /// Maps expression opcodes to readable tokens. Opcode 0 closes a group, and unlisted
        /// opcodes become "Unknown OC: n".
        /// </summary>
        string GetNumToOperand(int number)
        {
			switch(number){
			case 0    :return "END OPCODE/GROUP";
			case 1    :return "BEGIN GROUP";
			case 2    :return "=";
			case 3    :return "OR";
			case 4    :return "AND";
			case 5    :return "NOT";
			case 6    :return "<";
			case 7    :return "<=";
			case 8    :return "==";
			case 9    :return "~=";
			case 10   :return ">=";
			case 11   :return ">";
			case 12   :return "+";
			case 13   :return "-";
			case 14   :return "*";
			case 15   :return "/";
			case 16   :return "%";
			case 19   :return "IF";
			case 20   :return "IF/ELSE";
			case 22   :return "FOR";
			case 23   :return "IN";
			case 51   :return "F: STR";
			case 52   :return "F: TOD";
			case 55   :return "F: FILENAME";
			case 59   :return "F: STR";
			case 72   :return "F: VAL";
			case 73   :return "F: CURSOR.LINE";
			case 75   :return "F: INSERT";
			case 76   :return "F: DELETE";
			case 77   :return "F: SET.PROPERTY";
			case 78   :return "F: INDEX";
			case 88   :return "F: NULL";
			case 85   :return "F: SUBSTR";
			case 86   :return "F: MAX";
			case 113  :return "F: DENULL";
			case 122  :return "F: PARSE";
			case 123  :return "F: EVALUATE";
			case 125  :return "F: NULLSUB";
			case 127  :return "F: CLEANUP";
			case 128  :return "+=";
			case 129  :return "-=";
			case 133  :return "F: SAME";
			case 155  :return "F: GUI";
			case 176  :return "F: STRCLPL";
			case 232  :return "F: LIOPTION";
			default:return "Unknown OC: " + number.ToString();
			}
        }

        /// <summary>
        /// Marker carrying an opcode from sysRCFMWalker to the formatting walker, which consumes
        /// every such marker.
        /// </summary>
        internal class Expression
        {
            internal int Opcode;

            internal Expression(int  opcode)
            {
                Opcode = opcode;
            }
        }

        internal static string TypeName(RcfmType typeCode)
        {
            // Bytes above 0xF0 are reduced to their high nibble. Example: 0xF3 becomes 0x0F.
            if ((byte)typeCode > 0xF0)
            {
                typeCode = (RcfmType)((byte)typeCode >> 4);
            }
            return typeCode.ToString();
        }   


        /// <summary>
        /// Read the semantic file format (RCFM)
        /// </summary>
        /// <param name="bufs">Buffers containing the file contents</param>
        /// <param name="start">postion start the buffer operations</param>
        /// <param name="arrays">Newline separated array values</param>
        /// <returns>Walked values and block tags</returns>
        internal IEnumerable<object> RCFMWalker(byte[][] bufs, Int32 start, string[] arrays)
        {
            // Every buffer is walked from the same start offset. Each array string is then split
            // on '\n' and emitted as its own array of one-element structures. Example: "a\nb"
            // gives StartArray, StartStructure, "a", EndStructure, StartStructure, "b",
            // EndStructure, EndArray.
            yield return BlockTags.StartStructure;
            foreach(byte[] b in bufs)
            {
                foreach (object o in this.RCFMWalker(b, start))
                {
                    yield return o;
                }
            }
            foreach (string array in arrays)
            {
                yield return BlockTags.StartArray;
                string[] elements = array.Split('\n');
                foreach (string element in elements)
                {
                    yield return BlockTags.StartStructure;
                    yield return element;
                    yield return BlockTags.EndStructure;
                }
                yield return BlockTags.EndArray;
            }

            yield return BlockTags.EndStructure;
        }

        internal IEnumerable<object> RCFMWalker(byte[] buf,int start)
        {
            //because of the way expressions are encoded, the walker must make it's own indexer here
            IEnumerator<object> e = this.sysRCFMWalker(buf, start).GetEnumerator();

            while (e.MoveNext())
            {
                object o = e.Current;
                if (o is Expression)
                {
                    Expression exp = (Expression)o;

                    //format an expression into a readable format (every expression is an token in a byte array)
                    int counter = 1;
                    // The counter tracks open groups: each non-zero opcode adds one and opcode 0
                    // subtracts one without adding text. Values join the string, with null written
                    // as "NULL". Example: Expression(2), "x", Expression(8), 3, Expression(0),
                    // Expression(0) gives "= x == 3".
                    string exprstring = this.GetNumToOperand(exp.Opcode);
                    while (counter > 0)
                    {
                        if (!e.MoveNext())
                        {
                            break;
                        }
                        o = e.Current;
                        string cur;
                        if (o is Expression)
                        {
                            exp = (Expression)o;
                            if (exp.Opcode == 0)//reached end of expression
                            {
                                counter--;
                                continue;
                            }
                            cur = this.GetNumToOperand(((Expression)o).Opcode);
                            counter++;
                        }
                        else if (o == null)
                        {
                            cur = "NULL";
                        }
                        else
                        {
                            cur = o.ToString();
                        }
                        exprstring = String.Format("{0} {1}", exprstring, cur);
                    }

                    yield return exprstring;
                }
                else
                {
                     yield return e.Current;
                }
            }
        }


        private IEnumerable<object> sysRCFMWalker(byte[] buf, Int32 start)
        {
            if (buf == null)
            {
                // A null buffer yields an empty array, so callers still get a balanced block.
                yield return BlockTags.StartArray;
                yield return BlockTags.EndArray;
                yield break;
            }
            // The header check applies only when decoding starts at offset 7, right after a
            // seven-byte header; any other start skips it.
            if (start == 7)
            {
                string header = Encoding.UTF8.GetString(buf, 0, 7);
                if ((header != "_RCFM_=") && (header != "_RCFM*="))
                {
                    throw new Exception("Error parsing file: Invalid header " + header);
                }
            }

            int oldI = start-1;
            for (int i = start; i < buf.Length;)
            {
                // Each pass must advance i. A type with no matching case leaves i unchanged, and
                // this check then throws instead of looping forever.
                if (i <= oldI)
                {
                    throw new Exception("the var 'i' should increment");
                }
                oldI = i;
                RcfmType fieldType = (RcfmType)((byte)(buf[i] & 0xF0) >> 4);
                byte b = (byte)((buf[i]) & 0xf);
                // Low nibble 15 marks an empty cell and yields null whatever the type.
                if (b == 15)//emtpy cell
                {
                    i++;
                    yield return null;
                    continue;
                }
                switch (fieldType)
                {

                    case RcfmType.Number1:
                        yield return this.GetNumber(buf, ref i);
                        break;
                    case RcfmType.Number2:
                        yield return this.GetNumber(buf, ref i);
                        break;
                    case RcfmType.String1:
                        yield return this.GetString(buf, ref i);
                        break;

                    case RcfmType.DateTime:
                        yield return this.GetDateTime(buf, ref i);
                        break;

                    case RcfmType.Boolean:
                        yield return this.GetBoolean(buf, ref i);
                        break;
                    case RcfmType.Label:
                        yield return this.GetString(buf, ref i);
                        break;
                    case RcfmType.Record:
                        throw new NotImplementedException("cannot decode file/record type (0x60)");

                    // complex codes
                    case RcfmType.Number3:
                        yield return this.GetNumber(buf, ref i);
                        break;

                    case RcfmType.Array:
                        yield return this.GetBlockTag(buf, ref i);
                        break;
                    case RcfmType.Structure:
                        yield return this.GetBlockTag(buf, ref i);
                        break;

                    case RcfmType.Expression:
                        // The opcode is read with the number encoding from this same token byte.
                        int num = (int)this.GetNumber(buf, ref i);
                        yield return new Expression(num);
                        break;
                    case RcfmType.Bytes:
                        // A nested byte block is decoded from offset 0 into a list. A decoding
                        // error becomes an "ERROR: ..." entry in that list, so the outer walk
                        // continues.
                        List<object> ret = new List<object>();
                        byte[] bytes = this.GetBinary(buf, ref i);
                        try
                        {
                            foreach (object o in this.RCFMWalker(bytes, 0))
                            {
                                ret.Add(o);
                            }
                        }
                        catch (Exception ex)
                        {
                            ret.Add("ERROR: " + ex.Message);
                        }
                        yield return ret;
                        break;

                    // additional codes *seen* in the wild
                    case RcfmType.Number4: //positive whole number (integer)
                        yield return this.GetNumber(buf, ref i);
                        break;
                    case RcfmType.String2://Cents?
                        yield return this.GetString(buf,ref i);
                        break;
                    case RcfmType.Number_I8NS:
                        yield return GetNumber(buf, ref i);
                        break;
                    case RcfmType.String3:
                        yield return this.GetString(buf, ref i);
                        break;
                    
                }
            }

        }


    }
}
