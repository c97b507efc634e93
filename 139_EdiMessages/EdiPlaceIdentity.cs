namespace CYRETIX.Sequoia.EdiMessages
{
    using System;
    using CYRETIX.Sequoia.EdiMessages.Edifact;

/// <summary>
    /// Typically used to identify APPCODEs, Ports etc, on many EDI messages
    /// </summary>
    [Serializable]
    public class EdiPlaceIdentity : IEdiPlaceIdentity
    {
        /// <summary>
        /// Creates a new instance of the EdiPlaceIdentity class
        /// </summary>
        public EdiPlaceIdentity()
        {            
        }

        /// <summary>
        /// Gets or sets a value that qualifies what the value in Location represents 
        /// </summary>
        public string LocationQualifier
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an identification of a geographical location
        /// </summary>
        public string Location
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Code List referenced by the value in the element 3225 Location name code
        /// </summary>
        public string LocationCodeListQualifier
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the organisation responsible for the code maintenance
        /// </summary>
        public string LocationCodeListAgency
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value  identifies the sub division of a specific location
        /// </summary>
        public string SubLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Code List for the Sub location
        /// </summary>
        public string SubLocationCodeListQualifier
        {
            get;
            set;
        }
    }
}
