/*
 * Supplies a fixed assembly-qualified business object type name, which the factory returns
 * whenever the container resolves this provider under the requested domain object name.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping
{
  public class GbDeclarationIdentifierTypeNameProvider : IBusinessObjectTypeNameProvider
  {
    public string BusinessObjectTypeName
    {
      // The same string comes back on every call; the factory passes it on unchanged.
      get { return "CYRETIX.Sequoia.BusinessObjectModel.Declaration, CYRETIX.Sequoia.BusinessObjectModel, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"; }
    }
  }
}
