namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Provides CUKG2G Message
    /// </summary>
    [System.Serializable]
    public class CukG2GMessage : Base04AMessage
    {
        /// <summary>
        /// Provides BGM beginning of segment
        /// </summary>
        public CukG2GBgmSegment BgmBeginningOfMessage { get; set; }

        /// <summary>
        /// Provides RFF Mucr Details
        /// </summary>
        public CukG2GRffSegment RffMucrDetails { get; set; }

        /// <summary>
        /// Provides RFF AWB details
        /// </summary>
        public CukG2GRffSegment RffAwbDetails { get; set; }

        /// <summary>
        /// Provides NAD segment for party function code qualifier
        /// </summary>
        public CukG2GNadSegment NadPartyFunctionCodeQualifier { get; set; }

        /// <summary>
        /// Provides GEI segment
        /// </summary>
        public CukG2GGeiSegment GeiProcessingInformation { get; set; }

        /// <summary>
        /// Provides job details
        /// </summary>
        public List<CukG2GMessageJobDetails> JobsDetails { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GMessage"/> class.
        /// </summary>
        /// <param name="characterSet">Provides character set</param>
        public CukG2GMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
            this.JobsDetails = new List<CukG2GMessageJobDetails>();
        }

        /// <summary>
        /// Initialise Message for CUKG2G
        /// </summary>
        protected override void InitialiseMessageProperties()
		{
            base.InitialiseMessageProperties();

            ControllingAgency = "BT";
            MessageReleaseVersion = "A";
            MessageType = "CUKG2G";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
		}

        /// <summary>
        /// Builds the message content.
        /// </summary>
        /// <returns>
        /// Provides message as a string
        /// </returns>
        protected override string BuildMessageContent()
		{
			StringBuilder builder = new StringBuilder();
            this.BuildHeader(builder);
            this.BuildJobs(builder);
            return builder.ToString();            
		}

        /// <summary>
        /// Builds the jobs.
        /// </summary>
        /// <param name="messageBuilder">The message builder.</param>
        private void BuildJobs(StringBuilder messageBuilder)
        {
            int i = 0;
            foreach (var jobDetails in this.JobsDetails)
            {
                if (jobDetails.GidGoodsItemDetail == null)
                {
                    jobDetails.GidGoodsItemDetail = new CukG2GGidSegment(this.CharacterSet);
                }
                jobDetails.GidGoodsItemDetail.SegmentCount = ++i;
                messageBuilder.Append(jobDetails.GidGoodsItemDetail.BuildSegment());

                if (!IsSegmentEmpty(jobDetails.RffHouseDetails))
                {
                    messageBuilder.Append(jobDetails.RffHouseDetails.BuildSegment());
                }

                if (!IsSegmentEmpty(jobDetails.RffJobLevelCustomsAuthorisationReference))
                {
                    messageBuilder.Append(jobDetails.RffJobLevelCustomsAuthorisationReference.BuildSegment());
                }

                BuildDeclarations(messageBuilder, jobDetails);
            }
            
        }

        /// <summary>
        /// Builds the declarations.
        /// </summary>
        /// <param name="messageBuilder">The message builder.</param>
        /// <param name="jobDetails">The job details.</param>
        private void BuildDeclarations(StringBuilder messageBuilder, CukG2GMessageJobDetails jobDetails)
        {
            foreach (var declarationDetails in jobDetails.DeclarationDetails)
            {
                messageBuilder.Append(declarationDetails.RffDeclarationIdentifier.BuildSegment());

                if (!IsSegmentEmpty(declarationDetails.LocEpuDetails))
                {
                    messageBuilder.Append(declarationDetails.LocEpuDetails.BuildSegment());
                }

                if (!IsSegmentEmpty(declarationDetails.RffEntryNumber))
                {
                    messageBuilder.Append(declarationDetails.RffEntryNumber.BuildSegment());
                }

                if (!IsSegmentEmpty(declarationDetails.DtmDateOfEntry))
                {
                    messageBuilder.Append(declarationDetails.DtmDateOfEntry.BuildSegment());
                }

                if (!IsSegmentEmpty(declarationDetails.GeiStatusOfEntry))
                {
                    messageBuilder.Append(declarationDetails.GeiStatusOfEntry.BuildSegment());
                }

                if (!IsSegmentEmpty(declarationDetails.LocLocationWhereSoeAchieved))
                {
                    messageBuilder.Append(declarationDetails.LocLocationWhereSoeAchieved.BuildSegment());
                }

                if (!IsSegmentEmpty(declarationDetails.RffDeclarationLevelCustomsAuthorisationReference))
                {
                    messageBuilder.Append(declarationDetails.RffDeclarationLevelCustomsAuthorisationReference.BuildSegment());
                }
            }
        }

        /// <summary>
        /// Builds the header.
        /// </summary>
        /// <param name="messageBuilder">The message builder.</param>
        private void BuildHeader(StringBuilder messageBuilder)
        {
            messageBuilder.Append(this.BgmBeginningOfMessage.BuildSegment());
            messageBuilder.Append(this.RffMucrDetails.BuildSegment());
            messageBuilder.Append(this.RffAwbDetails.BuildSegment());
            messageBuilder.Append(this.NadPartyFunctionCodeQualifier.BuildSegment());
            messageBuilder.Append(this.GeiProcessingInformation.BuildSegment());
        }

        /// <summary>
        /// Determines whether [is segment empty].
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <returns>
        ///   <c>true</c> if [is segment empty] [the specified segment]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsSegmentEmpty(CukG2GRffSegment segment)
        {
            return segment == null || string.IsNullOrEmpty(segment.Code) || string.IsNullOrEmpty(segment.MandatoryText);
        }

        /// <summary>
        /// Determines whether [is segment empty] [the specified segment].
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <returns>
        ///   <c>true</c> if [is segment empty] [the specified segment]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsSegmentEmpty(CukG2GGeiSegment segment)
        {
            return segment == null || string.IsNullOrEmpty(segment.Code) || string.IsNullOrEmpty(segment.MandatoryText);
        }

        /// <summary>
        /// Determines whether [is segment empty] [the specified segment].
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <returns>
        ///   <c>true</c> if [is segment empty] [the specified segment]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsSegmentEmpty(CukG2GDtmSegment segment)
        {
            return segment == null || !segment.DateOfEntry.HasValue;
        }

        /// <summary>
        /// Determines whether [is segment empty] [the specified segment].
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <returns>
        ///   <c>true</c> if [is segment empty] [the specified segment]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsSegmentEmpty(CukG2GLocSegment segment)
        {
            return segment == null || string.IsNullOrEmpty(segment.MandatoryCodeForMandatoryGroup1) || string.IsNullOrEmpty(segment.MandatoryTextForMandatoryGroup1);
        }
    }
}
