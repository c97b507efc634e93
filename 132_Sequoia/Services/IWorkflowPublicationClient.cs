namespace CYRETIX.Sequoia.OrchestrationEngine.Common.Services
{
  /// <summary>
  /// Provides an interface to decouple the publication client interaction.
  /// </summary>
  public interface IWorkflowPublicationClient
  {
    /// <summary>
    /// Wraps the endpoint methods in a simple call accepting parameters
    /// </summary>
    /// <param name="recipient">Unique endpoint address</param>
    /// <param name="content">BusinessObjectName, ie WaitForp.TRA</param>
    void PublishMessage(string recipient, string eventOperation, object content);
  }
}
