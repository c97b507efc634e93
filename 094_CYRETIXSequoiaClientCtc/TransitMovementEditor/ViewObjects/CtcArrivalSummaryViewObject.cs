/*
 * Holds the displayed summary of one transit arrival, from either a server summary record or the
 * event arguments raised after an arrival is saved. Both sources are copied into fields behind
 * properties that raise PropertyChanged. UpdateViewObjectFromEventArgs also serves later saves, so
 * an existing row can be refreshed in place rather than replaced.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Server.Client.CtcService;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    public class CtcArrivalSummaryViewObject : INotifyPropertyChanged
    {
        #region Private Fields

        string m_MovementReferenceNumber;
        string m_Status;
        string m_Type;
        /// <summary>
        /// No constructor or update method shown sets StatusCode, so it stays 0 unless a caller
        /// assigns it.
        /// </summary>
        int m_StatusCode;

        #endregion

        #region Interface and Unmapped Properties

        public string MovementReferenceNumber
        {
            get { return m_MovementReferenceNumber; }
            set
            {
                m_MovementReferenceNumber = value;
                OnPropertyChanged("MovementReferenceNumber");
            }
        }

        public string Status
        {
            get { return m_Status; }
            set
            {
                m_Status = value;
                OnPropertyChanged("Status");
            }
        }

        public int StatusCode
        {
            get { return m_StatusCode; }
            set
            {
                m_StatusCode = value;
                OnPropertyChanged("StatusCode");
            }
        }

        public string Type
        {
            get { return m_Type; }
            set
            {
                m_Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Plain auto-property, so setting ArrivalId raises no event.
        /// </summary>
        public Guid ArrivalId { get; set; }

        #endregion

        /// <summary>
        /// Delegates to UpdateViewObjectFromEventArgs, so creating from event args and refreshing
        /// an existing object give the same values.
        /// </summary>
        public CtcArrivalSummaryViewObject(AfterCtcArrivalSavedEventArgs eventArgs)
        {
            UpdateViewObjectFromEventArgs(eventArgs);
        }

        public CtcArrivalSummaryViewObject(CtcArrivalSummary arrivalSummary)
        {
            // Status is set only when a status time exists, and the time is formatted with "g",
            // the culture's short date and time. Without a time, Status stays null and the
            // LatestStatus text is not shown.
            if (arrivalSummary.LatestStatusTimeUtc != null)
            {
                Status = string.Format("{0} {1}", arrivalSummary.LatestStatus,
                                       arrivalSummary.LatestStatusTimeUtc.Value.ToString("g"));
            }
            // The server's ArrivalType string is used as is, whereas the event-args path derives
            // the type from IsSimplified.
            Type = arrivalSummary.ArrivalType;
            MovementReferenceNumber = arrivalSummary.MovementReferenceNumber;
            ArrivalId = arrivalSummary.ArrivalId;
        }

        public void UpdateViewObjectFromEventArgs(AfterCtcArrivalSavedEventArgs eventArgs)
        {
            // Unlike the summary constructor, a missing StatusDate still shows the bare Status
            // text. For example, status "Accepted" with a date gives "Accepted" followed by the
            // short date and time.
            Status = eventArgs.StatusDate != null
                         ? string.Format("{0} {1}", eventArgs.Status, eventArgs.StatusDate.Value.ToString("g"))
                         : eventArgs.Status;
            MovementReferenceNumber = eventArgs.MovementReferenceNumber;
            // Maps the flag to the fixed labels "Simplified" or "Normal".
            Type = eventArgs.IsSimplified ? "Simplified" : "Normal";
            ArrivalId = eventArgs.ArrivalId;
        }

        #region INotifyProperty Implemenation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
