/*
 * Three mapping operations, implicitly valued zero to two in declared order.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
  public enum ApiMappingType
  {
    Create,
    Update,
    Delete
  }
}
