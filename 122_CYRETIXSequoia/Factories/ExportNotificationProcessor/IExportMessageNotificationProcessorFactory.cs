/*
 * Factory contract that returns the notification processor matching a given response type string.
 */
namespace CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor
{
    public interface IExportMessageNotificationProcessorFactory
    {
        IExportMessageNotificationProcessor GetProcessor(string responseType);
    }
}
