namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    /// <summary>
    /// Provides declaration details of a CUKG2G job
    /// </summary>
    [System.Serializable]
    public class CukG2GMessageDeclarationDetails
    {
        /// <summary>
        /// Provides RFF declaration identifier
        /// </summary>
        public CukG2GRffSegment RffDeclarationIdentifier { get; set; }

        /// <summary>
        /// Provides LOC EPU details
        /// </summary>
        public CukG2GLocSegment LocEpuDetails { get; set; }

        /// <summary>
        /// Provides RFF entry number
        /// </summary>
        public CukG2GRffSegment RffEntryNumber { get; set; }

        /// <summary>
        /// Provides DTM date of entry
        /// </summary>
        public CukG2GDtmSegment DtmDateOfEntry { get; set; }

        /// <summary>
        /// Provides GEI status of entry
        /// </summary>
        public CukG2GGeiSegment GeiStatusOfEntry { get; set; }

        /// <summary>
        /// Provides LOC location where status of entry was achieved
        /// </summary>
        public CukG2GLocSegment LocLocationWhereSoeAchieved { get; set; }

        /// <summary>
        /// Provides RFF declaration level customs authorisation reference
        /// </summary>
        public CukG2GRffSegment RffDeclarationLevelCustomsAuthorisationReference { get; set; }
    }
}
