/*
 * Parses a run of RFF segments into entry-level reference fields. In each segment, the first
 * component picks which field the other components fill. AFD and ABX segments are each parsed by
 * UkcresRffAddOrDeleteItemSegment and collected. Four of the fields are stored as received and
 * unescaped when read, and an unknown code throws.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
    [Serializable]
    public class UkcresRffSegment : AbstractSegmentBase
    {
        #region Fields

        private string m_EntryEpu;        
        private string m_EntryVersionNumber;
        private string m_EntryType;
        private string m_InventorySystemIdentity;
        private string m_UserReference;
        private string m_DeclarationUcr;
        private string m_DeclarationUcrPart;
        private string m_MovementReferenceNumber;
        private string m_MasterUcr;
        private string m_CustomsStatus;
        private string m_RouteOfEntry;
        private string m_EntryNumber;
        private string m_DateOfEntry;
        /// <summary>
        /// This list only grows during parsing, and ParseAddedOrDeletedItemSegment caps it at 98
        /// items.
        /// </summary>
        private Collection<UkcresRffAddOrDeleteItemSegment> m_AddedOrDeletedItems;

        #endregion


        #region Properties

        public string EntryEpu
        {
            get { return m_EntryEpu; }
        }

        public string EntryVersionNumber
        {
            get { return m_EntryVersionNumber; }
        }

        public string EntryType
        {
            get { return m_EntryType; }
        }

        public string InventorySystemIdentity
        {
            get { return m_InventorySystemIdentity; }
        }

        /// <summary>
        /// UserReference, DeclarationUcr, MovementReferenceNumber and MasterUcr unescape on read;
        /// the other getters return the stored text as is.
        /// </summary>
        public string UserReference
        {
            get { return CharacterSet.UnescapeString(m_UserReference); }
        }

        public string DeclarationUcr
        {
            get { return CharacterSet.UnescapeString(m_DeclarationUcr); }
        }

        public string DeclarationUcrPart
        {
            get { return m_DeclarationUcrPart; }
        }

        public string MovementReferenceNumber
        {
            get { return CharacterSet.UnescapeString(m_MovementReferenceNumber); }
        }

        public string MasterUcr
        {
            get { return CharacterSet.UnescapeString(m_MasterUcr); }
        }

        public string EntryCustomsStatus
        {
            get { return m_CustomsStatus; }
        }

        public string RouteOfEntry
        {
            get { return m_RouteOfEntry; }
        }

        public string EntryNumber
        {
            get { return m_EntryNumber; }
        }

        public string DateOfEntry
        {
            get { return m_DateOfEntry; }
        }

        public ReadOnlyCollection<UkcresRffAddOrDeleteItemSegment> AddedOrDeletedItems
        {
            // Returns a new read-only wrapper over the live list on each call.
            get { return new ReadOnlyCollection<UkcresRffAddOrDeleteItemSegment>(m_AddedOrDeletedItems); }
        }
        
        #endregion


        #region Constructor

        internal UkcresRffSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_AddedOrDeletedItems = new Collection<UkcresRffAddOrDeleteItemSegment>();
        }

        #endregion


        #region Public Methods

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }            
            
            // The input holds several segments, and each one is handled on its own.
            string[] rffSegments = EdiSplitter.SplitMessage(segment, CharacterSet);

            foreach (string item in rffSegments)
            {
                // The second element of each segment is split into components, and component 0 is
                // the code, compared without trimming. A segment with fewer than two elements
                // makes the [1] index throw.
                string[] components = EdiSplitter.SplitElement(EdiSplitter.SplitSegment(item, CharacterSet)[1], CharacterSet);

                switch (components[0])
                {
                    case "ABT":
                        GetEntryDetails(components);
                        // ABT needs at least three components: the second carries three
                        // dash-separated parts, and the third is the version number.
                        m_EntryVersionNumber = components[2].Trim();
                        break;
                    case "ACD":
                        m_EntryType = components[1].Trim();
                        break;
                    case "ACF":
                        m_InventorySystemIdentity = components[1].Trim();
                        break;
                    case "TN":
                        m_UserReference = components[1].Trim();
                        break;
                    case "ABO":
                        m_DeclarationUcr = components[1].Trim();
                        // The UCR part is optional and stays null when the composite has only two
                        // components.
                        m_DeclarationUcrPart = components.Length > 2 ? components[2].Trim() : null;
                        break;
                    case "AAE":
                        m_MovementReferenceNumber = components[1].Trim();                        
                        break;
                    case "UCN":
                        m_MasterUcr = components[1].Trim();
                        break;
                    case "ABS":
                        m_CustomsStatus = components[1].Trim();
                        break;
                    case "AHZ":
                        // The route of entry is taken from the third component, not the second.
                        m_RouteOfEntry = components[2].Trim();
                        break;
                    case "AFD":
                        // AFD and ABX both go to the same item parser, which stores the code so
                        // its Action property can tell them apart.
                        ParseAddedOrDeletedItemSegment(item);
                        break;
                    case "ABX":
                        ParseAddedOrDeletedItemSegment(item);
                        break;
                    default:
                        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }
        }

        /// <summary>
        /// Splits the trimmed second component on dashes, so 123-4567890-20040615 gives EntryEpu
        /// 123, EntryNumber 4567890 and DateOfEntry 20040615. Fewer than three parts throws an
        /// IndexOutOfRangeException, extra parts are ignored, and the parts are not trimmed
        /// individually.
        /// </summary>
        private void GetEntryDetails(string[] components)
        {
            char[] tokens = { '-' };
            string[] values = components[1].Trim().Split(tokens, StringSplitOptions.None);

            m_EntryEpu = values[0];
            m_EntryNumber = values[1];
            m_DateOfEntry = values[2];            
        }

        private void ParseAddedOrDeletedItemSegment(string segment)
        {
            // At most 98 items are accepted, so the 99th AFD or ABX segment throws.
            if (m_AddedOrDeletedItems.Count < 98)
            {
                UkcresRffAddOrDeleteItemSegment rff = new UkcresRffAddOrDeleteItemSegment(CharacterSet);
                rff.ParseSegment(segment);
                m_AddedOrDeletedItems.Add(rff);
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        #endregion
    }
}
