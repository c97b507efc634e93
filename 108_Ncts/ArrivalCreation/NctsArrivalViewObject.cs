/*
 * Holds the two choices made before an arrival is created, a procedure type and an NCTS profile,
 * and reports changes to them to anything bound to this object. Each setter stores the value and
 * then raises PropertyChanged with the property's name, obtained through GetMemberName on a lambda
 * rather than typed as a string. ValidateThis checks both values lazily and yields one error for
 * each missing value, so an empty sequence means the input is complete.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalCreation
{
    public class NctsArrivalViewObject : INotifyPropertyChanged
    {
        #region Private fields

        ProcedureType m_ProcedureType;
        NctsProfile m_NctsProfile;

        #endregion

        #region Public Properties

        public ProcedureType ProcedureType
        {
            get { return m_ProcedureType; }
            set { m_ProcedureType = value; RaisePropertyChangedNotification(this.GetMemberName(x => x.ProcedureType)); }
        }

        public NctsProfile NctsProfile
        {
            get { return m_NctsProfile; }
            set { m_NctsProfile = value; RaisePropertyChangedNotification(this.GetMemberName(x => x.NctsProfile)); }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Validates the user input
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateThis()
        {
            // Emptiness is judged by BusinessObjectFunctions.IsBusinessObjectNull rather than a
            // plain null test; the two checks are independent, so with neither value set the
            // caller receives two results.
            if (BusinessObjectFunctions.IsBusinessObjectNull(ProcedureType))
                yield return new FailedValidationResult
                {
                    ErrorMessage = Resources.NctsDeclarationViewObjectProcedureTypeMandatory,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ProcedureTypeMandatory"
                };

            if (BusinessObjectFunctions.IsBusinessObjectNull(NctsProfile))
                yield return new FailedValidationResult
                {
                    ErrorMessage = Resources.NctsProfileIsRequiredMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ProfileMandatory"
                };

        }

        #endregion

        #region Private methods
        private void RaisePropertyChangedNotification(string propName)
        {
            // The event field is null while nothing is subscribed, so this check avoids a
            // NullReferenceException before any control is bound.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
