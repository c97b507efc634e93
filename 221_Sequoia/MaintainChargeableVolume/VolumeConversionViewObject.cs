/*
 * Read-only wrapper exposing a volume conversion's integer Amount; ToString returns the number as
 * text, so an Amount of 6000 displays as "6000".
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume
{
    public class VolumeConversionViewObject
    {
        readonly IVolumeConversion m_VolumeConversion;

        public IVolumeConversion WrappedEntity { get { return m_VolumeConversion; } }

        public int Amount
        {
            get { return m_VolumeConversion.Amount; }
        }

        public VolumeConversionViewObject(IVolumeConversion volumeConversion)
        {
            m_VolumeConversion = volumeConversion;
        }

        public override string ToString()
        {
            return Amount.ToString();
        }
    }
}
