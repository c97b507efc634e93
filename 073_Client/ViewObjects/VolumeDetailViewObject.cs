using System.ComponentModel;
using System.Runtime.CompilerServices;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    /// <summary>
    /// Allows the WCF auto generated proxy to be bound. There are update sequences that make
    /// the binding update the server on a change - which we don't want to do at the PDF level
    /// as opposed to the 'Volume' level.
    /// </summary>
    public class VolumeDetailViewObject : INotifyPropertyChanged
    {
        private string m_FileName;
        private string m_Description;
        private int m_SortOrder;
        private string m_Category;

        public string FileName
        {
            get
            {
                return m_FileName;
            }
            set
            {
                m_FileName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.FileName));
            }

        }
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Description));
            }
        }
        public int SortOrder
        {
            get
            {
                return m_SortOrder;
            }
            set
            {
                m_SortOrder = value;
                RaisePropertyChanged(this.GetMemberName(x => x.SortOrder));
            }
        }
        public string Category
        {
            get
            {
                return m_Category;
            }
            set
            {
                m_Category = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Category));
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
