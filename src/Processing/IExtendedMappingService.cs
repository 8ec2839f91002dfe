/*
 * Contract for browsing mapping choices. It exposes the type names, the filter groups for each
 * type, the targets for a type and filter group, and the fields for a type and target, with
 * captions for display.
 */
namespace LORBEFEN.Processing {
  public interface IExtendedMappingService {
    string TypeCaption {
      get;
    }

    string[] TypeNames {
      get;
    }

    string TargetType {
      get;
      set;
    }

    string CurrentFilterGroup {
      get;
      set;
    }

    void InitializeExtendedMapping();

    string GetFilterGroupCaption(string typeName);

    string[] GetFilterGroupValues(string typeName);

    string GetTargetCaption(string typeName);

    string[] GetTargets(string typeName, string filterGroup);

    string GetFilterGroupFromTarget(string target);

    string[] GetFields(string typeName, string target);
  }
}
