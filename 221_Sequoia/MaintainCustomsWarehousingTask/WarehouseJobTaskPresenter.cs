/*
 * Drives the customs warehouse task panel. The constructor builds the open-stock command, then
 * hands itself to the view. SetView copies the task's stock header into a single view object and
 * binds it. Running the command, by menu or double-click, publishes the prefixed stock number as
 * an OpenStockHeaderEvent.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask
{
    public class WarehouseJobTaskPresenter : JobTaskPresenterBase, ICustomsWarehouseJobTaskPresenter
    {
        private readonly ICustomsWarehouseJobTaskView m_View;
        private readonly IEventAggregator m_EventAggregator;
        private readonly CustomsWarehouseJobTaskStatusViewObject m_ViewObject;

        public ICommand OpenStockHeaderRecordCommand { get; private set; }

        /// <summary>
        /// Read from the inherited Task on every access, so each use reflects whichever task is
        /// currently loaded.
        /// </summary>
        private BusinessObjectModel.StockHeader StockHeader
        {
            get { return Task.StockHeader; }
        }

        public WarehouseJobTaskPresenter(IDelegateCommandFactory delegateCommandFactory, ICustomsWarehouseJobTaskView view, IEventAggregator eventAggregator)
        {
            m_View = view;
            m_EventAggregator = eventAggregator;
            // Same string the view assigns to its Name in its constructor.
            TaskName = "jobTask://customswarehouse.stockHeader";

            CreateCommands(delegateCommandFactory);

            m_ViewObject = new CustomsWarehouseJobTaskStatusViewObject();

            // Must follow CreateCommands: the view binds OpenStockHeaderRecordCommand inside
            // SetPresenter, and before that call the property is still null.
            m_View.SetPresenter(this);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            OpenStockHeaderRecordCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenStockHeaderRecordCommandHandler, "action://customsWarehouse/ViewStockRecord");
        }

        private void OpenStockHeaderRecordCommandHandler(object obj)
        {
            // A stock number of 1234 is published as "W1234", the same text shown in the panel's
            // stock label.
            m_EventAggregator.GetEvent<OpenStockHeaderEvent>().Publish(string.Format("W{0}", StockHeader.StockNumber));
        }

        protected override void SetView(bool isComplete)
        {
            // The view object is filled before View is assigned, so the control already holds
            // current data when it is exposed.
            SetBindingSourceOnView();
            m_View.IsComplete = isComplete;
            // The as cast leaves View null if the view is not a WinForms Control.
            View = m_View as System.Windows.Forms.Control;
        }

        private void SetBindingSourceOnView()
        {
            m_ViewObject.StockNumber = string.Format("W{0}", StockHeader.StockNumber);
            m_ViewObject.WarehouseId = StockHeader.CustomsWarehouseAuthorisation.WarehouseAuthorisation;
            m_ViewObject.IntoWarehouseDateTime = StockHeader.IntoWarehouseDateTime;

            // The same view object instance is refilled and passed on each call, and the view
            // wraps it in a new BindingSource each time.
            m_View.SetDataSource(m_ViewObject);
        }
    }
}
