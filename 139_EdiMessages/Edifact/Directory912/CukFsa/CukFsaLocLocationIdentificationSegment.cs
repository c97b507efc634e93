/*
 * Parses one LOC line that may carry several location composites, filling up to six named slots.
 * ParseSegment splits the first line of the array segment into elements. It passes each element
 * after the tag, split into components, to ParseElement, which picks a slot by the first
 * component. Each slot creates a location element object with this instance's character set and
 * hands it the full component array, qualifier included. A slot may be filled only once per
 * instance, so a repeated qualifier throws.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    [Serializable]
    public class CukFsaLocLocationIdentificationSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Each slot stays null unless an element with its qualifier appears. The qualifiers 84,
        /// 85, 27, 28, 11 and 5 map to these fields in the order they are declared.
        /// </summary>
        private LocLocationElement m_AirportOfOrigin;
        private LocLocationElement m_AirportOfDestination;
        private LocLocationElement m_CountryOfOrigin;
        private LocLocationElement m_CountryOfDestination;
        private LocLocationElement m_AirportOfArrival;
        private LocLocationElement m_PortOfShipment;


        public LocLocationElement AirportOfOrigin 
        { 
            get { return m_AirportOfOrigin; } 
        }

        public LocLocationElement AirportOfDestination
        {
            get { return m_AirportOfDestination; }
        }

        public LocLocationElement CountryOfOrigin
        {
            get { return m_CountryOfOrigin; }
        }

        public LocLocationElement CountryOfDestination
        {
            get { return m_CountryOfDestination; }
        }

        public LocLocationElement AirportOfArrival
        {
            get { return m_AirportOfArrival; }
        }

        public LocLocationElement PortOfShipment
        {
            get { return m_PortOfShipment; }
        }

        internal CukFsaLocLocationIdentificationSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Only the first string in the segment is read. If the split yields only the tag, the loop
        /// never runs, no error is raised and every slot stays null.
        /// </summary>
        public void ParseSegment(ArraySegment<string> segment)
        {
            if (segment.Count == 0)
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);

            string[] elements = EdiSplitter.SplitSegment(segment.Array[segment.Offset], CharacterSet);

            // The loop starts at 1 to skip the tag element. Example: a tag plus elements with
            // qualifiers 84 and 85 fills AirportOfOrigin and then AirportOfDestination. A third
            // element with qualifier 84 throws because that slot is already set.
            for (int i = 1; i < elements.Length; i++)
            {
                ParseElement(EdiSplitter.SplitElement(elements[i], CharacterSet));
            }
        }

        private void ParseElement(string[] components)
        {
            if(components.Length == 0)
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);

            // Qualifiers are matched as exact strings, so any value outside the six cases,
            // including an empty first component, throws the C517 error.
            switch(components[0])
            {
                case "84" :
                    ParseAirportOfOrigin(components);
                    break;
                case "85" :
                    ParseAirportOfDestination(components);
                    break;
                case "27":
                    ParseCountryOfOrigin(components);
                    break;
                case "28":
                    ParseCountryOfDestination(components);
                    break;
                case "11":
                    ParseAirportOfArrival(components);
                    break;
                case "5":
                    ParsePortOfShipment(components);
                    break;
                default :
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C517", "LOC")); 
            }
        }

        private void ParsePortOfShipment(string[] components)
        {
            // Each slot parser follows the same pattern: reject a second element for the slot,
            // create the object, store it, then let it parse. Because the object is stored before
            // parsing, the slot is already non-null if its parse throws.
            if (m_PortOfShipment != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C517", "LOC"));

            m_PortOfShipment = new LocLocationElement(CharacterSet);
            m_PortOfShipment.ParseSegment(components);
        }

        private void ParseAirportOfArrival(string[] components)
        {
            if (m_AirportOfArrival != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C517", "LOC"));

            m_AirportOfArrival = new LocLocationElement(CharacterSet);
            m_AirportOfArrival.ParseSegment(components);
        }

        private void ParseCountryOfDestination(string[] components)
        {
            if (m_CountryOfDestination != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C517", "LOC"));

            m_CountryOfDestination = new LocLocationElement(CharacterSet);
            m_CountryOfDestination.ParseSegment(components);
        }

        private void ParseCountryOfOrigin(string[] components)
        {
            if(m_CountryOfOrigin != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C517", "LOC"));

            m_CountryOfOrigin = new LocLocationElement(CharacterSet);
            m_CountryOfOrigin.ParseSegment(components);
        }

        private void ParseAirportOfDestination(string[] components)
        {
            if (m_AirportOfDestination != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C517", "LOC"));

            m_AirportOfDestination = new LocLocationElement(CharacterSet);
            m_AirportOfDestination.ParseSegment(components);
        }

        private void ParseAirportOfOrigin(string[] components)
        {
            if (m_AirportOfOrigin != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C517", "LOC"));

            m_AirportOfOrigin = new LocLocationElement(CharacterSet);
            m_AirportOfOrigin.ParseSegment(components);
        }
    }
}
