/*
 * A modal lookup dialog lets the user filter a caller-supplied list of stock item product codes by
 * code or description and pick one. Initialize reads the "ProductCodes" list and an optional
 * "LookupText" from NamedParameters and builds the grid. It then runs PerformLookupCommand with
 * that text, and each distinct filter rebinds the grid to a new BindingSource over the matching
 * items. DoLookup shows the dialog through the modal dialog service and returns the grid's current
 * item only on OK. NamedParameters must be set before Initialize, and AcceptCommand before the
 * accept button or a grid double-click fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
    public class ProductCodeLookupPresenter : ISequoiaEntityDefaultLookupPresenter, ILookupContentPresenter, IModalDialogPresenter, IDisposable
    {
        /// <summary>
        /// Set by ParseParameters when the parameters are invalid, then shown by Initialize in the
        /// error view.
        /// </summary>
        private string m_ErrorMessage;
        private readonly ISequoiaEntityGridPresenter m_GridPresenter;
        /// <summary>
        /// Stays null until the first RefreshData. It marks that data has been bound, and
        /// GetDialogOutput reads its current row.
        /// </summary>
        private BindingSource m_BindingSource;
        private string m_LastQueryFilter;
        private IList<IStockItemProductCode> m_ProductCodes;
        private string m_LookupText;
        private readonly ISequoiaEntityDefaultLookupContentView m_View;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IErrorView m_ErrorView;
        private readonly IModalDialogService m_ModalDialogService;

        public object View { get { return m_View; } }

        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public Dictionary<string, object> NamedParameters { get; set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand PerformLookupCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        public ProductCodeLookupPresenter(ISequoiaEntityDefaultLookupContentView view, ISequoiaEntityGridPresenter<IStockItemProductCode> gridPresenter, IDelegateCommandFactory delegateCommandFactory, IErrorView errorView, IModalDialogService modalDialogService)
        {
            m_View = view;
            m_GridPresenter = gridPresenter;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ErrorView = errorView;
            m_ModalDialogService = modalDialogService;

            CreateCommands();
        }

        private void CreateCommands()
        {
            PerformLookupCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(PerformLookupCommandHandler);
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AcceptButtonClickedCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AcceptButtonClickedCommandHandler);
        }

        private void PerformLookupCommandHandler(string filterString)
        {
            // The null check lets the first call load even when the filter equals the initial null
            // of m_LastQueryFilter. Later calls with an unchanged filter skip the rebind, so the
            // grid keeps its current row.
            if (m_BindingSource != null && m_LastQueryFilter == filterString)
            {
                return;
            }
            m_LastQueryFilter = filterString;
            RefreshData();
        }

        private void RefreshData()
        {
            // A null or empty filter binds m_ProductCodes itself. Any other filter keeps items
            // whose lowercased Code or Description contains the lowercased filter, with null
            // fields treated as empty. For example, filter "A.B" matches code "xa.b1" but not
            // "xacb", because Escape makes the dot literal.
            var productCodes = string.IsNullOrEmpty(m_LastQueryFilter)
                                   ? m_ProductCodes
                                   : m_ProductCodes.Where(x =>
                                                          {
                                                              // A new Regex is built for every item tested. The
                                                              // ".*" on each side makes IsMatch a plain contains
                                                              // check.
                                                              var match = new System.Text.RegularExpressions.Regex(
                                                              string.Format(".*{0}.*",
                                                                            System.Text.RegularExpressions.Regex.Escape(m_LastQueryFilter.ToLower())));
                                                              return match.IsMatch((x.Code ?? string.Empty).ToLower()) ||
                                                                     match.IsMatch((x.Description ?? string.Empty).ToLower());
                                                          }).ToList();
            SetGridDataSource(productCodes);
        }

        private void SetGridDataSource(IList<IStockItemProductCode> productCodes)
        {
            // A fresh BindingSource on each refresh resets Current to the first matching row, or
            // to null when nothing matches.
            m_BindingSource = new BindingSource { DataSource = productCodes };
            m_GridPresenter.DataSource = m_BindingSource;
            m_GridPresenter.IsBusy = false;
            m_View.SetGridView(m_GridPresenter.View);
            m_View.SetFocusToGrid();
        }

        private void RetryCommandHandler(object obj)
        {
            RefreshData();
        }

        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            AcceptCommand.Execute(eventArgs);
        }

        public object GetDialogOutput()
        {
            // Returns null if no data was ever bound, for example after Initialize failed.
            return m_BindingSource != null ? m_BindingSource.Current : null;
        }

        public void Dispose()
        {
        }

        public void Initialize()
        {
            // The && short-circuits, so the grid is built only when the parameters parse.
            var initializeSuccessful = ParseParameters() && SetupGrid();
            if (initializeSuccessful)
            {
                SetupView();
                // Since m_BindingSource is still null at this point, this call always loads the
                // grid, even with no lookup text.
                PerformLookupCommand.Execute(m_LookupText);
                return;
            }

            // On failure the error view takes the grid's place in the dialog, so the user sees the
            // message instead of an empty list.
            m_ErrorView.ActivityName = "setting up lookup dialog";
            m_ErrorView.ErrorCode = "7700001";
            m_ErrorView.ErrorMessage = m_ErrorMessage;
            m_View.SetGridView(m_ErrorView as Control);
        }

        public object DoLookup()
        {
            object output;
            // The output from the dialog service is discarded unless the result is OK, so
            // cancelling yields null.
            if (m_ModalDialogService.ShowDialog(this, out output) == MessageDialogResult.OK)
            {
                return output;
            }
            return null;
        }

        private bool ParseParameters()
        {
            object passedParameter;
            // A missing key leaves passedParameter null, which fails the type test below.
            NamedParameters.TryGetValue("ProductCodes", out passedParameter);
            if (!(passedParameter is IList<IStockItemProductCode>))
            {
                m_ErrorMessage = "A List needs to be passed into this lookup content presenter as a named parameter ProductCodes";
                return false;
            }
            m_ProductCodes = (IList<IStockItemProductCode>) passedParameter;

            object lookupText;
            
            if (NamedParameters.TryGetValue("LookupText", out lookupText))
            {
                // A LookupText value that is not a string becomes null, which then loads the full
                // list unfiltered.
                m_LookupText = lookupText as string;
            }

            return true;
        }

        private bool SetupGrid()
        {
            m_GridPresenter.BuildGrid("grid://IStockItemProductCodeSequoiaEntityLookupGrid");
            // Double-clicking a row runs the same path as the accept button, forwarding to
            // AcceptCommand.
            m_GridPresenter.DoubleClickCommand = AcceptButtonClickedCommand;
            return true;
        }

        private void SetupView()
        {
            m_View.Presenter = this;
            m_View.SetGridView(m_GridPresenter.View);
            m_View.SetDialogTitleAndDescription("Product Code", "Lookup Product Code by Code or Description");
            m_View.SetDialogSize(470, 292);

            // Gives the view's filter box the same text used for the first lookup, so what is
            // shown matches the rows listed.
            m_View.SetInitialFilter(m_LookupText);
        }
    }
}
