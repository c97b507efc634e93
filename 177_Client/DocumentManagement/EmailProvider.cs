/*
 * Opens the user's mail client with a new message that carries the given files, using a MAPI mail
 * message, and logs any failure instead of passing it to the caller.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.MapiMail;
    using Interface.Services;

    public class EmailProvider : IEmailProvider
    {
        #region Fields

        /// <summary>
        /// One logger is shared by all instances and named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructors and Destructors

        public EmailProvider(IMessageBoxService messageBoxService)
        {
            this.MessageBoxService = messageBoxService;
        }

        #endregion

        #region Protected Properties

        protected IMessageBoxService MessageBoxService { get; private set; }

        #endregion

        #region Public Methods

        public void CreateEmailWithAttachments(IEnumerable<string> attachments)
        {
            try
            {
                var email = new MapiMailMessage();
                email.Files.AddRange(attachments);
                // Files must be added before the dialog is shown so that they appear in the
                // message.
                email.ShowDialog();
            }
            catch (MapiMailException ex)
            {
                // Mail-specific errors are logged apart from other errors, and neither kind is
                // rethrown, so the caller gets no sign of failure.
                Logger.Error(x => x.Message("An error occurred when trying to open the email client. The error is: ").Exception(ex));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when trying to open the email client. The error is: ").Exception(ex));
            }
        }

        #endregion
    }
}
