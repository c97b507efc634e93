using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// RFF Segment - Header reference numbers LEVEL
    /// Qualifiers:
    ///             ABT - entry number
    ///             ABO - Declaration UCR
    ///             UCN - Master Ucr.
    /// </summary>
    [System.Serializable]
    public class CusdecRffHeaderReferencesSegments 
        : AbstractSegmentBase
    {
        private string m_EntryNumber = null;
        /// <summary>
        /// Reference Number per NCTS ICD.
        /// It identifies a choice of Export, Transit or Import declaration.
        /// It contains the Accompanying Alpha character plus the LRN or DMSSID.
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{7}$", true)]
        public string EntryNumber
        {
            get { return m_EntryNumber; }
            set { m_EntryNumber = value; }
        }

        private string m_DeclarationUcr = null;
        /// <summary>
        /// Declaration Ucr
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-%&.,:;'\*\+() <=>\?!/]{1,35}$", true)]
        public string DeclarationUcr
        {
            get { return CharacterSet.UnescapeString(m_DeclarationUcr); }
            set { m_DeclarationUcr = CharacterSet.EscapeString(value); }
        }

        private string m_DeclarationUcrPartNumber = null;
        /// <summary>
        /// Declaration Ucr Part Number.
        /// Used to uniquely identify the same Ucr over all the declarations of the shipment. 
        /// </summary>
        public string DeclarationUcrPartNumber
        {
            get { return CharacterSet.UnescapeString(m_DeclarationUcrPartNumber); }
            set { m_DeclarationUcrPartNumber = CharacterSet.EscapeString(value); }
        }

        private string m_MasterUcr = null;
        /// <summary>
        /// To link a Declaration features to a Shipment (File in UKTI), the system uses the value of 
        /// this element, "Correlation Identifier", to correlate the declaration with the shipment. 
        /// The shipment has to be created before the declarations are sent. The shipment has to be 
        /// created using the SFD message. The shipment’s correlation identifier can then be 
        /// referenced on declarations through the Master Ucr.
        /// Should not exceed 35 characters. Mandatory for some instances, optional for others.
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-%&.,:;'\*\+() <=>\?!/]{1,35}$", true)]
        public string MasterUcr
        {
            get { return CharacterSet.UnescapeString(m_MasterUcr); }
            set { m_MasterUcr = CharacterSet.EscapeString(value); }
        }
        /// <summary>
        ///  Constructor
        /// </summary>
        public CusdecRffHeaderReferencesSegments(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            string refs = string.Empty;

            if (!string.IsNullOrEmpty(m_EntryNumber))
            {
                refs = "RFF" + CharacterSet.IS3 + "ABT" + CharacterSet.IS1 + m_EntryNumber + CharacterSet.IS4;
            }


            refs += this.BuildDeclarationUcr();

            if (!string.IsNullOrEmpty(m_MasterUcr))
            {
                refs += "RFF" + CharacterSet.IS3 + "UCN" + CharacterSet.IS1 + m_MasterUcr+ CharacterSet.IS4;
            }

            return refs;
        }

        private string BuildDeclarationUcr()
        {
            string declerationRef = string.Empty;

            if (!string.IsNullOrEmpty(m_DeclarationUcr))
            {
                declerationRef = "RFF" + CharacterSet.IS3 + "ABO" + CharacterSet.IS1 + m_DeclarationUcr;

                if (!string.IsNullOrEmpty(m_DeclarationUcrPartNumber))
                {
                    declerationRef += CharacterSet.IS1 + m_DeclarationUcrPartNumber;
                }

                declerationRef += CharacterSet.IS4;
            }

            return declerationRef;
        }
    }
}
