/*
 * Recognises a save failure caused by a master UCR already assigned to a job and supplies alert
 * text for it. CanProvideMessageForException must run first. It records the error type that
 * AlertMessage reads when no message has been set explicitly.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    public class MasterUcrDatabaseErrorMessage : ISaveErrorMessage
    {
        private MasterUcrDatabaseErrorMessageErrorType m_ErrorType;
        private IAlertMessage m_ErrorMessage;

        public IAlertMessage AlertMessage
        {
            // A message that has been assigned wins. Otherwise a new alert is built on each read
            // from the last recorded error type.
            get { return m_ErrorMessage ?? GetErrorMessage(); }
            set { m_ErrorMessage = value; }
        }

        public string IndexName { get; set; }

        public bool CanProvideMessageForException(Exception exception)
        {
            // The reset stops a type recorded for an earlier exception from carrying over to one
            // that does not match.
            m_ErrorType = MasterUcrDatabaseErrorMessageErrorType.None;

            PersistenceManagerSaveException saveException = exception as PersistenceManagerSaveException;
            if (saveException == null)
            {
                return false;
            }
            
            // The match is a case-sensitive substring test on the exception message, so a change
            // in wording would stop it matching.
            if (exception.Message.Contains("Declaration with Master Ucr has already been assigned to Job"))
            {
                m_ErrorType = MasterUcrDatabaseErrorMessageErrorType.MasterUcrAlreadyExists;
                return true; 
            }            

            return false;
        }

        private IAlertMessage GetErrorMessage()
        {
            return new AlertMessage
            {
                MessageText = m_ErrorType == MasterUcrDatabaseErrorMessageErrorType.MasterUcrAlreadyExists ? Properties.Resources.MasterUcrAlreadyAssignedToJobErrorMessage : Properties.Resources.MasterUcrCreationFailedForUnknownReason
            };
        }

        private enum MasterUcrDatabaseErrorMessageErrorType
        {
            None,
            MasterUcrAlreadyExists
        }
    }
}
