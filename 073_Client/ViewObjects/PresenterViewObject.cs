/*
 * Keeps two detail panels mutually exclusive: turning either one on turns the other off, while
 * turning one off leaves the other as it is. The tariff detail panel starts on.
 */
using System.ComponentModel;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    public class PresenterViewObject : INotifyPropertyChanged
    {
        private bool m_ShowTariffDetail = true;
        private bool m_ShowVolume1And3Detail;

        public bool ShowVolume1And3Detail
        {
            get { return m_ShowVolume1And3Detail; }
            set
            {
                m_ShowVolume1And3Detail = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ShowVolume1And3Detail));

                // Setting ShowTariffDetail to false cannot call back into this setter, because
                // that setter only acts on true.
                if (m_ShowVolume1And3Detail)
                    ShowTariffDetail = false;
            }
        }

        public bool ShowTariffDetail
        {
            get { return m_ShowTariffDetail; }
            set
            {
                m_ShowTariffDetail = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ShowTariffDetail));

                if (m_ShowTariffDetail)
                    ShowVolume1And3Detail = false;
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
