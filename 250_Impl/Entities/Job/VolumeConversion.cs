/*
 * Holds only an integer Amount alongside the shared Id and Parent, with no conversion logic.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class VolumeConversion : IVolumeConversion
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public int Amount { get; set; }
    }
}
