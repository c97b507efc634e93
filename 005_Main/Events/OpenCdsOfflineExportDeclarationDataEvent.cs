/*
 * Payload giving the movement reference number of offline export data to open.
 */
namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class OpenCdsOfflineExportDeclarationDataEventPayload
    {
        public string MovementReferenceNumber
        {
            get; set;
        }
    }
}
