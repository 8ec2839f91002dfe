// Replaces the trace-point framework of the maker's library qx.interfaces (not served by any
// registry), written from its callers in src/SYVIVO/Trace, Performer.cs and DatasourceBase.cs.
// Trace points are written through System.Diagnostics.Trace; the switch "qx.trace" in the
// application config decides which severities are enabled (default: errors only).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace qx.interfaces
{
  public enum TraceSeverity { VeryLow, Low, Medium, Debug, Error, Exception, VeryHigh }

  public interface ITracer
  {
    void Trace(TraceItem item, params object[] args);
  }

  /// <summary>A trace category: field names of trace items starting with Key belong to it.</summary>
  public class TPCat
  {
    public TPCat(string key, string name, int blockID) { Key = key; Name = name; BlockID = blockID; }
    public string Key { get; }
    public string Name { get; }
    public int BlockID { get; }
  }

  public class TraceItem
  {
    static readonly TraceSwitch Switch = new TraceSwitch("qx.trace", "qx trace points", "Error");

    public TraceItem(int id, TraceSeverity severity, string format) : this(id, severity, format, null, false) { }

    /// <param name="namedArgs">true: the arguments are also written as argNames[i]=value.</param>
    public TraceItem(int id, TraceSeverity severity, string format, string[] argNames, bool namedArgs)
    {
      ID = id; Severity = severity; Format = format; ArgNames = argNames; NamedArgs = namedArgs;
      TPCode = (uint)id;
    }

    public int ID { get; }
    public TraceSeverity Severity { get; }
    public string Format { get; }
    public string[] ArgNames { get; }
    public bool NamedArgs { get; }
    /// <summary>Block id (upper 16 bits) and id; set when the owning TPBase registers the item.</summary>
    public uint TPCode { get; internal set; }
    public TPCat Category { get; internal set; }

    public TraceLevel Level
    {
      get
      {
        switch (Severity)
        {
          case TraceSeverity.Error:
          case TraceSeverity.Exception:
          case TraceSeverity.VeryHigh: return TraceLevel.Error;
          case TraceSeverity.Medium: return TraceLevel.Info;
          default: return TraceLevel.Verbose;
        }
      }
    }

    public bool Enabled => Switch.Level >= Level;

    /// <summary>The text of this trace point for the given arguments.</summary>
    public string Text(object[] args)
    {
      args = args ?? new object[0];
      string text;
      try { text = string.Format(CultureInfo.InvariantCulture, Format, args); }
      catch (FormatException) { text = Format + " " + string.Join(", ", args); }
      if (NamedArgs && ArgNames != null)
        text += " [" + string.Join("; ", ArgNames.Take(args.Length).Select((n, i) => n + "=" + args[i])) + "]";
      return text;
    }
  }

  /// <summary>Base of a set of trace points: the public static TraceItem fields of the derived class.</summary>
  public abstract class TPBase
  {
    protected TPBase()
    {
      GetCategories();
      foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy))
      {
        if (!(f.GetValue(null) is TraceItem item)) continue;
        TPCat cat = Categories.Where(c => f.Name.StartsWith(c.Key + "_", StringComparison.Ordinal))
                              .OrderByDescending(c => c.Key.Length).FirstOrDefault();
        item.Category = cat;
        item.TPCode = ((uint)(cat?.BlockID ?? DefaultBlockID) << 16) | (uint)item.ID;
        TPCode2TraceItems[item.TPCode] = item;
      }
    }

    public abstract int DefaultBlockID { get; }
    public abstract void GetCategories();
    public List<TPCat> Categories { get; } = new List<TPCat>();
    public Dictionary<uint, TraceItem> TPCode2TraceItems { get; } = new Dictionary<uint, TraceItem>();
  }

  /// <summary>Writes trace points of a TPBase to the System.Diagnostics trace listeners.</summary>
  public class Tracer : ITracer
  {
    readonly TPBase points;
    public Tracer(TPBase points) { this.points = points; }

    public void Trace(TraceItem item, params object[] args)
    {
      if (!item.Enabled) return;
      string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}: {3}",
        DateTime.Now, item.Severity, item.TPCode, item.Text(args));
      System.Diagnostics.Trace.WriteLine(line, item.Category?.Name ?? points.GetType().Name);
    }
  }
}
