/*
 * Supplies a fixed assembly-qualified type name, the form Type.GetType accepts, for the DepHeader
 * business object.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping
{
  public class DepHeaderTypeNameProvider : IBusinessObjectTypeNameProvider
  {
    public string BusinessObjectTypeName
    {
      get { return "CYRETIX.Sequoia.BusinessObjectModel.DepHeader, CYRETIX.Sequoia.BusinessObjectModel, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"; }
    }
  }
}
