namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using System;
    using System.Linq;
    using System.Text;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using System.Globalization;
    using System.Collections.ObjectModel;

    [Serializable]
    public class CusdecCstItemBaseSegment : AbstractSegmentBase
    {
        private string m_Cpc;
        private string m_CommodityCode;
        private string m_EcSupplement1;
        private string m_EcSupplement2;
        private string m_Preference;
        private readonly Collection<CusdecRffContainerNumberSegment> m_RffContainerNumberSegments;
        private readonly Collection<CusdecPacPackagesSegment> m_PacPackages;
        private readonly Collection<CusdecFtxAiStatementSegment> m_FtxAiStatementSegments;
        private readonly Collection<CusdecDocPreviousDocumentSegment> m_DocPreviousDocumentSegments;
        private readonly Collection<CusdecDocDocumentSegment> m_DocItemDocumentSegments;
        private readonly Collection<CusdecGeiProcessingInstructionSegment> m_GeiProcessingInstructionSegments;
        private readonly Collection<CusdecTaxTaxlineSegment> m_TaxTaxlineSegments;

        /// <summary>
        /// A valid United Kingdom Commodity Procedure Code - Can only be modified to valid UK kdoe
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{7}$", true)]
        public string Cpc
        {
            get { return m_Cpc; }
            set { m_Cpc = value; }
        }

        /// <summary>
        /// 8, 10 digit numeric string representing the commodity code. Can only be modified to valid commodity codes
        /// </summary>
        [ValidRegex(@"^[0-9]{8}$|^[0-9]{10}$|^DEL$", true)]
        public string CommodityCode
        {
            get { return m_CommodityCode; }
            set { m_CommodityCode = value; }
        }

        public string EcSupplement1
        {
            get { return m_EcSupplement1; }
            set { m_EcSupplement1 = value; }
        }

        public string EcSupplement2
        {
            get { return m_EcSupplement2; }
            set { m_EcSupplement2 = value; }
        }

        /// <summary>
        /// 3-digit numeric preference code/tariff reduction
        /// </summary>
        [ValidRegex(@"^[0-9]{3}$", true)]
        public string Preference
        {
            get { return m_Preference; }
            set { m_Preference = value; }
        }

        /// <summary>
        /// 0-99 container number segments
        /// 
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<CusdecRffContainerNumberSegment> RffContainerNumbers
        {
            get { return new ReadOnlyCollection<CusdecRffContainerNumberSegment>(m_RffContainerNumberSegments); }
        }

        /// <summary>
        /// 0-99 package segments per item - packaging details
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<CusdecPacPackagesSegment> PacPackages
        {
            get { return new ReadOnlyCollection<CusdecPacPackagesSegment>(m_PacPackages); }
        }

        /// <summary>
        /// 0-99 FTX AI statement segments per item - Additional information
        /// e.g. 
        /// FTX+AI+++NEPAL 5 % SC@5 PERIOD WEF 01/07/2014'UC-2014-4-32'
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<CusdecFtxAiStatementSegment> FtxAiStatements
        {
            get { return new ReadOnlyCollection<CusdecFtxAiStatementSegment>(m_FtxAiStatementSegments); }
        }

        /// <summary>
        /// 0-9 ABL segments per item - previous document information
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<CusdecDocPreviousDocumentSegment> DocPreviousDocuments
        {
            get { return new ReadOnlyCollection<CusdecDocPreviousDocumentSegment>(m_DocPreviousDocumentSegments); }
        }

        /// <summary>
        /// 0-99 ABD segments per item - document information
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<CusdecDocDocumentSegment> DocItemDocuments
        {
            get { return new ReadOnlyCollection<CusdecDocDocumentSegment>(m_DocItemDocumentSegments); }
        }

        public virtual ReadOnlyCollection<CusdecTaxTaxlineSegment> TaxTaxLines 
        {
            get { return new ReadOnlyCollection<CusdecTaxTaxlineSegment>(m_TaxTaxlineSegments); }
        }

        public virtual ReadOnlyCollection<CusdecGeiProcessingInstructionSegment> GeiProcessingInstructions
        {
            get { return new ReadOnlyCollection<CusdecGeiProcessingInstructionSegment>(m_GeiProcessingInstructionSegments); }
        }

        public CusdecTodTransportChargeMethodOfPaymentSegment TodTransportChargeMethodOfPayment { get; private set; }

        public CusdecCstItemBaseSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_RffContainerNumberSegments = new Collection<CusdecRffContainerNumberSegment>();
            m_FtxAiStatementSegments = new Collection<CusdecFtxAiStatementSegment>();
            m_PacPackages = new Collection<CusdecPacPackagesSegment>();
            m_DocPreviousDocumentSegments = new Collection<CusdecDocPreviousDocumentSegment>();
            m_DocItemDocumentSegments = new Collection<CusdecDocDocumentSegment>();
            m_GeiProcessingInstructionSegments = new Collection<CusdecGeiProcessingInstructionSegment>();           
            m_TaxTaxlineSegments = new Collection<CusdecTaxTaxlineSegment>();
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            var segment = new StringBuilder("CST");

            segment.Append(CharacterSet.IS3);
            segment.Append(string.Empty);
            segment.Append(CharacterSet.IS3);
            segment.Append(m_Cpc);

            segment.Append(CharacterSet.IS3);
            segment.Append(m_CommodityCode);

            segment.Append(CharacterSet.IS3);
            segment.Append(m_EcSupplement1);

            segment.Append(CharacterSet.IS3);
            segment.Append(m_EcSupplement2);

            segment.Append(CharacterSet.IS3);
            segment.Append(m_Preference);

            Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS3);

            segment.Append(CharacterSet.IS4);
            return segment.ToString();
        }

        /// <summary>
        /// Creates a new RFF container number segment in the correct format at the end of the segments collection
        /// </summary>
        /// <exception cref="EdiMessageException">Thrown when there are too many (99) RFF container number segments</exception>
        public virtual CusdecRffContainerNumberSegment AddRffContainerNumber(string containerNumber)
        {
            if (m_RffContainerNumberSegments.Count >= 99)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "RFF"));
            }
            var segment = new CusdecRffContainerNumberSegment(CharacterSet) { ContainerNumber = containerNumber};
            m_RffContainerNumberSegments.Add(segment);
            return segment;
        }

        /// <summary>
        /// Creates a new DOC document segment in the correct format at the end of the segments collection
        /// </summary>
        /// <exception cref="EdiMessageException">Thrown when there are too many (99) DOC document segments</exception>
        public virtual CusdecDocDocumentSegment AddDocDocument()
        {
            if (m_DocItemDocumentSegments.Count >= 99)
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "DOC"));
            }
            
            var segment = new CusdecDocDocumentSegment(CharacterSet, "916");
            m_DocItemDocumentSegments.Add(segment);
            return segment;
        }

        /// <summary>
        /// Creates a new DOC previous document segment in the correct format at the end of the segments collection
        /// </summary>
        /// <exception cref="EdiMessageException">Thrown when there are too many (9) DOC segments</exception>
        public virtual CusdecDocPreviousDocumentSegment AddDocPreviousDocument()
        {
            if (m_DocPreviousDocumentSegments.Count >= 9)
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "DOC"));
            }

            var segment = new CusdecDocPreviousDocumentSegment(CharacterSet);
            m_DocPreviousDocumentSegments.Add(segment);
            return segment;
        }

        /// <summary>
        /// Creates a new FTX AI statement segment in the correct format at the end of the segments collection
        /// </summary>
        /// <exception cref="EdiMessageException">Thrown when there are too many (99) FTX AI statement segments</exception>
        public virtual CusdecFtxAiStatementSegment AddFtxAiStatement()
        {
            if (m_FtxAiStatementSegments.Count >= 99)
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "FTX"));
            }

            var segment = new CusdecFtxAiStatementSegment(CharacterSet);
            m_FtxAiStatementSegments.Add(segment);
            return segment;
        }

        /// <summary>
        /// Creates a new package segment in the correct format at the end of the segments collection
        /// </summary>
        /// <exception cref="EdiMessageException">Thrown when there are too many (99) package segments</exception>
        public virtual CusdecPacPackagesSegment AddPacPackage()
        {
            if (m_PacPackages.Count >= 99)
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "PAC"));
            }

            var segment = new CusdecPacPackagesSegment(CharacterSet);
            m_PacPackages.Add(segment);
            return segment;
        }

        /// <summary>
        /// Creates a new GEI processing instruction segment in the correct format at the end of the segments collection
        /// </summary>
        /// <exception cref="EdiMessageException">Thrown when there are too many (3) processing instruction segments</exception>
        public virtual CusdecGeiProcessingInstructionSegment AddGeiProcessingInstruction(string instruction)
        {
            if (m_GeiProcessingInstructionSegments.Count >= 3)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Resources.MaximumNumberOfSegmentsExceededForX, "GEI"));
            }
            var segment = new CusdecGeiProcessingInstructionSegment(CharacterSet) { Instruction = instruction };
            m_GeiProcessingInstructionSegments.Add(segment);
            return segment;
        }

        /// <summary>
        /// Creates a new TAX taxline segment in the correct format at the end of the segments collection
        /// </summary>
        /// <exception cref="EdiMessageException">Thrown when there are too many (10) processing TAX segments</exception>
        public virtual CusdecTaxTaxlineSegment AddTaxTaxLine()
        {
            if (m_TaxTaxlineSegments.Count >= 10)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Resources.MaximumNumberOfSegmentsExceededForX, "TAX"));
            }
            var segment = new CusdecTaxTaxlineSegment(CharacterSet);
            m_TaxTaxlineSegments.Add(segment);
            return segment;
        }

        /// <summary>
        /// Creates a new TOD method of payment in the correct format for transport costs. Only one method of 
        /// payment is allowed per transaction
        /// </summary>
        public virtual CusdecTodTransportChargeMethodOfPaymentSegment AddMethodOfPayment()
        {
            if (TodTransportChargeMethodOfPayment != null)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Resources.MaximumNumberOfSegmentsExceededForX, "TOD"));
            }
            TodTransportChargeMethodOfPayment = new CusdecTodTransportChargeMethodOfPaymentSegment(CharacterSet);
            return TodTransportChargeMethodOfPayment;
        }
    }
}
