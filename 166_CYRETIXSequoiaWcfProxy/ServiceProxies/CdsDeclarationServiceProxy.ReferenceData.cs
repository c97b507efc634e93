#region namespaces

using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using PostSharp.Aspects;
using System.ServiceModel;

#endregion

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class CdsDeclarationServiceProxy : ICdsDeclarationService
    {
        #region ICdsDeclarationService Members

        /// <summary>
        /// Returns all of the data elements for a specified CDS declaration.
        /// </summary>
        /// <param name="request">A GetDeclarationDataElementsRequest object.</param>
        /// <returns>A GetDeclarationDataElementsResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetDeclarationDataElementsResponse GetDeclarationDataElements(
            GetDeclarationDataElementsRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns a list of available valuation methods.
        /// </summary>
        /// <param name="request">A GetValuationMethodsRequest object.</param>
        /// <returns>A GetValuationMethodsResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetValuationMethodsResponse GetValuationMethods(GetValuationMethodsRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns all the CDS declaration records belonging to a customer.
        /// </summary>
        /// <param name="request">A GetAllCdsDeclarationsRequest object.</param>
        /// <returns>A GetAllCdsDeclarationsResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetAllCdsDeclarationsResponse GetAllCdsDeclarations(GetAllCdsDeclarationsRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns a list of available nature of transactions.
        /// </summary>
        /// <param name="request">A GetNatureOfTransactionsRequest object.</param>
        /// <returns>A GetNatureOfTransactionsResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetNatureOfTransactionsResponse GetNatureOfTransactions(
            GetNatureOfTransactionsRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns a list of available goods location types.
        /// </summary>
        /// <param name="request">A GetAvailableGoodsLocationTypesRequest object.</param>
        /// <returns>A GetAvailableGoodsLocationTypesResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetAvailableGoodsLocationTypesResponse GetAvailableGoodsLocationTypes(
            GetAvailableGoodsLocationTypesRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns a list of available goods location qualifiers.
        /// </summary>
        /// <param name="request">A GetAvailableGoodsLocationQualifiersRequest object.</param>
        /// <returns>A GetAvailableGoodsLocationQualifiersResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetAvailableGoodsLocationQualifiersResponse GetAvailableGoodsLocationQualifiers(
            GetAvailableGoodsLocationQualifiersRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns all goods location record for a specified declaration.
        /// </summary>
        /// <param name="request">A GetGoodsLocationsRequest object.</param>
        /// <returns>A GetGoodsLocationsResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetGoodsLocationsResponse GetGoodsLocations(GetGoodsLocationsRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns a goods location record for a specified declaration.
        /// </summary>
        /// <param name="request">A GetGoodsLocationRequest object.</param>
        /// <returns>A GetGoodsLocationResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetGoodsLocationResponse GetGoodsLocation(GetGoodsLocationRequest request)
        {
            return null;
        }

        /// <summary>
        /// Saves a goods location record.
        /// </summary>
        /// <param name="request">A SaveGoodsLocationRequest object.</param>
        /// <returns>A SaveGoodsLocationResponse object.</returns>
        [OnMethodInvokeAspect]
        public SaveGoodsLocationResponse SaveGoodsLocation(SaveGoodsLocationRequest request)
        {
            return null;
        }

        /// <summary>
        /// Deletes a goods location record.
        /// </summary>
        /// <param name="request">A DeleteGoodsLocationRequest object.</param>
        /// <returns>A DeleteGoodsLocationResponse object.</returns>
        [OnMethodInvokeAspect]
        public DeleteGoodsLocationResponse DeleteGoodsLocation(DeleteGoodsLocationRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns the next UCR part number to use for a declaration.
        /// </summary>
        /// <param name="request">A GetNextDeclarationUcrPartNumberRequest object.</param>
        /// <returns>A GetNextDeclarationUcrPartNumberResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetNextDeclarationUcrPartNumberResponse GetNextDeclarationUcrPartNumber(
            GetNextDeclarationUcrPartNumberRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns a list of available regime types.
        /// </summary>
        /// <param name="resquest">A GetDeclarationRegimesRequest object.</param>
        /// <returns>A GetDeclarationRegimesResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetDeclarationRegimesResponse GetDeclarationRegimes(GetDeclarationRegimesRequest resquest)
        {
            return null;
        }

        /// <summary>
        /// Returns all the optional data elements saved for a declarations.
        /// </summary>
        /// <param name="request">A GetOptionalDataElementsRequest object.</param>
        /// <returns>A GetOptionalDataElementsResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetOptionalDataElementsResponse GetOptionalDataElements(GetOptionalDataElementsRequest request)
        {
            return null;
        }

        /// <summary>
        /// Deletes an existing declaration
        /// </summary>
        /// <param name="request">A DeleteCdsDeclarationRequest object.</param>
        /// <returns>A DeleteCdsDeclarationResponse object.</returns>
        [OnMethodInvokeAspect]
        public DeleteCdsDeclarationResponse DeleteCdsDeclaration(DeleteCdsDeclarationRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns a list of specific circumstance types.
        /// </summary>
        /// <param name="request">A GetSpecificCircumstanceTypesRequest object.</param>
        /// <returns>A GetSpecificCircumstanceTypesResponse object.</returns>
        [OnMethodInvokeAspect]
        public GetSpecificCircumstanceTypesResponse GetSpecificCircumstanceTypes(
            GetSpecificCircumstanceTypesRequest request)
        {
            return null;
        }

        #endregion
    }
}
