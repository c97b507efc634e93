// Written for the build: the view object behind the valuation indicator editor (four indicators, each applicable or not,
// held as a string such as "0111"), named by ValuationIndicatorInnerEditor and IHostValuationIndicatorViewObject.
using System.ComponentModel;

namespace CYRETIX.Sequoia.Controls.WinForms.ValuationIndicatorControl
{
    public class ValuationIndicatorViewObject : INotifyPropertyChanged
    {
        private readonly IHostValuationIndicatorViewObject m_Host;

        public ValuationIndicatorViewObject(IHostValuationIndicatorViewObject host)
        {
            m_Host = host;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The indicators of the host, one character per indicator: 1 applicable, 0 not applicable.</summary>
        public string DisplayValue
        {
            get { return m_Host.ValuationIndicators; }
            set
            {
                if (m_Host.ValuationIndicators == value) return;
                m_Host.ValuationIndicators = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DisplayValue"));
            }
        }

        public bool Item1ApplicableChecked { get; set; }
        public bool Item1NotApplicableChecked { get; set; }
        public bool Item2ApplicableChecked { get; set; }
        public bool Item2NotApplicableChecked { get; set; }
        public bool Item3ApplicableChecked { get; set; }
        public bool Item3NotApplicableChecked { get; set; }
        public bool Item4ApplicableChecked { get; set; }
        public bool Item4NotApplicableChecked { get; set; }

        /// <summary>Clears every indicator (the CDS item view's clear button), as CrmValuationIndicatorViewObject.ClearValue does.</summary>
        public void ClearValue()
        {
            Item1ApplicableChecked = Item1NotApplicableChecked = false;
            Item2ApplicableChecked = Item2NotApplicableChecked = false;
            Item3ApplicableChecked = Item3NotApplicableChecked = false;
            Item4ApplicableChecked = Item4NotApplicableChecked = false;
            DisplayValue = string.Empty;
        }
    }
}
