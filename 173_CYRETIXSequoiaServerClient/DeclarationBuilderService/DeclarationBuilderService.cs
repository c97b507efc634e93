/*
 * Declares the client contract for building declarations and for generating tax lines for
 * declaration items, along with the request and result shapes used for tax lines. Each request and
 * each result carries a declaration item number, so callers can match results to the items they
 * asked about.
 */
namespace CYRETIX.Sequoia.Server.Client.DeclarationBuilderService
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;

    public interface IDeclarationBuilderServiceClient : IServiceClient
    {
        IList<IBuildDeclarationResponse> BuildNewDeclaration(IDeclarationBuilderInformation builderInformation);

        /// <summary>
        /// Takes one request per item and returns a list of results; callers that omit the flag
        /// pass false.
        /// </summary>
        IList<IGenerateTaxlineData> GenerateTaxlinesForDeclarationItems(
            IList<IGbDeclarationItemTaxlineBuildRequest> declarationItemTaxLineBuildRequestList,
            bool suppressDuplicateTaxTypeNotifications = false);
    }

    public interface IGbDeclarationItemTaxlineBuildRequest
    {
        int DeclarationItemNumber { get; set; }

        string CommodityCode { get; set; }

        string CustomsProcedureCode { get; set; }

        string Preference { get; set; }

        string VatRate { get; set; }

        string Quota { get; set; }

        string OriginCountry { get; set; }

        bool IsDeferred { get; set; }

        bool UsePostponedVat{ get; set; }

        string DutyMethodOfPayment { get; set; }

        string VatMethodOfPayment { get; set; }
    }

    public interface IGenerateTaxlineData
    {
        int DeclarationItemNumber { get; set; }

        IList<IGbDeclarationTaxline> Taxlines { get; set; }

        /// <summary>
        /// Messages are plain strings that travel alongside an item's tax lines.
        /// </summary>
        IList<string> Messages { get; set; }
    }
}
