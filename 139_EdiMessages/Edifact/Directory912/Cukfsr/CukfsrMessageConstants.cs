/*
 * Holds the BGM, LOC and COM tags and the qualifier codes for directory 912 CUKFSR messages.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cukfsr
{
    [Serializable]
    public static class CukfsrMessageConstants
    {
        public const string Bgm = "BGM";

        public const string BgmC5061153House = "HWB";

        public const string BgmC5061153SplitBasic = "ACD";

        public const string Loc = "LOC";

        /// <summary>
        /// These LOC codes "11", "145", "3", "129" and "ZZZ" equal the LOC qualifiers of the same
        /// meaning in CuscarConstants.
        /// </summary>
        public const string LocPlaceOrDischarge = "11";

        public const string LocAirportCityCode = "145";

        public const string LocIata = "3";

        public const string LocCustomsWarehouse = "129";

        public const string LocMutuallyDefined = "ZZZ";

        public const string Com = "COM";

        public const string ComC0763155 = "EI";
    }
}
