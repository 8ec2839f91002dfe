/*
 * Holds the state that Reader and Writer share: the stream and whether they own it, a 64 KB
 * scratch buffer, strict UTF-8 without a byte order mark, and the string-sharing table.
 */
using System.Collections;
using System.IO;
using System.Text;

namespace LORBEFEN.ImportExport;


public class Icm_IO
{
    protected Stream _stream;
    protected bool _streamOwner;
    protected string _fileName;
    protected byte[] _buffer = new byte[65536];
    protected Encoding _encoder = new UTF8Encoding(false, true);
    protected ArrayList _strings = new ArrayList();
    protected bool _stringSharing = true;

    public Icm_IO() : base() { }
}
