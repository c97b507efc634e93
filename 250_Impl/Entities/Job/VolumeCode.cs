/*
 * Pairs a code and a description with a decimal ConversionFactor that is stored as given; no
 * conversion is applied in this class.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class VolumeCode : IVolumeCode
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public decimal ConversionFactor { get; set; }
    }
}
