/*
 * Shows the summary of one set of transit unloading remarks, taken from either a server summary or
 * the event arguments raised after the remarks are saved. The values are turned into display
 * strings for status, unloading date and completion, then stored in fields behind properties that
 * raise PropertyChanged. UpdateViewObjectFromEventArgs also refreshes an existing object after a
 * later save.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Server.Client.CtcService;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    public class CtcUnloadingRemarksSummaryViewObject : INotifyPropertyChanged
    {
        #region Private Fields

        string m_MovementReferenceNumber;
        string m_Status;
        /// <summary>
        /// The date is kept as already formatted text, not as a DateTime, so sorting a bound column
        /// on it is by string.
        /// </summary>
        string m_UnloadingDate;
        /// <summary>
        /// Text rather than bool: "Yes" or "No" from a summary, or whatever string the event args
        /// supply.
        /// </summary>
        string m_UnloadingComplete;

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

        public string UnloadingComplete
        {
            get { return m_UnloadingComplete; }
            set
            {
                m_UnloadingComplete = value;
                OnPropertyChanged("UnloadingComplete");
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

        public string UnloadingDate
        {
            get { return m_UnloadingDate; }
            set
            {
                m_UnloadingDate = value;
                OnPropertyChanged("UnloadingDate");
            }
        }

        /// <summary>
        /// Plain auto-property; assigning it raises no event.
        /// </summary>
        public Guid UnloadingRemarksId { get; set; }

        #endregion

        public CtcUnloadingRemarksSummaryViewObject(CtcUnloadingRemarksSummary unloadingRemarksSummary)
        {
            MovementReferenceNumber = unloadingRemarksSummary.MovementReferenceNumber;
            UnloadingRemarksId = unloadingRemarksSummary.UnloadingRemarksId;
            // Without a status time the bare LatestStatus is shown; with one, the status is
            // followed by the time in "g" short date and time form.
            Status = unloadingRemarksSummary.LatestStatusTimeUtc == null
                         ? unloadingRemarksSummary.LatestStatus
                         : string.Format("{0} {1}", unloadingRemarksSummary.LatestStatus,
                                         unloadingRemarksSummary.LatestStatusTimeUtc.Value.ToString("g"));
            // A null date, or one equal to DateTime.MinValue, leaves UnloadingDate unset (null).
            // Any other date is formatted with "d", the culture's short date.
            if (unloadingRemarksSummary.UnloadingDate != null)
            {
                if (unloadingRemarksSummary.UnloadingDate != null &&
                    unloadingRemarksSummary.UnloadingDate != DateTime.MinValue)
                {
                    UnloadingDate = unloadingRemarksSummary.UnloadingDate.Value.ToString("d");
                }
            }
            // Maps the boolean to the fixed texts "Yes" or "No".
            UnloadingComplete = unloadingRemarksSummary.UnloadingComplete ? "Yes" : "No";
        }

        public CtcUnloadingRemarksSummaryViewObject(AfterCtcUnloadingRemarksSavedEventArgs eventArgs)
        {
            // Shares the update path, so a new row from event args matches a refreshed one.
            UpdateViewObjectFromEventArgs(eventArgs);
        }

        public void UpdateViewObjectFromEventArgs(AfterCtcUnloadingRemarksSavedEventArgs eventArgs)
        {
            // The status text is copied as is, with no time appended, unlike the summary
            // constructor.
            Status = eventArgs.Status;
            MovementReferenceNumber = eventArgs.MovementReferenceNumber;
            UnloadingRemarksId = eventArgs.UnloadingRemarksId;
            // DateTime.MinValue stands for no date here and shows as an empty string. Any other
            // date is formatted with "d".
            UnloadingDate = eventArgs.UnloadingDate != DateTime.MinValue ? eventArgs.UnloadingDate.ToString("d") : string.Empty;
            // Already a string in the event args, so it is copied without any Yes or No mapping.
            UnloadingComplete = eventArgs.UnloadingComplete;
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
