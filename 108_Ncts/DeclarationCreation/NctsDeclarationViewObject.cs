/*
 * View model behind the declaration creation dialog, holding the chosen procedure type, the
 * profile and a movement. Each setter stores its value and raises PropertyChanged with the
 * property's name, even when the value has not changed. ValidateThis reports which of the
 * mandatory choices are still missing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationCreation
{
    public class NctsDeclarationViewObject : INotifyPropertyChanged
    {
        #region Public Properties

        public ProcedureType ProcedureType
        {
            get { return m_ProcedureType; }
            set
            {
                m_ProcedureType = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.ProcedureType));
            }
        }

        public NctsProfile NctsProfile
        {
            get { return m_NctsProfile; }
            set
            {
                m_NctsProfile = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.NctsProfile));
            }
        }

        public NctsMovement NctsMovement
        {
            get { return m_NctsMovement; }
            set
            {
                m_NctsMovement = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.NctsMovement));
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// This is an iterator, so the checks run only when the result is enumerated, and each
        /// enumeration reads the current values again.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateThis()
        {
            if (ProcedureType.IsBusinessObjectNull())
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Resources.NctsDeclarationViewObjectProcedureTypeMandatory,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ProcedureTypeMandatory"
                };
            }

            // Checked independently of the procedure type, so with neither chosen both failures
            // are yielded. An empty sequence means both are set, and NctsMovement is not checked.
            if (NctsProfile.IsBusinessObjectNull())
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Resources.NctsProfileIsRequiredMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ProfileMandatory"
                };
            }
        }
        #endregion Public Methods

        #region Private methods
        private void RaisePropertyChangedNotification(string propName)
        {
            // With no subscribers, the notification is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion
        #region Private Members

        /// <summary>
        /// Backing fields, written only through the property setters so that each change is
        /// announced.
        /// </summary>
        private ProcedureType m_ProcedureType;
        private NctsProfile m_NctsProfile;
        private NctsMovement m_NctsMovement;

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
