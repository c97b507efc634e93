/*
 * Lets the console ask running services to download the latest standing data. The presenter owns
 * its user control, and the control calls BeginDownload when its button is clicked. BeginDownload
 * disables the button and publishes a multicast message through the publication service client. If
 * publishing throws, it shows an error dialog through the parent node's console and enables the
 * button again.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.LongRunningProcessHosting
{
    using System;
    using System.Collections.ObjectModel;
    using System.Text;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;

    public class DownloadStandingDataPresenter : IDownloadStandingDataPresenter
    {
        private readonly IDownloadStandingDataUserControl m_StandingDataDownloadControl;
        private readonly ScopeNode m_ParentNode;

        public object View
        {
            get { return m_StandingDataDownloadControl; }
        }

        public DownloadStandingDataPresenter(ScopeNode parentNode)
        {
            m_ParentNode = parentNode;
            // Passing this lets the control call BeginDownload. Setting Text through a Control
            // cast works because the concrete control is a UserControl.
            m_StandingDataDownloadControl = new DownloadStandingDataUserControl(this);
            ((Control)View).Text = Resources.DownloadStandingDataCaption;
        }

        public void BeginDownload()
        {
            // The button is turned back on only in the catch block, so after a successful publish
            // it stays disabled.
            m_StandingDataDownloadControl.ToggleButton(false);

            try
            {
                var publicationRequest = new PublicationMessage
                {
                    Sender = "MMC",
                    Recepient = "multicast",
                    EventOperation = Constants.DownloadStandingDataEventName
                };

                var client = new PublisherServiceClient();
                client.PublishMessageSync(publicationRequest);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                m_StandingDataDownloadControl.ToggleButton(true);
            }
        }

        private void ShowError(Exception exception)
        {
            // The dialog text is the fixed sentence, a line break, then the exception's message.
            var sb = new StringBuilder();
            sb.Append("An error occurred publishing request to download the latest standing data.");
            sb.AppendLine();
            sb.Append(exception.Message);

            var parameters = new MessageBoxParameters
            {
                Caption = "Error",
                Buttons = MessageBoxButtons.OK,
                Text = sb.ToString()
            };

            ((Node)m_ParentNode).SnapIn.Console.ShowDialog(parameters);
        }

        /// <summary>
        /// The presenter holds no settings, so Save always reports success and GetErrorList always
        /// returns an empty collection.
        /// </summary>
        public bool Save()
        {
            return true;
        }

        public Collection<string> GetErrorList()
        {
            return new Collection<string>();
        }
    }
}
