/*
 * Models a TDT transport segment with a nested TPL segment, building both as one string and
 * parsing them back from a run of split segments. BuildSegment writes the TDT elements, closes
 * them with IS4 and then appends the TPL output. The ArraySegment overload of ParseSegment reads
 * the first entry as TDT and an optional second entry as TPL. IdentityOfMeansOfTransport is kept
 * escaped in its field and unescaped when read.
 */
using System;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    #region Cusdec96BTdtSegment class

    /// <summary>
    /// 0113 Details of Transport
    /// </summary>
    [Serializable]
    public class Cusdec96BTdtSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private string m_ModeOfTransport;
        private string m_TypeOfMeansOfTransport;
        private string m_IdentityOfMeansOfTransport;
        private string m_NationalityOfMeansOfTransport;
        private string m_IdentificationOfMeansOfTransport;
        private Cusdec96BTplSegment m_TransportPlacement;

        [ValidRegex(@"^[0-9]{1,2}$")]
        public string Qualifier
        {
            get { return m_Qualifier; }
            set { m_Qualifier = value; }
        }

        [ValidRegex(@"^[0-9]$", true)]
        public string ModeOfTransport
        {
            get { return m_ModeOfTransport; }
            set { m_ModeOfTransport = value; }
        }

        [ValidRegex(@"^[a-zA-Z0-9]*$", true)]
        public string TypeOfMeansOfTransport
        {
            get { return m_TypeOfMeansOfTransport; }
            set { m_TypeOfMeansOfTransport = value; }
        }

        [ValidStringLength(1, 27, true)]
        public string IdentityOfMeansOfTransport
        {
            // The field holds escaped text; ParseSegment writes the raw element straight into the
            // field without calling EscapeString, and this getter unescapes it.
            get { return CharacterSet.UnescapeString(m_IdentityOfMeansOfTransport); }
            set { m_IdentityOfMeansOfTransport = CharacterSet.EscapeString(value); }
        }

        [ValidRegex(@"^[a-zA-Z]{2}$", true)]
        public string NationalityOfMeansOfTransport
        {
            get { return m_NationalityOfMeansOfTransport; }
            set { m_NationalityOfMeansOfTransport = value; }
        }

        public Cusdec96BTplSegment TransportPlacement
        {
            get { return m_TransportPlacement; }
        }

        public string IdentificationOfMeansOfTransport
        {
            get { return m_IdentificationOfMeansOfTransport; }
            set { m_IdentificationOfMeansOfTransport = value; }
        }

        internal Cusdec96BTdtSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
            // The TPL segment is created together with the TDT, so BuildSegment can always append
            // it.
            m_TransportPlacement = new Cusdec96BTplSegment(characterSet);
        }

        #region ISegment Members

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            // The qualifier is followed by two IS3 separators, leaving element 2 empty and putting
            // the mode at element 3, where ParseSegment reads it.
            var segment = new StringBuilder("TDT" + CharacterSet.IS3 + m_Qualifier + CharacterSet.IS3);
            segment.Append(CharacterSet.IS3 + m_ModeOfTransport);
            if (string.IsNullOrEmpty(m_TypeOfMeansOfTransport) == false)
            {
                segment.Append(CharacterSet.IS3 + m_TypeOfMeansOfTransport);
            }
            AddOptionalIdentityElement(segment);
            segment.Append(CharacterSet.IS4);
            segment.Append(m_TransportPlacement.BuildSegment());
            
            return segment.ToString();
        }

        private void AddOptionalIdentityElement(StringBuilder segment)
        {
            // A set identity makes element 8 present. If no type was written, an extra IS3 stands
            // in for element 4, and four more IS3 leave elements 5 to 7 empty. Inside element 8
            // the identification is component 0, three IS1 put the identity at component 3, and
            // any nationality goes at component 4, matching ParseSegment's indexes.
            if(string.IsNullOrEmpty(m_IdentityOfMeansOfTransport) == false)
            {
                if (string.IsNullOrEmpty(m_TypeOfMeansOfTransport))
                {
                    segment.Append(CharacterSet.IS3);
                }

                segment.Append(CharacterSet.IS3);
                segment.Append(CharacterSet.IS3);
                segment.Append(CharacterSet.IS3);
                segment.Append(CharacterSet.IS3);
                
                segment.Append(m_IdentificationOfMeansOfTransport);
                segment.Append(CharacterSet.IS1);
                segment.Append(CharacterSet.IS1);
                segment.Append(CharacterSet.IS1);
                segment.Append(m_IdentityOfMeansOfTransport);

                if (string.IsNullOrEmpty(m_NationalityOfMeansOfTransport) == false)
                {
                    segment.Append(CharacterSet.IS1 + m_NationalityOfMeansOfTransport);
                }
            }

            // This runs on every path, after the last element and before BuildSegment appends IS4.
            Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS3);
        }

        public void ParseSegment(ArraySegment<string> segment)
        {
            // An empty run throws; entries past the second are ignored.
            if (segment.Count == 0)
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            ParseSegment(segment.Array[segment.Offset]);

            if (segment.Count > 1)
            {
                m_TransportPlacement.ParseSegment(segment.Array[segment.Offset + 1]);
            }
        }

        public override void ParseSegment(string segment)
        {
            // Indexes 1 and 3 are read without a length check, relying on the minimum of four
            // elements requested here.
            var elements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 4);

            m_Qualifier = elements[1];
            // An empty mode element leaves any earlier ModeOfTransport value in place.
            if (string.IsNullOrEmpty(elements[3]) == false)
            {
                m_ModeOfTransport = elements[3];
            }
            if (elements.Length >= 5)
            {
                m_TypeOfMeansOfTransport = elements[4];
            }
            if (elements.Length > 8)
            {
                var transport = EdiSplitter.SplitElement(elements[8], CharacterSet);

                m_IdentificationOfMeansOfTransport = transport[0];
                // With fewer than four components only the identification is set, and identity and
                // nationality keep their earlier values.
                if (transport.Length < 4)
                {
                    return;
                }
                m_IdentityOfMeansOfTransport = transport[3];
                if (transport.Length > 4)
                {
                    m_NationalityOfMeansOfTransport = transport[4];
                }
            }
        }

        #endregion
    }

    #endregion
}
