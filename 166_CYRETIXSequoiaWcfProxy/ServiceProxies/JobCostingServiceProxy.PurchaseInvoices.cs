/*
 * Forwards the job-costing service contract's purchase-invoice, sales-invoice, configuration and
 * accounting-transfer operations to a remote stub, one method per operation. Each method runs the
 * same sequence: get a proxy from JobCostingServiceProvider, pass the caller's request unchanged
 * to the same-named operation on the proxy's StubService, then hand the proxy to ReleaseProxy in a
 * finally block. The class declares no fields, and each call gets and releases its own proxy.
 */
using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	public partial class JobCostingServiceProxy : IJobCostingService
	{

		/// <summary>
		/// Every method below follows the sequence shown here, so a change to how proxies are
		/// obtained or released has to be made in each one.
		/// </summary>
		public CreatePurchaseInvoiceResponse CreatePurchaseInvoice(CreatePurchaseInvoiceRequest request)
		{
			// The proxy is obtained before the try, so if GetProxy throws, ReleaseProxy is never
			// called for a proxy that was not obtained.
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				// The stub's response is returned as is. An exception from the remote call reaches
				// the caller only after the finally block has run.
				return proxy.StubService.CreatePurchaseInvoice(request);
			}
			finally
			{
				// This runs whether the call returned or threw, so every proxy that was obtained
				// is handed back. The return value is already captured before this line runs.
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// Reads site-level configuration through the same get, call and release sequence.
		/// </summary>
		public GetJobCostingSiteConfigurationResponse GetSiteConfiguration(GetJobCostingSiteConfigurationRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.GetSiteConfiguration(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// Fetches a single purchase invoice. Any null or missing result comes straight from the
		/// stub.
		/// </summary>
		public GetPurchaseInvoiceResponse GetPurchaseInvoice(GetPurchaseInvoiceRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.GetPurchaseInvoice(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// Save, CanDelete and Delete each make their own remote call with a separate proxy. A
		/// caller that checks CanDelete before Delete therefore makes two independent calls.
		/// </summary>
		public SavePurchaseInvoiceResponse SavePurchaseInvoice(SavePurchaseInvoiceRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.SavePurchaseInvoice(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		public CanDeletePurchaseInvoiceResponse CanDeletePurchaseInvoice(CanDeletePurchaseInvoiceRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.CanDeletePurchaseInvoice(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		public DeletePurchaseInvoiceResponse DeletePurchaseInvoice(DeletePurchaseInvoiceRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.DeletePurchaseInvoice(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// Sales-invoice reads, including the lookup by associated sale, are plain pass-throughs,
		/// like the purchase-invoice ones.
		/// </summary>
		public GetSalesInvoiceResponse GetSalesInvoice(GetSalesInvoiceRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.GetSalesInvoice(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		public GetSalesInvoiceAssociatedToSaleResponse GetSalesInvoiceAssociatedToSale(GetSalesInvoiceAssociatedToSaleRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.GetSalesInvoiceAssociatedToSale(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// The status change is forwarded unchanged, and the stub's response comes back as is.
		/// </summary>
		public UpdateSalesInvoiceStatusResponse UpdateSalesInvoiceStatus(UpdateSalesInvoiceStatusRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.UpdateSalesInvoiceStatus(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		public GetJobCostingControlConfigurationResponse GetJobCostingControlConfiguration(GetJobCostingControlConfigurationRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.GetJobCostingControlConfiguration(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// The parameter name resquest matches the spelling of its request type, and it is
		/// forwarded unchanged.
		/// </summary>
		public SaveJobCostingControlConfigurationResponse SaveJobCostingControlConfiguration(SaveJobCostingControlConfigurationResquest resquest)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.SaveJobCostingControlConfiguration(resquest);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		public GetSalesInvoicesResponse GetSalesInvoices(GetSalesInvoicesRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.GetSalesInvoices(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// Returns the stub's list response for purchase invoices as is.
		/// </summary>
		public GetPurchaseInvoicesResponse GetPurchaseInvoices(GetPurchaseInvoicesRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.GetPurchaseInvoices(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// The transfer to the accounting system happens behind the stub, and this method only
		/// relays the request and its response.
		/// </summary>
		public TransferSalesToAccountingSystemResponse TransferSalesToAccountingSystem(TransferSalesToAccountingSystemRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.TransferSalesToAccountingSystem(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}

		/// <summary>
		/// The last pass-through, and it releases its proxy the same way as the methods above.
		/// </summary>
		public GetActualCostsTransferredResponse GetActualCostsTransferred(GetActualCostsTransferredRequest request)
		{
			JobCostingServiceProvider.Proxy proxy = JobCostingServiceProvider.GetProxy();
			try
			{
				return proxy.StubService.GetActualCostsTransferred(request);
			}
			finally
			{
				JobCostingServiceProvider.ReleaseProxy(proxy);
			}
		}
	}
}
