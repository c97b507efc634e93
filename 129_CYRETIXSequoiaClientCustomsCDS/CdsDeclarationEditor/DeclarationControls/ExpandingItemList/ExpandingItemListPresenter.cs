/*
 * Hosts a grid of declaration items bound straight to a host's items binding source, inside the
 * expandable list view. Setup stores the expanded height, builds the named grid layout, binds it,
 * and wires double-click to toggle the view between collapsed and expanded height. TearDown tells
 * the grid its host has closed, and does nothing else.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ExpandingItemListPresenter : IExpandingItemListPresenter
    {
        private readonly ISequoiaEntityGridPresenter<CdsDeclarationItemViewObject> m_GridPresenter;

        private ICommand GridDoubleClickCommand { get; set; }
        public IExpandingItemListView View { get; }

        public ExpandingItemListPresenter(
            IExpandingItemListView view,
            ISequoiaEntityGridPresenter<CdsDeclarationItemViewObject> gridPresenter,
            IDelegateCommandFactory commandFactory)
        {
            m_GridPresenter = gridPresenter;
            CreateCommands(commandFactory);
            View = view;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            GridDoubleClickCommand = commandFactory.CreateDelegateCommand<object>(GridDoubleClickCommandHandler);
        }

        private void GridDoubleClickCommandHandler(object obj)
        {
            View.ToggleExpandCollapseView();
        }

        public void Setup(string gridBuilderName, IHostImportExportItemsViewObject viewObject, int expandedHeight)
        {
            View.SetViewHeight(expandedHeight);

            m_GridPresenter.BuildGrid(gridBuilderName);
            // The grid shares the host's binding source itself rather than a chained child list,
            // so selecting a row in the grid moves the host's current item.
            m_GridPresenter.DataSource = viewObject.ItemsBindingSource;
            m_GridPresenter.DoubleClickCommand = GridDoubleClickCommand;

            View.SetHostedControl(m_GridPresenter.View);
        }

        public void TearDown()
        {
            m_GridPresenter?.HostClosed();
        }
    }
}
