/*
 * Drives a viewer that shows one EDI message with its declaration reference and closes on request.
 * The constructor stores the view, builds CloseCommand and then hands itself to the view, which
 * binds that command. DisplayMessage builds the reference string, converts the raw content and
 * pushes both to the view in one call. Closing publishes CloseViewEvent with the view as payload.
 */
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Edi;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.EdiMessageViewer
{
    public class EdiMessagePresenter : IEdiMessagePresenter
    {
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Created on the first ConvertMessage call and reused for every later message.
        /// </summary>
        private MessageContentConverter m_MessageConverter;

        public IEdiMessageView View { get; private set; }
        public ICommand CloseCommand { get; private set; }
        
        public EdiMessagePresenter(IEdiMessageView view, IDelegateCommandFactory delegateCommandFactory, IEventAggregator eventAggregator)
        {

            m_EventAggregator = eventAggregator;
            View = view;
            // Must run before SetPresenter, because the view binds CloseCommand when it is handed
            // the presenter.
            CreateCommands(delegateCommandFactory);
            View.SetPresenter(this);
        }

        public void DisplayMessage(string messageContent, string declarationUcr, string declarationUcrPartNumber)
        {
            // UCR "X" with part "2" gives "X-2"; a null or empty part number gives the UCR alone.
            var declarationReference = string.IsNullOrEmpty(declarationUcrPartNumber)
                                         ? declarationUcr
                                         : string.Format("{0}-{1}", declarationUcr, declarationUcrPartNumber);

            View.SetViewData(declarationReference, ConvertMessage(messageContent));
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CloseCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseCommandHandler);
        }

        private void CloseCommandHandler(object obj)
        {
            // The view itself is the payload, so subscribers can tell which view to close.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private string ConvertMessage(string messageContent)
        {
            if (m_MessageConverter == null)
                m_MessageConverter = new MessageContentConverter();

            return m_MessageConverter.Convert(messageContent);
        }
    }
}
