/*
 * Turns up to four optional quantity strings into a run of EDIFACT MEA segments. BuildSegment
 * validates the properties. Then, for each non-empty value, it calls BuildMeaSegment with a fixed
 * qualifier and unit code and appends the result, so one object can emit zero to four segments.
 */
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// MEA segment - Measurements
    /// </summary>
    [System.Serializable]
    public class CusdecMeaMeasurementSegment
        : AbstractSegmentBase
    {
        /// <summary>
        /// Each value is kept as a raw string. The property regex allows up to eleven integer
        /// digits and up to three decimals, e.g. 12345.678.
        /// </summary>
        private string m_GrossMass = null;
        private string m_NetMass = null;
        private string m_SupplementaryUnits = null;
        private string m_ThirdQuantity = null;

        /// <summary>
        /// Qualifier: AAH
        /// </summary>
        [ValidRegex(@"^[0-9]{1,11}(\.[0-9][0-9]?[0-9]?)?$", true)]
        public string GrossMass
        {
            get { return m_GrossMass; }
            set { m_GrossMass = value; }
        }
        /// <summary>
        /// Qualifier: AAS
        /// </summary>
        [ValidRegex(@"^[0-9]{1,11}(\.[0-9][0-9]?[0-9]?)?$", true)]
        public string SupplementaryUnits
        {
            get { return m_SupplementaryUnits; }
            set { m_SupplementaryUnits = value; }
        }
        /// <summary>
        /// Qualifier: AAR
        /// </summary>
        [ValidRegex(@"^[0-9]{1,11}(\.[0-9][0-9]?[0-9]?)?$", true)]
        public string NetMass
        {
            get { return m_NetMass; }
            set { m_NetMass = value; }
        }
        /// <summary>
        /// Qualifier: AAT
        /// </summary>
        [ValidRegex(@"^[0-9]{1,11}(\.[0-9][0-9]?[0-9]?)?$", true)]
        public string ThirdQuantity
        {
            get { return m_ThirdQuantity; }
            set { m_ThirdQuantity = value; }
        }

        internal CusdecMeaMeasurementSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds one MEA segment: the tag, then the purpose qualifier, then an empty element made
        /// by the doubled IS3, then the unit code and value joined by IS1, closed by IS4. For
        /// example, AAH, KGM and 12.5 give MEA IS3 AAH IS3 IS3 KGM IS1 12.5 IS4.
        /// </summary>
        private string BuildMeaSegment(string mesaurementPurposeIdentifier, string mesaurementUnitCode, string measure)
        {
            return "MEA" + CharacterSet.IS3
                + mesaurementPurposeIdentifier + CharacterSet.IS3
                + CharacterSet.IS3 + mesaurementUnitCode + CharacterSet.IS1
                + measure
                + CharacterSet.IS4;
        }

        public override string BuildSegment()
        {
            // Validation runs before any text is produced, so the attribute checks apply to every
            // value that gets written.
            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            StringBuilder segments = new StringBuilder();

            // Segments come out in the fixed order AAH, AAR, AAS, AAT, not in property order. The
            // two masses use KGM and the other two use ZZZ.
            if (!string.IsNullOrEmpty(m_GrossMass))
            {
                segments.Append(BuildMeaSegment("AAH", "KGM", m_GrossMass));
            }

            if (!string.IsNullOrEmpty(m_NetMass))
            {
                segments.Append(BuildMeaSegment("AAR", "KGM", m_NetMass));
            }

            if (!string.IsNullOrEmpty(m_SupplementaryUnits))
            {
                segments.Append(BuildMeaSegment("AAS", "ZZZ", m_SupplementaryUnits));
            }

            if (!string.IsNullOrEmpty(m_ThirdQuantity))
            {
                segments.Append(BuildMeaSegment("AAT", "ZZZ", m_ThirdQuantity));
            }

            // When all four values are null or empty, the result is an empty string.
            return segments.ToString();
        }
   }
}
