/*
 * Models a TOD terms-of-delivery segment with a nested FTX remarks segment that is always appended
 * after it. BuildSegment writes the qualifier, then the charges method and the terms element as
 * far as they are set. ParseSegment reads these back from a TOD string, or from a run whose
 * optional second entry fills the remarks.
 */
using System;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// 7 - Terms of Delivery or Transport
    /// </summary>
    [Serializable]
    public class Cusdec96BTodSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private string m_TransportChargesMethod;
        private string m_CodedTermsOfDelivery;
        private string m_TermsOfDelivery;
        private string m_TermsQualifier;
        private Directory96BFtxSegment m_Remarks;

        /// <summary>
        /// 0001 qualifier: Function, to identify the function of the code in the segment.
        /// </summary>
        [ValidRegex(@"^[0-9]$")]
        public string Qualifier
        {
            get { return m_Qualifier; }
            set { m_Qualifier = value; }
        }

        /// <summary>
        /// 0161 Transport Charges Method
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$", true)]
        public string TransportChargesMethod
        {
            get { return m_TransportChargesMethod; }
            set { m_TransportChargesMethod = value; }
        }

        /// <summary>
        /// 0009 Coded Terms of Delivery List identification: A code list identification, to identify the code of the set of terms ...
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$", true)]
        public string CodedTermsOfDelivery
        {
            get { return m_CodedTermsOfDelivery; }
            set { m_CodedTermsOfDelivery = value; }
        }

        /// <summary>
        /// To indicate the country (as per ISO 3166) or place of international commercial terms of delivery.
        /// </summary>
        public string TermsOfDelivery
        {
            get { return m_TermsOfDelivery; }
            set { m_TermsOfDelivery = value; }
        }

        /// <summary>
        /// 1131 Code list qualifier: A means of identifying a specific code list.
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$", true)]
        public string TermsQualifier
        {
            get { return m_TermsQualifier; }
            set { m_TermsQualifier = value; }
        }

        public Directory96BFtxSegment Remarks
        {
            get { return m_Remarks; }
        }

        internal Cusdec96BTodSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_Remarks = new Directory96BFtxSegment(characterSet);
        }

        #region ISegment Members

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            // With a charges method, it is written and the terms element follows if set. Without
            // one but with both code and qualifier, an empty element 2 is written and the terms go
            // at element 3. Otherwise only the qualifier is written, and with just one of the pair
            // set no terms element appears and nothing is thrown.
            var segment = new StringBuilder("TOD" + CharacterSet.IS3 + m_Qualifier);
            if(string.IsNullOrEmpty(m_TransportChargesMethod) == false)
            {
                segment.Append(CharacterSet.IS3 + m_TransportChargesMethod);
                AddOptionalUnloadingFlags(segment);
            }
            else if (string.IsNullOrEmpty(m_CodedTermsOfDelivery) == false && string.IsNullOrEmpty(m_TermsQualifier) == false)
            {
                segment.Append(CharacterSet.IS3);
                AddOptionalUnloadingFlags(segment);
            }
            segment.Append(CharacterSet.IS4);
            // Remarks is built and appended after IS4 even when it was never filled.
            segment.Append(m_Remarks.BuildSegment());

            return segment.ToString();
        }

        private void AddOptionalUnloadingFlags(StringBuilder segment)
        {
            // CodedTermsOfDelivery and TermsQualifier must be set together; exactly one of them
            // set throws InvalidPropertyValueException. The element holds the code as component 0,
            // the qualifier as 1, an empty component 2 and TermsOfDelivery as 3.
            if (string.IsNullOrEmpty(m_CodedTermsOfDelivery) == false || string.IsNullOrEmpty(m_TermsQualifier) == false)
            {
                if(string.IsNullOrEmpty(m_CodedTermsOfDelivery) != string.IsNullOrEmpty(m_TermsQualifier))
                {
                    throw new InvalidPropertyValueException(Properties.Resources.MissingOrInvalidSegmentData);
                }

                segment.Append(CharacterSet.IS3 + m_CodedTermsOfDelivery);
                segment.Append(CharacterSet.IS1 + m_TermsQualifier);
                segment.Append(CharacterSet.IS1);
                segment.Append(CharacterSet.IS1 + m_TermsOfDelivery);
            }
        }

        public void ParseSegment(ArraySegment<string> segment)
        {
            // An empty run throws; a second entry is parsed into Remarks, and further entries are
            // ignored.
            if (segment.Count == 0)
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            ParseSegment(segment.Array[segment.Offset]);

            if (segment.Count > 1)
            {
                m_Remarks.ParseSegment(segment.Array[segment.Offset + 1]);
            }
        }

        public override void ParseSegment(string segment)
        {
            // Index 1 is read without a length check, relying on the minimum of two elements
            // requested here.
            var elements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);

            m_Qualifier = elements[1];
            if (elements.Length > 2)
            {
                m_TransportChargesMethod = elements[2];
            }
            if (elements.Length > 3)
            {
                var components= EdiSplitter.SplitElement(elements[3], CharacterSet);
                // With two or more components only the code and qualifier are taken. A single
                // component such as "ABC" is read as TermsOfDelivery instead, leaving the code and
                // qualifier unchanged.
                if(components.Length > 1)
                {
                    m_CodedTermsOfDelivery = components[0];
                    m_TermsQualifier = components[1];
                }
                else
                {
                    m_TermsOfDelivery = components[0];
                }
            }
        }

        #endregion
    }
}
