/*
 * Declares a lookup that turns an entity type string into a business object type name.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping
{
  public interface IBusinessObjectTypeNameFactory
  {
    string GetBusinessObjectTypeName(string entityTypeToMap);
  }
}
