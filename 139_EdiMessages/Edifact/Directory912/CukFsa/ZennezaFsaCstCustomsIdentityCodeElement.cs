using System;
using System.Globalization;
using System.Linq;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents the structure of the 3 components of a customs identity code in a CST segment
    /// </summary>
    [Serializable]
    public class CukFsaCstCustomsIdentityCodeElement : AbstractSegmentBase
    {
        private string m_CodeListQualifier;
        private string m_CodedCodeListResponsibleAgency;
        private string m_CodeIdentification;

        /// <summary>
        /// Gets the bilaterally defines code list identification. Defines part E of the 
        /// Community Customs Data Set. Identification of the code list qualifier which
        /// designates the actual code list from which the code value is drawn. This can
        /// include EU-member state extensions.
        /// </summary>
        public string CodeListQualifier
        {
            get { return m_CodeListQualifier; }
        }

        /// <summary>
        /// Gets the Customs Data Set code. Identification of the type and source of the
        /// coded information contained within the Code Identification.
        /// </summary>
        public string CodedCodeListResponsibleAgency
        {
            get { return m_CodedCodeListResponsibleAgency; }
        }

        /// <summary>
        /// Gets the bilaterally defines code identification. An unambiguous representation
        /// of the customs procedure as defined in Article 4.16 to 4.24 of the Community
        /// Customs Code and used for the customs warehousing and air cargo pilot scheme (ACP10)
        /// </summary>
        public string CodeIdentification
        {
            get { return m_CodeIdentification; }
        }        

        internal CukFsaCstCustomsIdentityCodeElement(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        /// <summary>
        /// Parses the given components into Customs Identity code information.
        /// </summary>
        /// <param name="components">The components to be parsed.</param>
        public void ParseSegment(string[] components)
        {
            if (components == null)
            {
                throw new ArgumentException(Properties.Resources.ArgumentShouldNotBeNull, "components");
            }
            if (components.Length != 3)
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                    Properties.Resources.XComponentIsInvalidForYSegment, CukFsaConstants.CstComponentC246, CukFsaConstants.CstSegment));
            }

            if (string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]) || string.IsNullOrEmpty(components[2]))
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                    Properties.Resources.XComponentIsInvalidForYSegment, CukFsaConstants.CstComponentC246, CukFsaConstants.CstSegment));
            }

            m_CodeIdentification = components[0];
            m_CodeListQualifier = components[1];
            m_CodedCodeListResponsibleAgency = components[2];
        }
    }
}
