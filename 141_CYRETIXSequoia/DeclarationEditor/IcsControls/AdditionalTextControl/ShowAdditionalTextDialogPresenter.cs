/*
 * Runs the modal dialog that edits one block of additional text. SetupPresenter builds the view
 * object from the current text and configures the view. The OK button and the Yes answer on the
 * save prompt both go through AcceptChangesCommand, and GetDialogOutput hands back the edited
 * text. The host assigns AcceptCommand and CancelCommand from outside, and AcceptCommand must be
 * set before changes can be accepted. The view object's IsDirty flag decides whether closing asks
 * the user to save.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using System;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl
{
    public class ShowAdditionalTextDialogPresenter : IShowAdditionalTextDialogPresenter, IModalDialogPresenter, IShowAdditionalTextDialogHostPresenter, INotifyPropertyChanged
    {
        #region Member Variables

        private readonly IShowAdditionalTextDialogView m_View;
        private readonly IMessageBoxService m_MessageBoxService;
        private AdditionalTextDialogViewObject m_ViewObject;
        private AdditionalTextDialogArgs m_AdditionalTextDialogArgs;

        #endregion

        #region Properties

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptChangesCommand { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
        
        #endregion

        #region Constructor

        /// <summary>
        /// Commands are created before the view gets its presenter, so the view's OK handler always
        /// finds AcceptChangesCommand.
        /// </summary>
        public ShowAdditionalTextDialogPresenter(IDelegateCommandFactory delegateCommandFactory, IMessageBoxService messageBoxService, IShowAdditionalTextDialogView view)
        {
            m_View = view;
            m_MessageBoxService = messageBoxService;
            CreateCommands(delegateCommandFactory);
            m_View.SetupPresenter(this);
        }

        #endregion

        #region IModalDialogPresenter Implementation
        
        /// <summary>
        /// Valid only after SetupPresenter has run; it returns whatever AdditionalText holds,
        /// including null.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_ViewObject.AdditionalText;
        }

        #endregion

        #region IValueListDialogPresenter Implementation

        /// <summary>
        /// The maximum length is applied only when one is given; otherwise the editor keeps its own
        /// limit, which is 512 in the designer.
        /// </summary>
        public void SetupPresenter(string currentText, AdditionalTextDialogArgs additionalListDialogArgs)
        {
            m_AdditionalTextDialogArgs = additionalListDialogArgs;
            m_ViewObject = new AdditionalTextDialogViewObject(currentText);
            m_View.SetDialogCaption(additionalListDialogArgs.DialogCaption);
            m_View.SetBindingSource(m_ViewObject);
            if (additionalListDialogArgs.MaxTextLength != null)
            {
                m_View.SetMaxTextLength(additionalListDialogArgs.MaxTextLength.Value);
            }
        }

        #endregion

        #region IShowAdditionalTextDialogHostPresenter Implementation
        
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        /// <summary>
        /// IsDirty is cleared after accepting, so a later close does not prompt to save again. An
        /// invalid view stops both steps.
        /// </summary>
        private void AcceptChangesCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }
            AcceptCommand.Execute(obj);
            m_ViewObject.IsDirty = false;
        }

        /// <summary>
        /// When validation fails or nothing changed, cancel is left as the caller passed it; only
        /// valid, dirty text leads to the save prompt.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_View.Validate())
            {
                return;
            }
            if (m_ViewObject.IsDirty)
            {
                PromptUserToSaveAndProcess(out cancel);
            }
        }

        /// <summary>
        /// Cancel keeps the host open, No closes and discards the edits, and Yes accepts through
        /// AcceptChangesCommand before closing. Any other result throws.
        /// </summary>
        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            var response = m_MessageBoxService.PromptSave();
            switch (response)
            {
                case PromptSaveResult.Cancel:
                    cancel = true;
                    return;
                case PromptSaveResult.No:
                    cancel = false;
                    return;
                case PromptSaveResult.Yes:
                    AcceptChangesCommand.Execute(null);
                    cancel = false;
                    return;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
