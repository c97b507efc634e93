using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Persistence Save Failure behaviour for displaying exceptions to users.
    /// </summary>
    public class ErrorMessageHandlerBehaviour : ISaveFailedBehaviour, IEnumerable<ISaveErrorMessage>
    {
        /// <summary>
        /// Gets the Message Box service used to display error warnings.
        /// </summary>
        protected IMessageBoxService MessageBox
        {
            get; private set;
        }

        /// <summary>
        /// Contains the list of possible warnings to use in a specified order to show user, using the first one that matches a set of exception criteria.
        /// </summary>
        protected List<ISaveErrorMessage> ErrorMessages = new List<ISaveErrorMessage>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorMessageHandlerBehaviour"/> class.
        /// </summary>
        /// <param name="messageboxService">The messagebox service.</param>
        public ErrorMessageHandlerBehaviour(IMessageBoxService messageboxService)
        {
            MessageBox = messageboxService;
        }

        /// <summary>
        /// Adds an error warning messaage that can act as a response to an exception that can cause a save failure.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        public ErrorMessageHandlerBehaviour AddMessage(ISaveErrorMessage errorMessage)
        {
            ErrorMessages.Add(errorMessage);

            return this;
        }

        /// <summary>
        /// Displays an error warning message to the user in response to an exception that can arise
        /// from an attempt to save an entity.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="handled">if set to <c>true</c> [handled].</param>
        public void HandleFailure(System.Exception exception, ref bool handled)
        {

            var messageNotice = ErrorMessages
                .Where(m => m.CanProvideMessageForException(exception) &&
                       m.AlertMessage != null && !string.IsNullOrEmpty(m.AlertMessage.MessageText))
                .Select(m => new
                                {
                                    WindowCaption = string.IsNullOrEmpty(m.AlertMessage.WindowCaption) ? Resources.DefaultSaveErrorCaption : m.AlertMessage.WindowCaption,
                                    MainInstruction = string.IsNullOrEmpty(m.AlertMessage.MainInstruction) ? Resources.DefaultSaveErrorMessage : m.AlertMessage.MainInstruction,
                                    MessageText = m.AlertMessage.MessageText,
                                    Icon = m.AlertMessage.Icon == DialogIcon.None ? DialogIcon.Error : m.AlertMessage.Icon
                                })
                .FirstOrDefault();

            if (messageNotice == null)
            {
                return;
            }

            MessageBox.Alert(messageNotice.WindowCaption, messageNotice.MainInstruction, messageNotice.MessageText, messageNotice.Icon);

            handled = true;

            // rethrow so that other Failure notifiers can get it
            throw exception;
        }

        public IEnumerator<ISaveErrorMessage> GetEnumerator()
        {
            return ErrorMessages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
