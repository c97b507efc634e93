/*
 * Reads a name-and-address group from a slice of segment strings that are already separated.
 * ParseSegment walks the slice and sends each entry by its first three characters. NAD entries are
 * split into elements to keep the party qualifier, the identification and an optional name and
 * address. COM entries go to new contact objects, which parse a one-entry slice of the same array.
 * Any other tag stops parsing with EdiMessageException.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912
{
    [Serializable]
    public class CukFsaNadNameAndAddressSegment : AbstractSegmentBase
    {
        private string m_PartyQualifier;
        private string m_PartyIdentification;
        private string m_NameAndAddress;
        /// <summary>
        /// Filled in the order the COM entries appear. It is created in the constructor and never
        /// replaced.
        /// </summary>
        private Collection<CukFsaComCommunicationContactSegment> m_CommunicationContactDetails;


        public ReadOnlyCollection<CukFsaComCommunicationContactSegment> CommunicationContactDetails
        {
            // Each call makes a new wrapper around the live collection. Entries added by later
            // parsing therefore show through a wrapper obtained earlier, but callers cannot add or
            // remove entries.
            get { return new ReadOnlyCollection<CukFsaComCommunicationContactSegment>(m_CommunicationContactDetails); }
        }

        /// <summary>
        /// Party qualifier. The NCTS UK doc says that only code 11 will ever be used
        /// </summary>
        public string PartyQualifier
        {
            get { return m_PartyQualifier; }
        }
        /// <summary>
        /// Party identification.The NCTS UK doc says that only GB008 GR008 or GV008
        /// is allowed as these are NCTS country code lists
        /// </summary>
        public string PartyIdentification
        {
            get { return m_PartyIdentification; }
        }
        public string NameAndAddress
        {
            get { return m_NameAndAddress; }
        }

        internal CukFsaNadNameAndAddressSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_CommunicationContactDetails = new Collection<CukFsaComCommunicationContactSegment>();
        }

        public void ParseSegment(ArraySegment<string> segments)
        {
            // An empty slice is rejected here. Otherwise each index from Offset up to Offset +
            // Count - 1 is dispatched; for example, Offset 4 and Count 2 visit indexes 4 and 5.
            if (segments.Count == 0)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            for (int counter = segments.Offset; counter < segments.Offset + segments.Count; counter++)
            {
                string fourCharSegment = segments.Array[counter].Substring(0, 3);
                switch (fourCharSegment)
                {
                    // A second NAD in the same slice overwrites the qualifier and the
                    // identification. The name and address is replaced only when the new one is
                    // non-empty.
                    case "NAD":
                        ProcessNadSegment(segments.Array[counter]);
                        break;
                    case "COM":
                        ProcessComSegment(new ArraySegment<string>(segments.Array, counter, 1));
                        break;
                    default:
                        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }

            }
        }

        private void ProcessComSegment(ArraySegment<string> segment)
        {
            CukFsaComCommunicationContactSegment communicationContact = 
                new CukFsaComCommunicationContactSegment(CharacterSet);
            // The contact is added before it parses, so if its parsing throws, the collection
            // still holds the partly filled object.
            m_CommunicationContactDetails.Add(communicationContact);
            communicationContact.ParseSegment(segment);
        }

        private void ProcessNadSegment(string segment)
        {
            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);
            // Index 0 holds the tag, so at least three elements are needed to reach the mandatory
            // fields at indexes 1 and 2.
            if (elements.Length < 3)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            ParseMandatoryFields(elements);

            ParseOptionalNameAndAddress(elements);
        }

        private void ParseOptionalNameAndAddress(string[] elements)
        {
            // Index 3 is optional. When it is absent or empty, the field keeps its earlier value,
            // which is null on a fresh object.
            if (elements.Length > 3 && !(string.IsNullOrEmpty(elements[3])))
            {
                m_NameAndAddress = elements[3];
            }
        }

        private void ParseMandatoryFields(string[] elements)
        {
            if (string.IsNullOrEmpty(elements[1]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                           Resources.XComponentIsInvalidForYSegment,
                                                           "3035", "RFF"));
            }
            else
            {
                m_PartyQualifier = elements[1];
            }

            if (string.IsNullOrEmpty(elements[2]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                           Resources.XComponentIsInvalidForYSegment,
                                                           "C082", "RFF"));
            }
            else
            {
                m_PartyIdentification = elements[2];
            }
        }
    }
}
