/*
 * Shows a modal prompt for confirmation notes. It returns the entered text, or null when the
 * dialog does not end with OK. ShowDialog resets the notes, gives the view this presenter and the
 * confirmation type, then waits in the modal dialog service; afterwards the notes are read back
 * from the shared view object. Every change to the notes re-checks ReturnValueSelectedCommand.
 * That command is enabled only for non-empty notes and, once the view validates, runs the
 * externally assigned AcceptCommand. HostClosed detaches the change handler.
 */
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation
{
    public class FinalisationConfirmationPresenter : IFinalisationConfirmationPresenter, IModalDialogPresenter
    {
        private readonly IFinalisationConfirmationView m_View;

        private readonly IModalDialogService m_ModalDialogService;

        /// <summary>
        /// Created once and reused for every showing; InitialiseViewObject clears its notes rather
        /// than replacing the object.
        /// </summary>
        private FinalisationConfirmationViewObject m_ViewObject;

        public object View { get { return m_View; } }
        public object ViewObject { get { return m_ViewObject; } }
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Assigned from outside; OnReturnValueSelected executes it, so it must be set before the
        /// select command can run.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public ICommand ReturnValueSelectedCommand { get; private set; }
        
        public FinalisationConfirmationPresenter(IFinalisationConfirmationView view,
            IModalDialogService modalDialogService,
            IDelegateCommandFactory delegateCommandFactory)
        {
            m_View = view;
            m_ModalDialogService = modalDialogService;
            // Runs before CreateCommands, so the view object already exists when the can-execute
            // check first reads its notes.
            InitialiseViewObject();
            CreateCommands(delegateCommandFactory);
        }

        public object GetDialogOutput()
        {
            return m_ViewObject.Notes;
        }

        public string ShowDialog(FinalisationConfirmationType finalisationConfirmationType)
        {
            // Clears notes left from an earlier showing, so each dialog starts empty and the
            // select command starts disabled.
            InitialiseViewObject();
            m_View.SetPresenter(this, finalisationConfirmationType);

            object result;
            // The out result is not read; on OK the notes come straight from the view object.
            if (m_ModalDialogService.ShowDialog(this, out result) != MessageDialogResult.OK)
            {
                return null;
            }

            return m_ViewObject.Notes;
        }

        public void HostClosed()
        {
            if (m_ViewObject != null)
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }

        private void InitialiseViewObject()
        {
            if(m_ViewObject == null)
                m_ViewObject = new FinalisationConfirmationViewObject();
            // Detaching before the reset stops the Notes assignment from reaching
            // OnViewObjectPropertyChanged. In the constructor that handler would cast a command
            // that does not exist yet. Detaching before attaching also keeps repeated calls from
            // subscribing twice.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.Notes = string.Empty;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ((DelegateCommand<object>)ReturnValueSelectedCommand).RaiseCanExecuteChanged();
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            ReturnValueSelectedCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                OnReturnValueSelected,
                CanExecuteSelectReturnValue);
        }

        private bool CanExecuteSelectReturnValue(object arg)
        {
            // Null or empty notes, as right after a reset, keep the command disabled.
            return !string.IsNullOrEmpty(m_ViewObject.Notes);
        }

        private void OnReturnValueSelected(object obj)
        {
            // If the view reports invalid input, AcceptCommand is not run.
            if(m_View.Validate())
                AcceptCommand.Execute(obj);
        }

        private class FinalisationConfirmationViewObject : INotifyPropertyChanged
        {
            private string m_Notes;
            public string Notes
            {
                get { return m_Notes; }
                set
                {
                    m_Notes = value;
                    // Raises the event on every assignment, even when the value is unchanged.
                    OnPropertyChanged(this.GetMemberName(x => x.Notes));
                }
            }

            protected virtual void OnPropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs(propertyName));
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}  
