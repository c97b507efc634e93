using System.ComponentModel;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    public class TariffInformationViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as the label prefix alone, so until a version is set the label shows no number.
        /// </summary>
        private string m_VersionNumber = "Tariff version: ";
        private string m_CopyrightInformation;
        private bool m_LicencedToUseVolumeViewer;

        public string VersionNumber
        {
            get { return m_VersionNumber; }
            set
            {
                m_VersionNumber = value;
                RaisePropertyChanged(this.GetMemberName(x => x.VersionNumber));
            }
        }

        public string CopyrightInformation
        {
            get { return m_CopyrightInformation; }
            set
            {
                m_CopyrightInformation = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CopyrightInformation));
            }
        }

        public bool LicencedToUseVolumeViewer
        {
            get { return m_LicencedToUseVolumeViewer; }
            set
            {
                m_LicencedToUseVolumeViewer = value;
                RaisePropertyChanged(this.GetMemberName(x => x.LicencedToUseVolumeViewer));
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void SetTariffInformation(string copyright, string version, bool licencedToUseVolumeViewer)
        {
            CopyrightInformation = copyright;
            // Stores the label form, so version 12.1 gives "Tariff version: 12.1"; anything that
            // reads VersionNumber, such as the chapter document lookup, gets this whole string.
            VersionNumber = string.Format("Tariff version: {0}", version);
            LicencedToUseVolumeViewer = licencedToUseVolumeViewer;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
