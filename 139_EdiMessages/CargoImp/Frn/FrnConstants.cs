/*
 * Tags for the FRN message and its AGT and SPT segments.
 */
namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Frn
{
    internal static class FrnConstants
    {
        internal const string MessageFrn = "FRN";

        internal const string MessageSegmentAgt = "AGT";

        internal const string MessageSegmentSpt = "SPT";
        
    }
}
