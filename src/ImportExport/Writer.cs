/*
 * Writes values in the layout Reader expects. With string sharing on, a string that was already
 * written is replaced by a four-byte reference to its first position, so each repeat costs four
 * bytes.
 */
using System;
using System.IO;

namespace LORBEFEN.ImportExport;

public class Writer : Icm_IO
{
    /// <summary>
    /// FileMode.Create truncates an existing file, and the writer owns and later closes the stream.
    /// </summary>
    public Writer(string fileName)
    {
        this._fileName = fileName;
        _stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
        _streamOwner = true;
    }

    public Writer(Stream stream, bool stringSharing)
    {
        this._stream = stream;
        _streamOwner = false;
        _stringSharing = stringSharing;
    }

    public void Close()
    {
        _stream.Flush();
        if (_streamOwner)
            _stream.Close();
    }

    public void WriteString(string data)
    {
        var firstIndex = _strings.IndexOf(data);

        if (_stringSharing && firstIndex != -1) // replace
        {
            // Adding the index to int.MinValue sets the top bit: index 3 becomes 0x80000003, which
            // Reader masks back to 3.
            int firstIndexPlus = int.MinValue + firstIndex;
            uint firstIndexUintPlus = (uint)firstIndexPlus;
            WriteInteger((int)firstIndexUintPlus);
            return;
        }

        byte[] tmp;
        tmp = this._encoder.GetBytes(data);
        int len = tmp.Length;
        WriteInteger(len);
        this._stream.Write(tmp, 0, len);
        if (_stringSharing)
            this._strings.Add(data);
    }
    public void WriteInteger(int data)
    {
        byte[] tmp = BitConverter.GetBytes(data); _stream.Write(tmp, 0, 4);
    }
    public void WriteLong(long data)
    {
        byte[] tmp = BitConverter.GetBytes(data); _stream.Write(tmp, 0, 8);
    }
    public void WriteDouble(double data)
    {
        byte[] tmp = BitConverter.GetBytes(data); _stream.Write(tmp, 0, 8);
    }
    public void WriteBoolean(bool data) => _stream.WriteByte((byte)(data ? 1 : 0));
    /// <summary>
    /// Only the low byte is written, so chars above 255 do not come back unchanged.
    /// </summary>
    public void WriteChar(char data) => _stream.WriteByte((byte)data);
    public void WriteByte(byte data) => _stream.WriteByte((byte)data);
    public void WriteBytes(byte[] data) => _stream.Write(data, 0, data.Length);




}
