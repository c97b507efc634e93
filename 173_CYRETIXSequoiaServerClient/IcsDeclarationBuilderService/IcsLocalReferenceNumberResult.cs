/*
 * Carries the local reference number returned by the builder service.
 */
namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationBuilderService
{
  public class IcsLocalReferenceNumberResult
  {
    public string LocalReferenceNumber { get; set; }
  }
}
