/*
 * Wraps an unloading-remarks header for editing. The actual totals, completion flag, date and
 * remarks pass straight through to the header, while two boolean header flags are exposed as
 * integers where 1 means true. The reported figures are read-only and come from the linked
 * declaration header, so they can be set beside the actual ones. Every member reads Header, which
 * the constructor sets.
 */
using System;
using System.ComponentModel;

using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks
{
    public class UnloadingRemarksWrapper : INotifyPropertyChanged
    {
        private int m_StateOfSeals;
        private int m_UnloadingResults;

        public NctsUnloadingRemarksHeader Header { get; private set; }

        public int StateOfSeals
        {
            get { return m_StateOfSeals; }
            set
            {
                m_StateOfSeals = value;
                // Only 1 sets the header flag true; 0, 2 or -1 all store false, though the int
                // field keeps the value given.
                Header.StateOfSeals = m_StateOfSeals == 1;
            }
        }

        public int UnloadingResults
        {
            get { return m_UnloadingResults; }
            set
            {
                m_UnloadingResults = value;
                // Same rule as StateOfSeals: 1 means conform, any other value not.
                Header.Conform = m_UnloadingResults == 1;
            }
        }

        public int? ActualTotalNumberOfItems
        {
            get { return Header.TotalNumberOfItems; }
            set { Header.TotalNumberOfItems = value; }
        }

        public int? ActualTotalNumberOfPackages
        {
            get { return Header.TotalNumberOfPackages; }
            set { Header.TotalNumberOfPackages = value; }
        }

        public decimal? ActualTotalGrossMass
        {
            get { return Header.TotalGrossMass; }
            set { Header.TotalGrossMass = value; }
        }

        public int ReportedTotalNumberOfItems
        {
            // Counts the declaration's item list instead of reading a stored total, so an empty
            // list reports 0.
            get { return Header.NctsDeclarationHeader.NctsDeclarationItems.Count; }
        }

        public int? ReportedTotalNumberOfPackages
        {
            get { return Header.NctsDeclarationHeader.TotalNumberOfPackages; }
        }

        public double? ReportedTotalGrossMass
        {
            get { return Header.NctsDeclarationHeader.TotalGrossMass; }
        }

        public bool UnloadingComplete
        {
            get { return Header.UnloadingCompletion; }
            set { Header.UnloadingCompletion = value; }
        }

        public DateTime UnloadingDate
        {
            get { return Header.UnloadingDate; }
            set { Header.UnloadingDate = value; }
        }

        public string UnloadingRemarks
        {
            get { return Header.UnloadingRemarks; }
            set { Header.UnloadingRemarks = value; }
        }

        public int NumberOfSeals
        {
            get { return Header.NctsDeclarationHeader.NctsDeclarationSeals.Count; }
        }

        public UnloadingRemarksWrapper(NctsUnloadingRemarksHeader header)
        {
            Header = header;

            // Going through the setters writes the same flags back to the header; anything but
            // true maps to 0.
            StateOfSeals = Header.StateOfSeals == true ? 1 : 0;
            UnloadingResults = header.Conform ? 1 : 0;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
