/*
 * Declares the WCF contract for reading, creating and updating warehouse authorisations and the
 * sites beneath them. Each operation takes a single request message and returns a single response
 * message. Every operation accepts a caller's transaction when the binding flows one. Only the
 * create and update operations declare a typed validation fault.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts
{
	/// <summary>
	/// The service is exposed under the default contract name and namespace, because the attribute
	/// is given no arguments.
	/// </summary>
	[ServiceContract()]
	public interface IWarehouseConfigurationService
	{
		#region GetAllAuthorisations
		/// <summary>
		/// Allowed lets a client's transaction flow into the call but does not require one. Whether
		/// the work actually joins that transaction depends on the implementing method's own
		/// transaction settings.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetAllWarehouseAuthorisationsResponse GetAllAuthorisations(
			GetAllWarehouseAuthorisationsRequest request);
		#endregion

		#region GetAuthorisation
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetWarehouseAuthorisationResponse GetAuthorisation(
			GetWarehouseAuthorisationRequest request);
		#endregion

		#region UpdateAuthorisation
		/// <summary>
		/// Declaring this fault lets the service return validation failures as typed faults, which
		/// clients can catch as FaultException of this type.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(WarehousingConfigurationValidationFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		UpdateWarehouseAuthorisationResponse UpdateAuthorisation(
			UpdateWarehouseAuthorisationRequest request);
		#endregion

		#region CreateAuthorisation
		[OperationContract()]
		[FaultContract(typeof(WarehousingConfigurationValidationFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		CreateWarehouseAuthorisationResponse CreateAuthorisation(
			CreateWarehouseAuthorisationRequest request);
		#endregion

		#region GetAllSitesForAuthorisation
		/// <summary>
		/// Sites are listed by the authorisation in the request, not globally. The single-site
		/// calls below act on one site at a time.
		/// </summary>
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetAllWarehouseSitesResponse GetAllSitesForAuthorisation(
			GetAllWarehouseSitesRequest request);
		#endregion
		
		#region GetSite
		[OperationContract()]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetWarehouseSiteResponse GetSite(
			GetWarehouseSiteRequest request);
		#endregion

		#region UpdateSite
		[OperationContract()]
		[FaultContract(typeof(WarehousingConfigurationValidationFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		UpdateWarehouseSiteResponse UpdateSite(
			UpdateWarehouseSiteRequest request);
		#endregion

		#region CreateSite
		[OperationContract()]
		[FaultContract(typeof(WarehousingConfigurationValidationFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		CreateWarehouseSiteResponse CreateSite(
			CreateWarehouseSiteRequest request);
		#endregion
	}
}
