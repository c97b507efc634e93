using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class DeclarationServiceProxy : IDeclarationService
    {
        #region Get DUCR for Out of Warehouse Declaration

        /// <summary>
        /// Gets the DUCR for Out of Warehouse Declaration message.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetDucrForOutOfWarehouseDeclarationResponse GetDucrForOutOfWarehouseDeclaration(GetDucrForOutOfWarehouseDeclarationRequest request)
        {
            return null;
        }

        #endregion 

        #region Get CRM/CPC Defaults

        /// <summary>
        /// Gets the CRM/CPC defaults.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetCrmCpcDefaultsResponse GetCrmCpcDefaults(GetCrmCpcDefaultsRequest request)
        {
            return null;
        }

        #endregion

        #region Save CRM/CPC Defaults

        /// <summary>
        /// Saves the CRM/CPC defaults.
        /// </summary>
        /// <param name="request">The request.</param>
        public SaveCrmCpcDefaultsResponse SaveCrmCpcDefaults(SaveCrmCpcDefaultsRequest request)
        {
            return null;
        }

        #endregion

        #region Can Delete Declaration

        /// <summary>
        /// Determines whether [can delete declaration] based on the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public CanDeleteDeclarationResponse CanDeleteDeclaration(CanDeleteDeclarationRequest request)
        {
            return null;
        }

        #endregion

        #region GetCommodityMeasureForDuty

        /// <summary>
        /// Gets the commodity measure for duty.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetCommodityMeasureForDutyResponse GetCommodityMeasureForDuty(GetCommodityMeasureForDutyRequest request)
        {
            return null;
        }

        #endregion

        #region GetCommodityMeasuresForVat

        /// <summary>
        /// Gets the commodity measures for value added tax.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetCommodityMeasuresForVatResponse GetCommodityMeasuresForVat(GetCommodityMeasuresForVatRequest request)
        {
            return null;
        }

        #endregion

        #region GetCommodityMeasuresForOtherRevenue

        /// <summary>
        /// Gets the commodity measures for other revenue.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetCommodityMeasuresForOtherRevenueResponse GetCommodityMeasuresForOtherRevenue(GetCommodityMeasuresForOtherRevenueRequest request)
        {
            return null;
        }

        #endregion

        #region GetGbDeclarationByMucr

        /// <summary>
        /// Gets the GB declaration using MUCR.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetGbDeclarationByMucrResponse GetGbDeclarationByMucr(GetGbDeclarationByMucrRequest request)
        {
            return null;
        }

        #endregion

        #region UpdateGbDeclaration

        /// <summary>
        /// Updates the GB declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        public UpdateGbDeclarationResponse UpdateGbDeclaration(UpdateGbDeclarationRequest request)
        {
            return null;
        }

        #endregion

        #region MapXmlToGbDeclaration

        /// <summary>
        /// Maps the XML to gb declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        public MapXmlToGbDeclarationResponse MapXmlToGbDeclaration(MapXmlToGbDeclarationRequest request)
        {
            return null;
        }

        #endregion

        #region Determine Cfsp Frontier Declaration

        /// <summary>
        /// Determines the cfsp frontier declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        public DetermineCfspFrontierDeclarationResponse DetermineCfspFrontierDeclaration(DetermineCfspFrontierDeclarationRequest request)
        {
            return null;
        }

        #endregion

        #region After Declaration Deleted

        /// <summary>
        /// Afters the declaration deleted.
        /// </summary>
        /// <param name="request">The request.</param>
        public AfterDeclarationDeletedResponse AfterDeclarationDeleted(AfterDeclarationDeletedRequest request)
        {
            return null;
        }

        #endregion

        #region Get Declaration UCR

        /// <summary>
        /// Gets the declaration UCR.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetDeclarationUcrResponse GetDeclarationUcr(GetDeclarationUcrRequest request)
        {
            return null;
        }

        #endregion

        #region Add Error Responses

        /// <summary>
        /// Adds the error responses.
        /// </summary>
        /// <param name="request">The request.</param>
        public AddErrorResponsesResponse AddErrorResponses(AddErrorResponsesRequest request)
        {
            return null;
        }

        #endregion

        #region GetLatestCusdecMessage

        /// <summary>
        /// Gets the latest cusdec message.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetLatestCusdecMessageResponse GetLatestCusdecMessage(GetLatestCusdecMessageRequest request)
        {
            return null;
        }

        #endregion
    }
}
