/*
 * Holds qualifier codes, segment tags and three-letter message codes for the UKCINV message in
 * EDIFACT directory 00A. All of them are internal string constants, so only this assembly can use
 * them.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    [Serializable]
    internal static class UkcinvConstants
    {
        /// <summary>
        /// Qualifier constants carry their value in their name: Bgm105 is "105" and Loc156 is
        /// "156". A new qualifier should follow the same segment-plus-code pattern.
        /// </summary>
        internal const string Bgm105 = "105";
        internal const string Bgm109 = "109";
        internal const string Loc14 = "14";
        internal const string Loc156 = "156";
        internal const string Loc109 = "109";
        internal const string Dtm189 = "189";
        internal const string Dtm102 = "102";
        internal const string Dtm178 = "178";
        internal const string Dtm203 = "203";
        internal const string Tdt13 = "13";
        internal const string Cnt11 = "11";
        internal const string Rensavia = "RENSAVIA";
        internal const string Bgm = "BGM";
        internal const string Gei = "GEI";
        internal const string Rff = "RFF";
        internal const string Loc = "LOC";
        internal const string Uns = "UNS";
        /// <summary>
        /// UnsS and UnsD are single-letter values, separate from the three-letter Uns tag just
        /// above them.
        /// </summary>
        internal const string UnsS = "S";
        internal const string UnsD = "D";
        internal const string Ucn = "UCN";
        /// <summary>
        /// Abo, FF and Acd have the same values as the RFF qualifiers RffDeclarationUcrSegmentId,
        /// RffMovementReferenceSegmentId and RffEntryTypeSegmentId in Directory04AConstants.
        /// </summary>
        internal const string Abo = "ABO";
        internal const string FF = "FF";
        internal const string Acd = "ACD";
        internal const string Opn = "OPN";
        internal const string Ics = "ICS";
        internal const string Roe = "ROE";
        internal const string Soe = "SOE";
        internal const string Typ = "TYP";
        internal const string Opt = "OPT";
        internal const string Trk = "TRK";
        internal const string Dtm = "DTM";
        internal const string Tdt = "TDT";
        internal const string Crc = "CRC";
        internal const string Cnt = "CNT";
        internal const string Mea = "MEA";
        /// <summary>
        /// Cst, a segment tag, and CstMessageCode, a message code, share the value "CST" but are
        /// kept under separate names.
        /// </summary>
        internal const string Cst = "CST";
        internal const string Aut = "AUT";
        /// <summary>
        /// Message codes are listed apart from the segment tags above, even where the letters
        /// coincide.
        /// </summary>
        internal const string EacMessageCode = "EAC";
        internal const string CstMessageCode = "CST";
        internal const string DecMessageCode = "DEC";
        internal const string EalMessageCode = "EAL";
        internal const string EdlMessageCode = "EDL";
        internal const string EmrMessageCode = "EMR";
        internal const string ErsMessageCode = "ERS";
    }
}
