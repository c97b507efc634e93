/*
 * Connects an explanation view to a close command. The constructor stores the view and event
 * aggregator, wraps the private close handler in a command, then registers itself on the view.
 * Executing CloseCommand publishes CloseViewEvent with the view as payload, so whichever
 * subscriber handles that event does the actual closing.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    using Microsoft.Practices.Composite.Events;

    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;

    public class AncilliaryChargesExplanationPresenter : IAncilliaryChargesExplanationPresenter
    {
        #region Fields

        readonly AncilliaryChargesExplanationView m_View;
        readonly IEventAggregator m_EventAggregator;
        #endregion

        #region Constructors
        public AncilliaryChargesExplanationPresenter(AncilliaryChargesExplanationView view, IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory)
        {
            m_View = view;
            m_EventAggregator = eventAggregator;

            CloseCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseCommandHandler);

            // Assigned after CloseCommand is created, so the command is already non-null when the
            // view receives this presenter.
            m_View.Presenter = this;
        }
        #endregion

        #region IPresenter Members
        public IAncilliaryChargesExplanationView View
        {
            get { return m_View; }
        }

        public ICommand CloseCommand { get; private set; }
        #endregion

        #region Methods

        private void CloseCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }
        #endregion
    }
}
