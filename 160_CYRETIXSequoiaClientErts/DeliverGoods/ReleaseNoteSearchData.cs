/*
 * Holds the criteria for a release note search (a reference, the master, house and split air
 * waybill parts, and a shed badge) and reports each change to bound listeners through
 * PropertyChanged. Every settable property stores its value and then calls
 * RaisePropertyChangedNotification with its own name, so a listener reading the property inside
 * the handler sees the new value. FormattedAirWaybill is rebuilt from the three waybill parts on
 * every read, and ClearData resets the text criteria through the setters so that each reset is
 * announced.
 */
using System.ComponentModel;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.DeliverGoods
{
    public class ReleaseNoteSearchData : INotifyPropertyChanged
    {
        #region Properties

        #region Release Note
        private string m_ReleaseNoteReference;
        public string ReleaseNoteReference
        {
            get { return m_ReleaseNoteReference; }
            set
            {
                m_ReleaseNoteReference = value;
                // The event fires on every assignment, even when the new value equals the old one,
                // because no comparison is made first.
                RaisePropertyChangedNotification(this.GetMemberName(x => x.ReleaseNoteReference));
            }
        }
        #endregion Release Note

        #region Air Waybill       
        private string m_MasterAirWaybillNumber;

        public string MasterAirWaybillNumber
        {
            get { return m_MasterAirWaybillNumber; }
            set
            {
                m_MasterAirWaybillNumber = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.MasterAirWaybillNumber));
            }
        }

        private string m_HouseAirWaybillNumber;
        public string HouseAirWaybillNumber
        {
            get { return m_HouseAirWaybillNumber; }
            set
            {
                m_HouseAirWaybillNumber = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.HouseAirWaybillNumber));
            }
        }

        private string m_SplitReferenceNumber;
        public string SplitReferenceNumber
        {
            get { return m_SplitReferenceNumber; }
            set
            {
                m_SplitReferenceNumber = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.SplitReferenceNumber));
            }
        }

        /// <summary>
        /// Has no setter and raises no event of its own when the parts change. For example, master
        /// "123-45678901", house "H1" and split "2" give "123-45678901 H1 / 2"; with house empty
        /// the result is "123-45678901 / 2".
        /// </summary>
        public string FormattedAirWaybill
        {
            get
            {
                // A null master number starts the builder empty, so the result is never null.
                var formatted = new StringBuilder(MasterAirWaybillNumber);
                if (!string.IsNullOrEmpty(HouseAirWaybillNumber))
                {
                    formatted.AppendFormat(" {0}", HouseAirWaybillNumber);
                }

                if (!string.IsNullOrEmpty(SplitReferenceNumber))
                {
                    formatted.AppendFormat(" / {0}", SplitReferenceNumber);
                }
                return formatted.ToString();
            }
        }
        #endregion Air Waybill

        
        #region Shed
        private Badge m_Shed;
        public Badge Shed
        {
            get { return m_Shed; }
            set
            {
                m_Shed = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.Shed));
            }
        }
        #endregion Shed
        #endregion Properties

        #region Constructor

        /// <summary>
        /// Assigns the fields directly, so no event fires during construction. Shed is left null.
        /// </summary>
        public ReleaseNoteSearchData()
        {
            m_ReleaseNoteReference = string.Empty;
            m_MasterAirWaybillNumber = string.Empty;
            m_HouseAirWaybillNumber = string.Empty;
            m_SplitReferenceNumber = string.Empty;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Raises four PropertyChanged events, one per text criterion. Shed is not reset.
        /// </summary>
        public void ClearData()
        {
            ReleaseNoteReference = string.Empty;

            MasterAirWaybillNumber = string.Empty;
            HouseAirWaybillNumber = string.Empty;
            SplitReferenceNumber = string.Empty;
        }

        #endregion Public Methods

        #region Private Methods
        private void RaisePropertyChangedNotification(string propName)
        {
            // With no subscribers this does nothing, so the setters can run before any binding
            // exists.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        #endregion Private Methods

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
