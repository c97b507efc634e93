/*
 * Wraps a supervising office entity for editing in a data-bound UI. Assigning WrappedEntity swaps
 * the entity, raises PropertyChanged for every public property so bindings refresh, and then
 * clears IsDirty. Validate asks the wrapped entity for errors, caches them with IsValid, and
 * announces IsValid, marshalling to a UI context when one is supplied. CountryDisplayName is
 * derived from Country whenever CountryDisplay is set, so Country should be assigned first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using PostSharp.Extensibility;
using PostSharp.Patterns.Diagnostics;

namespace CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
        MessageId = "0", Justification = "ISequoiaEntity is never null.")]
    [NotLogged(AttributeExclude = true)]
    [NotLoggedExceptions(AttributeExclude = true, AttributeReplace = false)]
    public class QuasalixSupervisingOfficeViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        #region Fields

        private string m_CountryDisplay;
        private string m_CountryDisplayName;
        private IQuasalixSupervisingOffice m_QuasalixSupervisingOffice;

        #endregion

        #region Wrapped Entity Properties

        public bool IsDirty { get; set; }

        public ISequoiaEntity WrappedEntity
        {
            get { return m_QuasalixSupervisingOffice; }
            set
            {
                // The cast throws InvalidCastException for any other entity type, while null
                // passes through and makes IsDefault throw later.
                m_QuasalixSupervisingOffice = (IQuasalixSupervisingOffice) value;

                // Reflection covers every public property, including IsDirty and WrappedEntity
                // itself, so each bound control re-reads its value from this object.
                foreach (var propertyInfo in GetType().GetProperties())
                {
                    RaisePropertyChanged(propertyInfo.Name);
                }

                // Cleared only after the notifications, so a listener that sets IsDirty while
                // handling them is overridden and a freshly loaded entity starts clean.
                IsDirty = false;
            }
        }

        public bool? IsValid
        {
            get;
            set;
        }

        public bool IsValidated
        {
            get;
            set;
        }

        public IList<IValidationError> ValidationErrors
        {
            get;
            set;
        }

        #endregion

        #region Wrapped Entity Custom Properties

        public bool IsDefault
        {
            // Read straight from the entity on every call, and no change event is raised for it
            // apart from the one in the WrappedEntity setter.
            get { return m_QuasalixSupervisingOffice.IsDefault; }
        }

        #endregion

        #region Wrapped Entity Scalar Properties

        [DiagnosticsMarkup(kind: MarkKind.Caret)]
        public string Name { get; set; }

        [DiagnosticsMarkup]
        public string Street { get; set; }

        [DiagnosticsMarkup]
        public string City { get; set; }

        [DiagnosticsMarkup]
        public string PostCode { get; set; }

        #endregion

        #region Wrapped Entity Lookup Properties

        public Guid CountryId { get; set; }

        [DiagnosticsMarkup]
        public string CountryDisplay
        {
            get { return m_CountryDisplay; }
            set
            {
                if (value == "?") // "?" is an invalid link strings added by Devforce as a result of looking up items in the database... 
                    value = string.Empty;

                m_CountryDisplay = value;
                // Uses whatever Country holds at this moment: if Country is null the name becomes
                // empty. Setting Country alone raises nothing and leaves this name stale.
                CountryDisplayName = Country == null ? string.Empty : Country.CountryName;
                RaisePropertyChanged(this.GetMemberName(x => x.CountryDisplay));
            }
        }

        public string CountryDisplayName
        {
            get { return m_CountryDisplayName; }
            set
            {
                m_CountryDisplayName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CountryDisplayName));
            }
        }

        [DiagnosticsMarkup(kind: MarkKind.Started)]
        public ICountryLookup Country { get; set; }

        #endregion

        #region Constructor

        public QuasalixSupervisingOfficeViewObject(IQuasalixSupervisingOffice quasalixSupervisingOffice)
        {
            // No change events are raised and IsDirty keeps its default of false.
            m_QuasalixSupervisingOffice = quasalixSupervisingOffice;
        }

        #endregion

        #region Validate

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // While IsValidated is true, the cached ValidationErrors is returned unchanged. That
            // is null if the entity check has never run.
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // An empty error list gives IsValid true, and any error gives false.
                IsValid = !ValidationErrors.Any();

                // Objects using this object will not be notified of the calculated IsValid property 
                // 'cause  it is computed not set, so raise an event telling the world!
                if (PropertyChanged != null)
                {
                    // With a UI context the event is queued asynchronously and may arrive after
                    // Validate has returned. Without one it fires synchronously on the calling
                    // thread.
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this,
                            new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this,
                            new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            return ValidationErrors;
        }

        #endregion

        #region RaisePropertyChanged

        /// <summary>
        /// Raises the property-changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property changed.</param>
        private void RaisePropertyChanged(string propertyName)
        {
            // Skipping the call when there are no subscribers avoids a NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
