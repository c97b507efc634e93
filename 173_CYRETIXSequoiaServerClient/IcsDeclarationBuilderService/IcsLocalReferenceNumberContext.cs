/*
 * Empty request type; GetNextIcsLocalReferenceNumber accepts it but reads nothing.
 */
namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationBuilderService
{
  public class IcsLocalReferenceNumberContext
  {
  }
}
