/*
 * Read-only wrapper exposing a volume code's Description; ToString returns that text, so bound
 * list controls display the description.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume
{
    public class VolumeCodeViewObject
    {
        readonly IVolumeCode m_VolumeCode;

        public IVolumeCode WrappedEntity { get { return m_VolumeCode; } }

        public string Description
        {
            get { return m_VolumeCode.Description; }
        }

        public VolumeCodeViewObject(IVolumeCode volumeCode)
        {
            m_VolumeCode = volumeCode;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
