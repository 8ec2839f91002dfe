/*
 * Reads values from a binary stream in the layout Writer produces. Integers and doubles are in
 * machine byte order, booleans and chars are single bytes, and strings are length-prefixed UTF-8.
 * When string sharing is on, each string read is remembered so later entries can refer back to it
 * by index, which requires strings to be read in the order they were written.
 */
using System;
using System.Collections;
using System.IO;

namespace LORBEFEN.ImportExport;

public class Reader : Icm_IO
{
    private readonly Hashtable _replaces = new();

    /// <summary>
    /// Opens the file itself, so Close will close it. The default sharing setting applies.
    /// </summary>
    public Reader(string fileName)
    {
        this._fileName = fileName;
        _stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        _streamOwner = true;
    }

    public Reader(Stream stream, bool stringSharing)
    {
        this._stream = stream;
        _streamOwner = false;
        _stringSharing = stringSharing;
    }

    public void Close()
    {
        if (_streamOwner)
            _stream.Close();
    }

    /// <summary>
    /// Replacements run on every newly decoded string before it is stored for sharing. Adding the
    /// same old value twice throws from Hashtable.Add.
    /// </summary>
    public void AddReplace(string oldValue, string newValue)
    {
        _replaces.Add(oldValue, newValue);
    }

    public string ReadString()
    {
        var len = this.ReadInteger();
        var lenUint = (uint)len;

        // A set top bit marks a back reference: 0x80000003 masks down to index 3 of the strings
        // already read.
        if ((lenUint & 0x80000000u) == 0x80000000u) // replace
        {
            int index = (int)lenUint & int.MaxValue;
            if (index >= _strings.Count)
                throw new InvalidDataException("String reference is out of range.");
            return (string)_strings[index]!;
        }

        if (_stream.CanSeek && len > _stream.Length - _stream.Position)
            throw new InvalidDataException("String length exceeds the remaining data.");

        // Strings of up to 64 KB reuse the shared buffer, and longer ones get their own array.
        byte[] data = len <= _buffer!.Length ? _buffer : new byte[len];
        _stream.Read(data, 0, len);

        string retVal = this._encoder.GetString(data, 0, len);
        foreach (string key in _replaces.Keys)
        {
            retVal = retVal.Replace(key, (string)_replaces[key]!);
        }
        if (_stringSharing)
            _strings.Add(retVal);

        return retVal;
    }

    public int ReadInteger()
    {
        _stream.Read(this._buffer!, 0, 4); return BitConverter.ToInt32(_buffer!, 0);
    }
    public long ReadLong()
    {
        _stream.Read(this._buffer!, 0, 8); return BitConverter.ToInt64(_buffer!, 0);
    }
    public double ReadDouble()
    {
        _stream.Read(this._buffer!, 0, 8); return BitConverter.ToDouble(_buffer!, 0);
    }
    public bool ReadBoolean() => _stream.ReadByte() != 0;
    public char ReadChar() => (char)(byte)_stream.ReadByte();
    public byte ReadByte() => (byte)_stream.ReadByte();
    public byte[] ReadBytes(int length)
    {
        byte[] buffer = new byte[length];
        _stream.Read(buffer, 0, length);
        return buffer;
    }


}
