using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Crm.DataModel;
using CYRETIX.Sequoia.Client.Crm.ServiceFacade;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using Properties = CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    /// <summary>
    /// Displays product lists and provides facilities for their edit.
    /// </summary>
    public class ProductListPresenter : IProductListPresenter, IBaseAsynchronousDataViewPresenter, IAccountPagePresenter
    {
        /// <summary>
        /// The logging object for this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);


        #region Private fields

        private readonly IUnityContainer m_UnityContainer;
        private Account m_CurrentAccount;
        private IBackgroundWorker m_BackgroundWorker;

        private List<CYRETIX.Sequoia.Common.Domain.Entities.Crm.ICrmProductSummary> m_BindingList;
        private readonly List<CYRETIX.Sequoia.Common.Domain.Entities.Crm.ICrmProduct> m_NewProducts = new List<ICrmProduct>();
        private readonly List<CYRETIX.Sequoia.Common.Domain.Entities.Crm.ICrmProduct> m_UpdatedProducts = new List<ICrmProduct>();
        private readonly List<Guid> m_DeletedProducts = new List<Guid>();
        private readonly IProductListView m_View;

        private readonly IDelegateCommandFactory m_CommandFactory;

        #endregion

        #region Public properties

        public IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Gets the value used to indicate the position in which the presenter should be placed amongst any other
        /// presenters which are in the same group.
        /// </summary>
        public int Position
        {
            get
            {
                // Position is set to high value to avoid switch of tabs
                // Since we are injection presenters directly into this page and keeping the position low risk loosing control on tabbed group.
                return 950;
            }
        }

        /// <summary>
        /// Gets the value used to indicate the position a group of presenters should appear in relation to other presenters.
        /// </summary>
        public int GroupOrder
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets the name that describes the group to which the presenter belongs
        /// </summary>
        public string GroupName
        {
            get { return Properties.Resources.AccountGroupName; }
        }

        /// <summary>
        /// Gets the name of this presenter.
        /// </summary>
        public string Name
        {
            get { return Properties.Resources.ProductListNodeName; }
        }

        /// <summary>
        /// Gets the UI of the presenter.
        /// </summary>
        public Control View
        {
            get { return (Control)m_View; }
        }

        /// <summary>
        /// Gets or sets the presenter used to present the list of products.
        /// </summary>
        public IToolbarGridPresenter<ICrmProductSummary> ListPresenter { get; set; }

        /// <summary>
        /// Gets the new item command.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewItemCommand { get; private set; }

        /// <summary>
        /// Gets the open item command.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenItemCommand { get; private set; }

        /// <summary>
        /// Gets the delete item command.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteItemCommand { get; private set; }

        /// <summary>
        /// Gets the command used to retry fetching the list of products.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; private set; }
        /// <summary>
        /// Gets the binding source used to bind the list of products to a grid or list.
        /// </summary>
        public BindingSource BindingSource { get; private set; }

        /// <summary>
        /// Returns a message box service
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// Gets the CRM Proudct service.
        /// </summary>
        protected ICrmProductServiceFacade CrmProductService { get; private set; }

        /// <summary>
        /// Gets or sets the modal dialog service.
        /// </summary>
        protected IModalDialogService ModalDialogService { get; set; }

        /// <summary>
        ///  Gets the domain entity provider
        /// </summary>
        protected IDomainEntitiesProvider DomainEntitiesProvider { get; set; }

        /// <summary>
        /// Gets a value indicating whether the presenter is in a dirty state.
        /// </summary>
        public bool IsDirty { get; private set; }

        /// <summary>
        /// Gets the service for retrieving Sequoia entities by code.
        /// </summary>
        protected ISequoiaEntityLookupService LookupService { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="ProductListPresenter"/>
        /// </summary>
        /// <param name="messageBoxService">The MessageBoxService.</param>
        /// <param name="crmProductServiceFacade">The CRM Product Service.</param>
        /// <param name="modalDialogService">The modal Dialog service.</param>
        /// <param name="listPresenter">The presenter used to present the list of products.</param>
        /// <param name="lookupService">The Sequoia entity lookup service.</param>
        /// <param name="domainEntitiesProvider">The domain enetities provider.</param>
        /// <param name="unityContainer">The Unity container.</param>
        /// <param name="view">The Product List View</param>
        /// <param name="commandFactory">The delegate command factory.</param>
        public ProductListPresenter(IUnityContainer unityContainer, IMessageBoxService messageBoxService,
                                    ICrmProductServiceFacade crmProductServiceFacade,
                                    IModalDialogService modalDialogService,
                                    IToolbarGridPresenter<ICrmProductSummary> listPresenter,
                                    ISequoiaEntityLookupService lookupService,
                                    IDomainEntitiesProvider domainEntitiesProvider, IProductListView view,
                                    IDelegateCommandFactory commandFactory)
        {
            m_CommandFactory = commandFactory;
            m_UnityContainer = unityContainer;
            ListPresenter = listPresenter;
            CrmProductService = crmProductServiceFacade;
            MessageBoxService = messageBoxService;
            ModalDialogService = modalDialogService;
            DomainEntitiesProvider = domainEntitiesProvider;
            LookupService = lookupService;
            BindingSource = new BindingSource();

            m_View = view;
            m_View.SetPresenter(this);
            InitialiseListControl();
        }

        /// <summary>
        /// Initialises the list control.
        /// </summary>
        private void InitialiseListControl()
        {
            ListPresenter.BuildGrid(GridBuilderNames.AccountProductsGridBuilderName);

            SetupContextMenuCommands();

            m_View.SetView(ListPresenter.View);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Loads the product list for the current account.
        /// </summary>
        private void LoadProductList()
        {
            if (m_CurrentAccount == null)
            {
                return;
            }

            ISequoiaQuery query = new SequoiaQuery(string.Format("[CustomerID] = '{0}'", m_CurrentAccount.AccountID.ToString()));

            m_BindingList = new List<ICrmProductSummary>();
            BindingSource.DataSource = m_BindingList;
            ListPresenter.DataSource = BindingSource;

            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true; 
                m_BackgroundWorker.DoWork += GetProductsListDoWork;
                m_BackgroundWorker.RunWorkerCompleted += GetProductsListRunWorkerCompleted;
            }
            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }
            m_BackgroundWorker.RunWorkerAsync(query);
        }

        private void GetProductsListDoWork(object sender, DoWorkEventArgs e)
        {
            var query = e.Argument as ISequoiaQuery;

            if (query == null)
            {
                return;
            }

            string lastProductProcessed = string.Empty;

            while (true)
            {
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                var productList =
                    CrmProductService.GetProductList(query, lastProductProcessed);

                if (!productList.Any())
                {
                    break;
                }

                ((Control)ListPresenter.View).Invoke(new MethodInvoker(() =>
                {
                    m_BindingList.AddRange(productList);
                    BindingSource.ResetBindings(false);
                }));

                lastProductProcessed = productList.Last().CustomerShortCode +
                                       productList.Last().ProductCode +
                                       productList.Last().SupplierShortCode +
                                       (productList.Last().IsActive == true ? "True" : "False");
            }
        }

        private void GetProductsListRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Wrap this in a catch to ensure that all exceptions are handled as we're no longer on the same thread to WHOEVER called the LoadProductList. 
            try
            {
                if (e.Error != null)
                {
                    HandleError();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when setting up account products for account [{0}]",
                              m_CurrentAccount.ShortCode).Exception(e.Error));
                HandleError();
            }
        }

        private void HandleError()
        {
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            m_View.ShowError("08791",
                             Properties.Resources.FetchingPropductsUnexpectedErrorCaption,
                             Properties.Resources.UnecpectedErrorFetchingProductsMessage, "Retry");
        }

        private void RetryCommandHandler(object obj)
        {
            LoadProductList();
        }

        /// <summary>
        /// Creates the commands and setup the context menu against the grid presenter.
        /// </summary>
        private void SetupContextMenuCommands()
        {
            CreateCommands();
            
            ListPresenter.ShowToolBarText = true;
            ListPresenter.AddContextMenuItem("New", Properties.Resources.crmAddImage, 0, NewItemCommand);
            ListPresenter.AddContextMenuItem("Open", Properties.Resources.crmActivateImage, 10, OpenItemCommand);
            ListPresenter.AddContextMenuItem("Delete", Properties.Resources.crmDeleteImage, 20, DeleteItemCommand);
            
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        private void CreateCommands()
        {
            NewItemCommand = m_CommandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, "action://crm/accountEditor/productList/createAmend");
            OpenItemCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler);
            DeleteItemCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler,"action://crm/accountEditor/productList/delete");
            ListPresenter.DoubleClickCommand = OpenItemCommand;
        }


        /// <summary>
        /// Handler for the new item command.
        /// </summary>
        private void NewItemCommandHandler(object args)
        {
            var editor = m_UnityContainer.Resolve<IProductEditorPresenter>();


            editor.CreateNew(m_CurrentAccount.AccountID, m_CurrentAccount.Name);

            object outputResult;
            if (ModalDialogService.ShowDialog(editor, out outputResult) == MessageDialogResult.OK)
            {
                outputResult = editor.GetDialogOutput();
                if (outputResult != null)
                {
                    var newProduct = outputResult as Product;
                    
                    if(m_NewProducts.Any(x=>x.ProductCode == newProduct.ProductCode))
                    {
                        MessageBoxService.Alert(Properties.Resources.ProductOpenCaption, Properties.Resources.ProductListPresenterProductalreadyExistsMessage, null);
                        return;
                    }
                    Add((Product)outputResult);
                }
            }
        }

        /// <summary>
        /// Opens the selected product and allows editing of the product
        /// </summary>
        /// <param name="args">Provides information about the show search event</param>
        private void OpenItemCommandHandler(object args)
        {
            var gridSelectedRows = ListPresenter.SelectedRows;
            if (!gridSelectedRows.Any())
            {
                MessageBoxService.Alert(Properties.Resources.ProductOpenCaption, Properties.Resources.ProductListPresenterNoProductSelectedMessage, null);
                return;
            }

            var editor = m_UnityContainer.Resolve<IProductEditorPresenter>();

            var request = new GetAccountMatchingShortcodeRequest()
                              {
                                  ShortCode = m_CurrentAccount.ShortCode
                              };
            var customer = CrmProductService.GetAccountMatchingShortCode(request);
            Guid? supplierId = null;

            var selectedProductSummary = gridSelectedRows.First();

            if (!string.IsNullOrEmpty(selectedProductSummary.SupplierShortCode))
            {
                var supplierRequest = new GetAccountMatchingShortcodeRequest()
                                  {
                                      ShortCode = selectedProductSummary.SupplierShortCode
                                  };
                var supplier = CrmProductService.GetAccountMatchingShortCode(supplierRequest);

                supplierId = supplier.Id;
            }

            var pr = new GetProductRequest
                         {
                             ProductCode = selectedProductSummary.ProductCode,
                             CustomerId = customer.Id,
                             SupplierId = supplierId
                         };
            var product = CrmProductService.GetProduct(pr);
            
            if (product == null)
            {
                product = DomainEntitiesProvider.CreateSequoiaEntity<ICrmProduct>();
                product.InjectFrom(selectedProductSummary);
                product.CustomerId = m_CurrentAccount.AccountID;
            }

            editor.Edit(selectedProductSummary, product);
            
            editor.ProductToManage.IsDirty = false;

            object outputResult;
            if (ModalDialogService.ShowDialog(editor, out outputResult) == MessageDialogResult.OK)
            {
                outputResult = editor.GetDialogOutput();
                if (outputResult != null)
                {
                    Update((Product)outputResult, gridSelectedRows.First());
                }
            }
        }

        /// <summary>
        /// Deletes the selcted product from the list of products
        /// </summary>
        /// <param name="args">Provides information about the show search event</param>
        private void DeleteItemCommandHandler(object args)
        {
            var gridSelectedRows = ListPresenter.SelectedRows;
            if (!gridSelectedRows.Any())
            {
                MessageBoxService.Alert(Properties.Resources.ProductDeleteCaption, Properties.Resources.ProductListPresenterNoProductSelectedMessage, null);
                return;
            }
            if (MessageBoxService.PromptDelete(Properties.Resources.ProductListPresenterDeletePrompt) == PromptDeleteResult.Delete)
            {
                var productSummary = gridSelectedRows.First();

                if(productSummary.Id != Guid.Empty)
                {
                    m_UpdatedProducts.RemoveAll(x => x.ProductCode == productSummary.ProductCode);
                    m_DeletedProducts.Add(productSummary.Id);
                    IsDirty = true;
                }
                else
                {
                    m_NewProducts.RemoveAll(x => x.ProductCode == productSummary.ProductCode);
                    if (!m_NewProducts.Any() && !m_DeletedProducts.Any() && !m_UpdatedProducts.Any())
                    {
                        IsDirty = false;
                    }
                }
                m_BindingList.Remove(productSummary);

                ((Control)ListPresenter.View).BeginInvoke(new MethodInvoker(() => BindingSource.ResetBindings(false)));

            }
        }


        #endregion

        #region Public methods

        /// <summary>
        /// Associates an accountRecordToDisplay with this page.
        /// </summary>
        /// <param name="accountRecordToDisplay">The account to display.</param>
        public void SetAccount(Account accountRecordToDisplay)
        {
            if (m_CurrentAccount != null)
            {
                return;
            }

            m_CurrentAccount = accountRecordToDisplay;
            LoadProductList();
        }

        public void HostClosed()
        {
            if (m_CurrentAccount == null)
            {
                return;
            }

            ListPresenter.HostClosed();
            m_BindingList.Clear();
            
        }

        /// <summary>
        /// Determines whether the account can be successfully saved.
        /// </summary>
        /// <returns>A collection of failed validation results - an empty if no validation errors occurred.</returns>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if (m_CurrentAccount == null)
            {
                yield break;
            }
        }

        /// <summary>
        /// Save any changed completed in response to unsaved changes.
        /// </summary>
        /// <returns><c>true</c> if successful.</returns>
        public bool Save()
        {
            if (m_CurrentAccount == null)
            {
                return true;
            }

            if(m_NewProducts.Any())
            {
                CrmProductService.CreateProducts(m_NewProducts);
            }

            if(m_UpdatedProducts.Any())
            {
                CrmProductService.UpdateProducts(m_UpdatedProducts);
            }

            if(m_DeletedProducts.Any())
            {
                CrmProductService.DeleteProducts(m_DeletedProducts);
            }
            m_NewProducts.Clear();
            m_UpdatedProducts.Clear();
            m_DeletedProducts.Clear();
            if(m_BindingList.Any(c => c.IsActive == false))
            {
                m_BindingList.RemoveAll(c => c.IsActive == false);
                ((Control)ListPresenter.View).BeginInvoke(new MethodInvoker(() => BindingSource.ResetBindings(false)));
            }
            IsDirty = false;
            return true;
        }

        private void MapProductSummaryFromProduct(ICrmProductSummary productSummary, Product product)
        {
            productSummary.InjectFrom(product);
            productSummary.CurrencyCode = product.Currency;
            if (!string.IsNullOrEmpty(product.VatRate))
            {
                productSummary.VatRateCode = product.VatRate;
            }
            productSummary.ValuationMethodDescription = product.ValuationMethod;
            productSummary.ValuationAdjustmentDescription = product.ValuationAdjustmentCode;
            if (string.IsNullOrEmpty(productSummary.CustomerName))
                productSummary.CustomerName = product.Customer;
        }

        public void Add(Product product)
        {
            var productSummary = DomainEntitiesProvider.CreateSequoiaEntity<ICrmProductSummary>();
            var newProduct = product.WrappedEntity as CYRETIX.Sequoia.Common.Domain.Entities.Crm.ICrmProduct;
            productSummary.InjectFrom(newProduct);
            MapProductSummaryFromProduct(productSummary, product);
            m_NewProducts.Add(newProduct);
            m_BindingList.Add(productSummary);
            IsDirty = true;
            ((Control)ListPresenter.View).BeginInvoke(new MethodInvoker(() => BindingSource.ResetBindings(false)));
        }

        public void Update(Product product, ICrmProductSummary productSummary)
        {
            var updatedProduct = product.WrappedEntity as ICrmProduct;
            productSummary.InjectFrom(product);
            MapProductSummaryFromProduct(productSummary,product);
            if(m_NewProducts.Any(x=>x.ProductCode == productSummary.ProductCode))
            {
                m_NewProducts.RemoveAll(x => x.ProductCode == productSummary.ProductCode);
                m_NewProducts.Add(updatedProduct);
            }
            else if(m_UpdatedProducts.Any(x=>x.ProductCode == updatedProduct.ProductCode))
            {
                m_UpdatedProducts.RemoveAll(x => x.ProductCode == productSummary.ProductCode);
                m_UpdatedProducts.Add(updatedProduct);
            }
            else
            {
                m_UpdatedProducts.Add(updatedProduct);
            }
           
            IsDirty = true;
            ((Control)ListPresenter.View).BeginInvoke(new MethodInvoker(() => BindingSource.ResetBindings(false)));
        }

#endregion
    }
}
