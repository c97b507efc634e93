/*
 * Drives a dialog that shows a title and read-only text. The constructor builds a close command
 * and binds the view to this presenter. Show passes the texts, size and optional skin to the view.
 * Closing publishes CloseViewEvent carrying the view, for whatever subscriber handles closing.
 */
using System.Drawing;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Core.ShowInformationDialogEditor
{
    public class ShowInformationDialogPresenter : IShowInformationDialogPresenter
    {
        private readonly IEventAggregator m_EventAggregator;

        public IShowInformationDialogView View { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CloseCommand { get; private set; }

        public ShowInformationDialogPresenter(IShowInformationDialogView view, IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory)
        {
            View = view;
            m_EventAggregator = eventAggregator;

            // The command wraps CloseCommandHandler, which the view runs from its Close button.
            CloseCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseCommandHandler);

            // Assigned after CloseCommand exists, so the view never sees a presenter without a
            // command.
            View.Presenter = this;
        }

        /// <summary>
        /// The command argument is ignored.
        /// </summary>
        private void CloseCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        public void Show(string dialogToolBarCaption, string dialogEditorTitle, string dialogEditorMainContent, Size dimensionsOfInformationEditor, string skinName)
        {
            View.SetupView(dialogToolBarCaption, dialogEditorTitle, dialogEditorMainContent, dimensionsOfInformationEditor, skinName);
        }

        /// <summary>
        /// Passes a null skin, which makes the view leave the skin entry out of its info.
        /// </summary>
        public void Show(string dialogToolBarCaption, string dialogEditorTitle, string dialogEditorMainContent, Size dimensionsOfInformationEditor)
        {
            Show(dialogToolBarCaption, dialogEditorTitle, dialogEditorMainContent, dimensionsOfInformationEditor, null);
        }
    }
}
