/*
 * Presents one commodity's details for binding: a view of its measures sorted by description, its
 * additional codes joined into one comma-separated string, and its footnotes as bulleted lines.
 * SetCommodityCode is the entry point; a null detail clears measures, codes and footnotes,
 * otherwise all three parts are rebuilt in turn from the same detail.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Data;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    public class CommodityDetailsViewObject : INotifyPropertyChanged
    {
        private readonly WrappedObservableCollection<MeasureViewObject> m_Measures = new WrappedObservableCollection<MeasureViewObject>();
        /// <summary>
        /// Default caption; the public setter can change it.
        /// </summary>
        private string m_FootNotesCaption = "Footnotes";
        private string m_FootNotes;
        private string m_AdditionalCodes;
        private bool m_FetchingData;
        /// <summary>
        /// Set only from outside; SetCommodityCode does not update it from the footnotes it builds.
        /// </summary>
        private bool m_HasFootNotes;

        public CommodityDetailsViewObject()
        {
            Measures = CollectionViewSource.GetDefaultView(m_Measures);
        }

        public bool FetchingData
        {
            get { return m_FetchingData; }
            set
            {
                m_FetchingData = value;
                RaisePropertyChanged(this.GetMemberName(x => x.FetchingData));
            }
        }

        public string FootNotesCaption
        {
            get { return m_FootNotesCaption; }
            set
            {
                m_FootNotesCaption = value;
                RaisePropertyChanged(this.GetMemberName(x => x.FootNotesCaption));
            }
        }

        public ICollectionView Measures { get; private set; }

        public string AdditionalCodes
        {
            get { return m_AdditionalCodes; }
            // Private, so this changes only through SetCommodityCode.
            private set
            {
                m_AdditionalCodes = value;
                RaisePropertyChanged(this.GetMemberName(x => x.AdditionalCodes));
            }
        }

        public string FootNotes
        {
            get { return m_FootNotes; }
            // Private, so this changes only through SetCommodityCode.
            private set
            {
                m_FootNotes = value;
                RaisePropertyChanged(this.GetMemberName(x => x.FootNotes));
            }
        }

        public bool HasFootNotes
        {
            get { return m_HasFootNotes; }
            set
            {
                m_HasFootNotes = value;
                RaisePropertyChanged(this.GetMemberName(x => x.HasFootNotes));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void SetCommodityCode(ICommodityDetail commodityDetail)
        {
            if (commodityDetail == null)
            {
                ClearCommodityCode();
                return;
            }

            SetMeasuresFromCommodityCode(commodityDetail);
            GetAdditionalCodesFromCommodityDetail(commodityDetail);
            GetFootNotesFromCommodityDetail(commodityDetail);
        }

        /// <summary>
        /// Leaves FootNotesCaption and HasFootNotes untouched.
        /// </summary>
        private void ClearCommodityCode()
        {
            m_Measures.Clear();
            AdditionalCodes = string.Empty;
            FootNotes = string.Empty;
        }

        /// <summary>
        /// Clearing first means a new commodity never keeps the previous one's measures; sorting by
        /// Description makes the displayed order independent of the source order.
        /// </summary>
        private void SetMeasuresFromCommodityCode(ICommodityDetail commodityDetail)
        {
            m_Measures.Clear();
            foreach (var x in commodityDetail.Measures.OrderBy(x => x.Description))
                m_Measures.Add(new MeasureViewObject(x));
        }

        /// <summary>
        /// A null or empty AdditionalCodes gives an empty string; codes A1 and B2 give "A1,B2",
        /// with no spaces.
        /// </summary>
        private void GetAdditionalCodesFromCommodityDetail(ICommodityDetail commodityDetail)
        {
            var additionalCodes = string.Empty;

            if (commodityDetail.AdditionalCodes != null && commodityDetail.AdditionalCodes.Any())
                additionalCodes = string.Join(",", commodityDetail.AdditionalCodes);

            AdditionalCodes = additionalCodes;
        }

        /// <summary>
        /// Each footnote becomes "* text" followed by a line break, so two notes give two bulleted
        /// lines ending in a newline, and no notes give an empty string.
        /// </summary>
        private void GetFootNotesFromCommodityDetail(ICommodityDetail commodityDetail)
        {
            var footNotes = new StringBuilder();

            if (commodityDetail.FootNotes != null && commodityDetail.FootNotes.Any())
            {
                foreach (var x in commodityDetail.FootNotes)
                {
                    footNotes.AppendFormat("* {0}", x);
                    footNotes.AppendLine();
                }
            }

            FootNotes = footNotes.ToString();
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
