using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Properties;
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents data extracted from a UN/EDIFACT CUKFSA FTX Free text segment.
    /// </summary>
    [Serializable]
    public class CukFsaFtxFreeTextSegment : AbstractSegmentBase
    {
        private string m_TextSubjectQualifier;
        private string m_FreeText1;
        private string m_FreeText2;
        private string m_FreeText3;
        private string m_FreeText4;
        private string m_FreeText5;

        /// <summary>
        /// Gets field 4451 Text subject qualifier
        /// </summary>
        public string TextSubjectQualifier
        {
            get { return m_TextSubjectQualifier; }
        }

        /// <summary>
        /// Gets field 4440 Free text, component 1
        /// </summary>
        public string FreeText1
        {
            get { return m_FreeText1; }
        }

        /// <summary>
        /// Gets field 4440 Free text, component 2
        /// </summary>
        public string FreeText2
        {
            get { return m_FreeText2; }
        }

        /// <summary>
        /// Gets field 4440 Free text, component 3
        /// </summary>
        public string FreeText3
        {
            get { return m_FreeText3; }
        }

        /// <summary>
        /// Gets field 4440 Free text, component 4
        /// </summary>
        public string FreeText4
        {
            get { return m_FreeText4; }
        }

        /// <summary>
        /// Gets field 4440 Free text, component 5
        /// </summary>
        public string FreeText5
        {
            get { return m_FreeText5; }
        }

        internal CukFsaFtxFreeTextSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Parses the segment and populates the properties of this instance with the corresponding properties.
        /// </summary>
        /// <param name="segment">An array segment containing data.</param>
        public void ParseSegment(ArraySegment<string> segment)
        {
            string[] elements = EdiSplitter.SplitSegmentExact(segment.Array[segment.Offset], CharacterSet, 5);

            if ((string.IsNullOrEmpty(elements[1])) || (string.IsNullOrEmpty(elements[4])))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "4451", "FTX"));
            }
            m_TextSubjectQualifier = elements[1].ToString();
            
            string[] textElements = EdiSplitter.SplitElement(elements[4], CharacterSet);

            PopulateFreeText(textElements);
        }

        private void PopulateFreeText(string[] freeTextArray)
        {
            if (freeTextArray.Length < 1 || freeTextArray.Length > 5)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C108", "FTX"));
            }

            m_FreeText1 = freeTextArray[0];

            if (freeTextArray.Length > 1 )
            {
                if (!string.IsNullOrEmpty(freeTextArray[1]))
                {
                    m_FreeText2 = freeTextArray[1];
                }
            }
            if (freeTextArray.Length > 2)
            {
                if (!string.IsNullOrEmpty(freeTextArray[2]))
                {
                    m_FreeText3 = freeTextArray[2];
                }
            }
            if (freeTextArray.Length > 3)
            {
                if (!string.IsNullOrEmpty(freeTextArray[3]))
                {
                    m_FreeText4 = freeTextArray[3];
                }
            }
            if (freeTextArray.Length > 4 )
            {
                if (!string.IsNullOrEmpty(freeTextArray[4]))
                {
                    m_FreeText5 = freeTextArray[4];
                }
            }
        }
    }
}
