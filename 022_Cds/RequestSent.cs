/*
 * Records which gateway a request went to and its local reference number.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class RequestSent
    {
        public string Gateway { get; set; }

        public string LocalReferenceNumber { get; set; }
    }
}
