/*
 * Presents one transit declaration summary in the movement editor, filled from either a server
 * summary or the event arguments raised after a declaration is saved. Every displayed value sits
 * in a field behind a property that raises PropertyChanged. The event-args constructor and
 * UpdateViewObjectFromEventArgs share one code path, so an existing row can be refreshed after
 * each save. DeclarationId is the only value that changes without notification.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Server.Client.CtcService;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    /// <summary>
    ///     Re-represents the dynamically generated object used to pass data back from the web service into the UI.
    ///     Necessary to add notify property change logic to the dynamic proxy objects
    /// </summary>
    public class CtcDeclarationSummaryViewObject : INotifyPropertyChanged
    {
        #region Private Fields

        string m_LocalReferenceNumber;
        string m_MovementReferenceNumber;
        string m_Status;
        string m_Type;
        string m_GuaranteeReference;
        decimal? m_ReferenceAmount;
        /// <summary>
        /// Backing store for StatusCode, which both sources always copy, so it carries a code even
        /// when the Status text is left unset.
        /// </summary>
        int m_StatusCode;

        #endregion

        #region Interface and Unmapped Properties

        /// <summary>
        /// A plain auto-property with no change event; code that watches PropertyChanged will not
        /// see identity changes.
        /// </summary>
        public Guid DeclarationId { get; set; }

        public string LocalReferenceNumber
        {
            get { return m_LocalReferenceNumber; }
            set
            {
                m_LocalReferenceNumber = value;
                OnPropertyChanged("LocalReferenceNumber");
            }
        }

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

        public string GuaranteeReference
        {
            get { return m_GuaranteeReference; }
            set
            {
                m_GuaranteeReference = value;
                OnPropertyChanged("GuaranteeReference");
            }
        }

        public decimal? ReferenceAmount
        {
            get { return m_ReferenceAmount; }
            set
            {
                m_ReferenceAmount = value;
                OnPropertyChanged("ReferenceAmount");
            }
        }

        #endregion

        /// <summary>
        /// Delegates to UpdateViewObjectFromEventArgs, so when StatusDate is null, Status starts as
        /// null.
        /// </summary>
        public CtcDeclarationSummaryViewObject(AfterCtcDeclarationSavedEventArgs eventArgs)
        {
            UpdateViewObjectFromEventArgs(eventArgs);
        }

        public CtcDeclarationSummaryViewObject(CtcDeclarationSummary declarationSummary)
        {
            // The properties are assigned one by one, so a listener already attached would receive
            // one event per assignment.
            LocalReferenceNumber = declarationSummary.LocalReferenceNumber;
            // The status text is built only when a time exists, as the status followed by the "g"
            // short date and time. Without a time, Status stays null.
            if (declarationSummary.LatestStatusTimeUtc != null)
            {
                Status = string.Format("{0} {1}", declarationSummary.LatestStatus,
                                       declarationSummary.LatestStatusTimeUtc.Value.ToString("g"));
            }
            StatusCode = declarationSummary.StatusCode;
            // The boolean becomes one of the two fixed labels "Simplified" or "Normal", matching
            // the event-args path.
            Type = declarationSummary.IsSimplified ? "Simplified" : "Normal";
            GuaranteeReference = declarationSummary.GuaranteeReference;
            // Nullable, so a declaration with no reference amount passes null through.
            ReferenceAmount = declarationSummary.ReferenceAmount;
            MovementReferenceNumber = declarationSummary.MovementReferenceNumber;
            DeclarationId = declarationSummary.DeclarationId;
        }

        public void UpdateViewObjectFromEventArgs(AfterCtcDeclarationSavedEventArgs eventArgs)
        {
            // When StatusDate is null, the Status text is not touched and keeps any earlier value,
            // but StatusCode below is still overwritten.
            if (eventArgs.StatusDate != null)
            {
                Status = string.Format("{0} {1}", eventArgs.Status,
                                       eventArgs.StatusDate.Value.ToString("g"));
            }
            // Each of the following assignments raises its own PropertyChanged, in the order
            // written here.
            StatusCode = eventArgs.StatusCode;
            ReferenceAmount = eventArgs.ReferenceAmount;
            MovementReferenceNumber = eventArgs.MovementReferenceNumber;
            Type = eventArgs.IsSimplified ? "Simplified" : "Normal";
            // The event args name this GuaranteeReferenceNumber; it lands in the
            // GuaranteeReference property.
            GuaranteeReference = eventArgs.GuaranteeReferenceNumber;
            LocalReferenceNumber = eventArgs.LocalReferenceNumber;
            // Set last and silently, because DeclarationId has no notification.
            DeclarationId = eventArgs.DeclarationId;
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
