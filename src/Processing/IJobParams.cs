/*
 * Contract for reading and writing named system variables and property-based job variables.
 */
namespace LORBEFEN.Processing {
  using System.Reflection;

  public interface IJobParams {
    void SetSysVar(string name, object val);
    object GetSysVar(string name);
    object GetPropVar(PropertyInfo pi, object val);
    object GetPropVar(PropertyInfo pi);
  }
}
