/*
 * Wraps an air waybill text entity for a user interface, carrying its validation state, a dirty
 * flag and its own name and text. Validate asks the wrapped entity for its errors, stores them
 * with an IsValid flag and raises PropertyChanged for IsValid, routed through a UI context when
 * one is given.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillText
{
    public class AirWaybillTextViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        public readonly IAirWaybillText m_AirWaybillText;

        #region ISequoiaEntityWrapper Members

        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity WrappedEntity
        {
            get { return m_AirWaybillText; }
        }

        #endregion


        #region IHasDirtyData Members

        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }

        public IList<IValidationError> ValidationErrors { get; set; }

        public bool IsDirty { get; set; }


        /// <summary>
        /// Name and Text are plain auto-properties on this wrapper, so setting them raises no
        /// PropertyChanged and leaves IsDirty unchanged.
        /// </summary>
        public string Name { get; set; }
        public string Text { get; set; }


        public AirWaybillTextViewObject(IAirWaybillText airWaybillText)
        {
            m_AirWaybillText = airWaybillText;
        }

        public IList<IValidationError> Validate(CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext context,
                                                System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            // When IsValidated is already true, no validation runs and the stored ValidationErrors
            // are returned as they are, which is null if none were ever stored.
            if (!IsValidated)
            {
                ValidationErrors =
                    WrappedEntity.Validate(context).ToList();
                // IsValid is true only for an empty list: zero errors gives true, one or more
                // gives false.
                IsValid = !ValidationErrors.Any();

                if (PropertyChanged != null)
                    if (uiContext != null)
                    {
                        // The event is handed to the UI context through SafeInvokeAsync so
                        // handlers bound to controls run through it; without a context, handlers
                        // run on the caller's thread.
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this,
                                                                       new PropertyChangedEventArgs(
                                                                           this.GetMemberName(y => y.IsValid))));
                    }
                    else
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
            }

            return ValidationErrors;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
