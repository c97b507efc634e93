using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// Esd Item Segment.
    /// The root ESD segment.
    /// </summary>
    [Serializable]
    public class CusdecEsdItemSegment : CusdecCstItemBaseSegment
    {
        private readonly CusdecLocCountrySegment m_LocOriginCountry;
        private readonly CusdecLocCountrySegment m_LocDestinationCountry;
        private readonly CusdecLocCountrySegment m_LocDispatchCountry;
        private readonly CusdecMeaMeasurementSegment m_MeaMeasurementSegment;
        private readonly CusdecNadSegment m_NadConsignorSegment;
        private readonly CusdecNadSegment m_NadConsigneeSegment;
        private readonly CusdecNadSegment m_NadSupervisingOfficeSegment;
        private readonly CusdecMoaValueSegment m_MoaStatisticalValueSegment;
        private readonly Collection<CusdecGeiProcessingInstructionSegment> m_GeiProcessingInstructionSegments;
        private readonly Collection<CusdecTaxTaxlineSegment> m_TaxTaxlineSegments;

        /// <summary>
        /// Gets the LOC origin country.
        /// </summary>
        public CusdecLocCountrySegment LocOriginCountry
        {
            get { return m_LocOriginCountry; }
        }

        /// <summary>
        /// Gets the LOC destination country.
        /// </summary>
        public CusdecLocCountrySegment LocDestinationCountry
        {
            get { return m_LocDestinationCountry; }
        }

        /// <summary>
        /// Gets the LOC dispatch country.
        /// </summary>
        public CusdecLocCountrySegment LocDispatchCountry
        {
            get { return m_LocDispatchCountry; }
        }

        /// <summary>
        /// Gets the MEA Measurement.
        /// </summary>
        public CusdecMeaMeasurementSegment MeaMeasurements
        {
            get { return m_MeaMeasurementSegment; }
        }

        /// <summary>
        /// Gets the NAD Consignor.
        /// </summary>
        public CusdecNadSegment NadConsignor
        {
            get { return m_NadConsignorSegment; }
        }

        /// <summary>
        /// Gets the NAD Consignee.
        /// </summary>
        public CusdecNadSegment NadConsignee
        {
            get { return m_NadConsigneeSegment; }
        }

        /// <summary>
        /// Gets the NAD Supervising Office.
        /// </summary>
        public CusdecNadSegment NadSupervisingOffice
        {
            get { return m_NadSupervisingOfficeSegment; }
        }

        /// <summary>
        /// Gets the MoaStatisticalValue.
        /// </summary>
        public CusdecMoaValueSegment MoaStatisticalValue
        {
            get { return m_MoaStatisticalValueSegment; }
        }

        /// <summary>
        /// Gets the GeiProcessingInstructions.
        /// </summary>
        public override ReadOnlyCollection<CusdecGeiProcessingInstructionSegment> GeiProcessingInstructions
        {
            get { return new ReadOnlyCollection<CusdecGeiProcessingInstructionSegment>(m_GeiProcessingInstructionSegments); }
        }

        /// <summary>
        /// Gets the tax taxlines.
        /// </summary>
        public override ReadOnlyCollection<CusdecTaxTaxlineSegment> TaxTaxLines
        {
            get { return new ReadOnlyCollection<CusdecTaxTaxlineSegment>(m_TaxTaxlineSegments); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CusdecEsdItemSegment"/> class.
        /// </summary>
        /// <param name="characterSet">Character set of the EDI message.</param>
        public CusdecEsdItemSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_LocOriginCountry = new CusdecLocCountrySegment(CharacterSet, "27");
            m_LocDestinationCountry = new CusdecLocCountrySegment(CharacterSet, "36");
            m_LocDispatchCountry = new CusdecLocCountrySegment(CharacterSet, "35");
            m_MeaMeasurementSegment = new CusdecMeaMeasurementSegment(CharacterSet);
            m_NadConsignorSegment = new CusdecNadSegment(CharacterSet, "CZ");
            m_NadConsigneeSegment = new CusdecNadSegment(CharacterSet, "CN");
            m_NadSupervisingOfficeSegment = new CusdecNadSegment(CharacterSet, "CM");
            m_MoaStatisticalValueSegment = new CusdecMoaValueSegment(CharacterSet, "123");
            m_GeiProcessingInstructionSegments = new Collection<CusdecGeiProcessingInstructionSegment>();
            m_TaxTaxlineSegments = new Collection<CusdecTaxTaxlineSegment>();
        }

        /// <summary>
        /// Builds the edifact message segment.
        /// </summary>
        /// <returns>Returns a string containing the edifact message segment.</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            var segment = new StringBuilder("CST");
            segment.Append(CharacterSet.IS3);
            segment.Append(string.Empty); // Mandatory but unused
            segment.Append(CharacterSet.IS3);
            segment.Append(Cpc);
            segment.Append(CharacterSet.IS3);
            segment.Append(CommodityCode);
            segment.Append(CharacterSet.IS3);
            segment.Append(EcSupplement1);
            segment.Append(CharacterSet.IS3);
            segment.Append(EcSupplement2);
            segment.Append(CharacterSet.IS3);
            segment.Append(Preference);
            Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS3);
            segment.Append(CharacterSet.IS4);
            return segment.ToString();
        }

        /// <summary>
        /// Adds a processing instruction to the item.
        /// </summary>
        /// <param name="instruction">The processing instruction.</param>
        /// <returns>Returns the added GEI segment.</returns>
        public override CusdecGeiProcessingInstructionSegment AddGeiProcessingInstruction(string instruction)
        {
            if (m_GeiProcessingInstructionSegments.Count >= 3)
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "GEI"));
            }

            var cusdecGeiProcessingInstructionSegment = new CusdecGeiProcessingInstructionSegment(CharacterSet) {Instruction = instruction};
            m_GeiProcessingInstructionSegments.Add(cusdecGeiProcessingInstructionSegment);
            return cusdecGeiProcessingInstructionSegment;
        }

        /// <summary>
        /// Adds a taxline to the tax.
        /// </summary>
        public override CusdecTaxTaxlineSegment AddTaxTaxLine()
        {
            if (m_TaxTaxlineSegments.Count >= 10)
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "TAX"));
            }

            var cusdecTaxTaxlineSegment = new CusdecTaxTaxlineSegment(CharacterSet);
            m_TaxTaxlineSegments.Add(cusdecTaxTaxlineSegment);
            return cusdecTaxTaxlineSegment;
        }
    }
}
