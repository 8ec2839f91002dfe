// Replaces the licence check of the maker's library qx.license (not served by any registry),
// written from its callers. No licence is installed on these machines and none can be: the check
// stays in force and always refuses (CheckModule answers NotLicensed, HasLicense false,
// SettingsActive false). There is no key, setting, date or class that passes it.
using System;

namespace qx.license
{
  public enum ModuleType
  {
    AGILE_POINT, AssetManager, DB2, Datasource, Datasource_SyllabusPlus, Dsplanon, Enterprise,
    EnterpriseDatasources, ICM, IKM0, Infra, MySQLDatasource, OracleDirectDatasource, Plugins, SAPIM1,
    SQLServer, ServiceCenterDatasource, ServiceDesk, SyllabusPlus, Table, TextFile, UCMDB,
    VirtualSourceAcquisition, XmlDatasources, cAppProcessing, consolidation,
    // import task class names, parsed into a ModuleType by Imports.ImportSource
    Email, Excel, ActiveDirectory, LDAP, BarcodeManager, Union
  }

  public enum LicenseType
  {
    Client, Commercial, Consolidation, Datasaving, Designtime, Development, Ds, EmailReader, Execute,
    Export, FULL, Full, Import, ImportExport, Online, Professional, Runtime, Server, ServerPermanent,
    Session, Standard, Truntime, Use, UserGroupModule, ViewOnly, cUseLicensedDataProcessing, serviceManager
  }

  public enum ModuleState { NotLicensed }

  /// <summary>Names the module and licence type a class needs.</summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
  public class ModuleRequireLicenseAttribute : Attribute
  {
    public ModuleRequireLicenseAttribute(ModuleType module) : this(module, LicenseType.Full) { }
    public ModuleRequireLicenseAttribute(ModuleType module, LicenseType licenseType) { Module = module; LicenseType = licenseType; }

    public ModuleType Module { get; }
    public LicenseType LicenseType { get; }

    /// <summary>Whether the modules required by the class of obj (a Type or an instance) are licensed for licenseType.</summary>
    public static bool HasLicense(object obj, LicenseType licenseType)
    {
      Type type = obj as Type ?? obj?.GetType();
      if (type == null) return false;
      var atts = (ModuleRequireLicenseAttribute[])type.GetCustomAttributes(typeof(ModuleRequireLicenseAttribute), true);
      if (atts.Length == 0) return false;
      foreach (var att in atts)
        if (!HasLicense(att.Module, licenseType)) return false;
      return true;
    }

    public static bool HasLicense(ModuleType module, LicenseType licenseType)
      => SYVIVOLicense.Instance.CheckModule(module, licenseType) != ModuleState.NotLicensed;
  }

  public class NotLicensedException : Exception
  {
    public NotLicensedException(string name, LicenseType licenseType)
      : base(name + " is not licensed (" + licenseType + ").") { }
  }

  /// <summary>The rights of one module, by licence type.</summary>
  public class ModuleLicense
  {
    public ModuleState this[LicenseType licenseType] => ModuleState.NotLicensed;
  }

  /// <summary>The installed licence. None is installed here, so every module is refused.</summary>
  public sealed class SYVIVOLicense
  {
    public static SYVIVOLicense Instance { get; } = new SYVIVOLicense();
    SYVIVOLicense() { }

    /// <summary>Always false: there are no licence settings.</summary>
    public bool SettingsActive => false;

    public ModuleState CheckModule(ModuleType module, LicenseType licenseType) => GetModule(module)[licenseType];

    public ModuleLicense GetModule(ModuleType module) => new ModuleLicense();
  }
}
