/*
 * Gathers the fixed string values that the populators and the populator factory write into EDIFACT
 * segments or use as lookup keys. All members are internal const fields, so they are visible only
 * inside this assembly and their values are compiled into each place that reads them.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators
{
    /// <summary>
    /// Contains contants that are used by the edi message populator component
    /// </summary>
    public class EdiMessagePopulatorConstants
    {
        #region Container Constants

        /// <summary>
        /// MessagePopulatorFactory passes this name both when it lazily builds its own container
        /// and when it loads configuration into a child container, so both paths resolve populators
        /// from the same named configuration.
        /// </summary>
        internal const string MessagePopulatorContainer = "MessagePopulatorContainer";
        internal const string EdiMessageProperty = "ediMessage";

        #endregion

        #region Field Constants

        internal const string GidGoodsItemNumberZero = "0";
        internal const string GisStatus2Yes = "S2Y";
        internal const string GisStatus2No = "S2N";
        internal const string MeaKilograms = "KGM";
        internal const string QtyNumberOfPiecesZero = "0";
        internal const string SplitConsignmentShipmentDescriptionCode = "P";

        /// <summary>
        /// The port-of-discharge group and the place-of-destination group hold identical values but
        /// are separate fields, so changing one group leaves the other untouched.
        /// </summary>
        internal const string LocPlacePortOfDischargeQualifier = "11";
        internal const string LocPlacePortOfDischargeCodeListQualifier = "145";
        internal const string LocPlacePortOfDischargeIataCodeListRespAgency = "3";
        internal const string LocPlacePortOfDischargeCustomsWarehouseQualifier = "129";
        internal const string LocPlacePortOfDischargeMutualCodeListRespAgency = "ZZZ";

        internal const string LocPlaceOfDestinationQualifier = "85";
        internal const string LocPlaceOfDestinationCodeListQualifier = "145";
        internal const string LocPlaceOfDestinationIataCodeListRespAgency = "3";
        internal const string LocPlaceOfDestinationCustomsWarehouseQualifier = "129";
        internal const string LocPlaceOfDestinationMutualCodeListRespAgency = "ZZZ";

        internal const string LocCountryOfDestinationQualifier = "28";

        internal const string LocPlaceOfShipmentQualifier = "5";
        internal const string LocPlaceOfShipmentCodeListQualifier = "139";

        internal const string TdtRoadModeOfTransport = "30";
        internal const string TdtAirModeOfTransport = "40";

        internal const string RoadIndicator = "ROAD";
        internal const string FsnResponseRequiredIndicator = "FSN";

        internal const string CcsukGateway = "Ccsuk";

        #endregion

    }
}
