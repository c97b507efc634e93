using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents data extracted from a UN/EDIFACT CUKFSA MEA Measurement segment.
    /// </summary>
    [Serializable]
    public class CukFsaMeaMeasurementSegment : AbstractSegmentBase
    {
        private string m_MeasurementApplicationQualifier;
        private string m_MeasurementUnitQualifier;
        private string m_MeasurementValue;

        /// <summary>
        /// Gets field 6311 Measurement Application Qualifier, component 1.
        /// </summary>
        public string MeasurementApplicationQualifier
        {
            get { return m_MeasurementApplicationQualifier; }
        }

        /// <summary>
        /// Gets field C502 Measurement Unit Qualifier, component 1.
        /// </summary>
        public string MeasurementUnitQualifier
        {
            get { return m_MeasurementUnitQualifier; }
        }

        /// <summary>
        /// Gets field 6314 Measurement Value, component 2.
        /// </summary>
        public string MeasurementValue
        {
            get { return m_MeasurementValue; }
        }

        internal CukFsaMeaMeasurementSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Parses the segment and populates the properties of this instance with the corresponding properties.
        /// </summary>
        /// <param name="segment">An array segment containing data.</param>
        public void ParseSegment(ArraySegment<string> segment)
        {
            if (segment.Count == 0)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] elements = EdiSplitter.SplitSegmentExact(segment.Array[segment.Offset], CharacterSet, 4);

            ParseMeasurementApplicationQualifier(elements);
            ParsemeasurementDetails(elements);
        }

        private void ParsemeasurementDetails(string[] elements)
        {
            //Mandatory Element 
            if (string.IsNullOrEmpty(elements[3]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C174", "MEA"));
            }
            string[] componentElements = EdiSplitter.SplitElementExact(elements[3], CharacterSet, 2);

            if (string.IsNullOrEmpty(componentElements[0]) || (string.IsNullOrEmpty(componentElements[1])))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C174", "MEA"));
                
            }

            m_MeasurementUnitQualifier = componentElements[0];
            m_MeasurementValue = componentElements[1];
        }

        private void ParseMeasurementApplicationQualifier(string[] elements)
        {
            //Mandatory Element
            if (string.IsNullOrEmpty(elements[1]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "6311", "MEA"));
            }
            m_MeasurementApplicationQualifier = elements[1];
        }
    }
}
