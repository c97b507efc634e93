/*
 * Exposes the job costing operations as a WCF service by forwarding every request for charge
 * codes, exchange rates, terms of payment and VAT codes to another IJobCostingService held in a
 * field, then returning that object's response unchanged. With per-call instancing, WCF builds a
 * fresh instance for each operation, so the field holds no state across calls and must be set on
 * each instance before an operation runs. Missing XML documentation warnings are suppressed for
 * this span.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	using System.Dynamic;
	using System.Linq.Expressions;
	using System.ServiceModel;
	using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
	using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	public partial class JobCostingServiceProxy : IJobCostingService
	{
		/// <summary>
		/// Target of every forwarded call; if it is null when an operation runs, the call throws
		/// NullReferenceException instead of returning a response.
		/// </summary>
		private IJobCostingService m_JobCostingServiceImplementation;
		
		/// <summary>
		/// Requests and responses pass through untouched, so all validation and error results come
		/// from the wrapped implementation.
		/// </summary>
		public GetChargeCodesResponse GetChargeCodes(GetChargeCodesRequest request)
		{
			return m_JobCostingServiceImplementation.GetChargeCodes(request);
		}
		
		public GetChargeCodeResponse GetChargeCode(GetChargeCodeRequest request)
		{
			return m_JobCostingServiceImplementation.GetChargeCode(request);
		}
		
		public UpdateChargeCodeResponse UpdateChargeCode(UpdateChargeCodeRequest request)
		{
			return m_JobCostingServiceImplementation.UpdateChargeCode(request);
		}
		
		public AddChargeCodeResponse AddChargeCode(AddChargeCodeRequest request)
		{
			return m_JobCostingServiceImplementation.AddChargeCode(request);
		}
		
		public GetExchangeRatesResponse GetExchangeRates(GetExchangeRatesRequest request)
		{
			return m_JobCostingServiceImplementation.GetExchangeRates(request);
		}
		
		public GetExchangeRateResponse GetExchangeRate(GetExchangeRateRequest request)
		{
			return m_JobCostingServiceImplementation.GetExchangeRate(request);
		}
		
		public UpdateExchangeRateResponse UpdateExchangeRate(UpdateExchangeRateRequest request)
		{
			return m_JobCostingServiceImplementation.UpdateExchangeRate(request);
		}
		
		public AddExchangeRateResponse AddExchangeRate(AddExchangeRateRequest request)
		{
			return m_JobCostingServiceImplementation.AddExchangeRate(request);
		}
		
		public GetAllTermsOfPaymentResponse GetAllTermsOfPayment(GetAllTermsOfPaymentRequest request)
		{
			return m_JobCostingServiceImplementation.GetAllTermsOfPayment(request);
		}
		
		public GetTermsOfPaymentResponse GetTermsOfPayment(GetTermsOfPaymentRequest request)
		{
			return m_JobCostingServiceImplementation.GetTermsOfPayment(request);
		}
		
		public UpdateTermsOfPaymentResponse UpdateTermsOfPayment(UpdateTermsOfPaymentRequest request)
		{
			return m_JobCostingServiceImplementation.UpdateTermsOfPayment(request);
		}
		
		public AddTermsOfPaymentResponse AddTermsOfPayment(AddTermsOfPaymentRequest request)
		{
			return m_JobCostingServiceImplementation.AddTermsOfPayment(request);
		}
		
		public GetVatCodesResponse GetVatCodes(GetVatCodesRequest request)
		{
			return m_JobCostingServiceImplementation.GetVatCodes(request);
		}
		
		public GetVatCodeResponse GetVatCode(GetVatCodeRequest request)
		{
			return m_JobCostingServiceImplementation.GetVatCode(request);
		}
		
		/// <summary>
		/// Exceptions thrown by the wrapped implementation reach WCF as they are, because nothing
		/// here catches or translates them.
		/// </summary>
		public UpdateVatCodeResponse UpdateVatCode(UpdateVatCodeRequest request)
		{
			return m_JobCostingServiceImplementation.UpdateVatCode(request);
		}
	}
}

#pragma warning restore 1591
