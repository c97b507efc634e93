/*
 * Supplies a fixed assembly-qualified type name for the ErtsInventory business object in the
 * BusinessObjectModel assembly, version 1.0.0.0.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping
{
  public class QuanebexInventoryTypeNameProvider : IBusinessObjectTypeNameProvider
  {
    public string BusinessObjectTypeName
    {
      get { return "CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory, CYRETIX.Sequoia.BusinessObjectModel, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"; }
    }
  }
}
