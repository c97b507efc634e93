// Written for the build: the FWB OCI line that 186's FwbOciPopulator fills; the FHL message's OCI line
// (Fhl.OtherControlInformationSegment) holds and builds it, so the FWB name only stands for that class.
using System;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class OtherCustomsSecurityAndRegulatoryControlInformationSegment : Fhl.OtherControlInformationSegment
    {
    }
}
