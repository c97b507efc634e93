/*
 * Declares a read-only assembly-qualified business object type name for implementers to return.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping
{
  public interface IBusinessObjectTypeNameProvider
  {
    string BusinessObjectTypeName { get; }
  }
}
