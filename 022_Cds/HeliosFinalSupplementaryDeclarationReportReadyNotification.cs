/*
 * Holds a single local reference number as the whole content of this notification.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class HeliosFinalSupplementaryDeclarationReportReadyNotification
    {
        public string LocalReferenceNumber { get; set; }    
    }
}
