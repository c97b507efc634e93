namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    using System.Collections.Generic;

    /// <summary>
    /// Provides job details of a CUKG2G message
    /// </summary>
    [System.Serializable]
    public class CukG2GMessageJobDetails
    {
        /// <summary>
        /// Provides GID goods item detail
        /// </summary>
        public CukG2GGidSegment GidGoodsItemDetail { get; set; }

        /// <summary>
        /// Provides RFF house details
        /// </summary>
        public CukG2GRffSegment RffHouseDetails { get; set; }

        /// <summary>
        /// Provides RFF job level customs authorisation reference
        /// </summary>
        public CukG2GRffSegment RffJobLevelCustomsAuthorisationReference { get; set; }

        /// <summary>
        /// Provides declaration details
        /// </summary>
        public List<CukG2GMessageDeclarationDetails> DeclarationDetails { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GMessageJobDetails"/> class.
        /// </summary>
        public CukG2GMessageJobDetails()
        {
            this.DeclarationDetails = new List<CukG2GMessageDeclarationDetails>();
        }
    }
}
