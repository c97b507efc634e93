/*
 * Records a gateway, a local reference number and the reason a request was not sent.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class RequestNotSent
    {
        public string Gateway { get; set; }

        public string Reason { get; set; }

        public string LocalReferenceNumber { get; set; }
    }
}
