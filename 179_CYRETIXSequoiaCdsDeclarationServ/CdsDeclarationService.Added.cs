// Members of the CDS declaration service that its operations call and that no file of this part held,
// written from those callers (SaveGoodsLocation, GetCfspDeclarations, GetFinalSupplementaryDeclarationReport).
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService
    {
        /// <summary>Refuses a goods location that fails its domain validation, with the fault that SaveGoodsLocation declares.</summary>
        private void VaildateGoodsLocation(ICdsGoodsLocation goodsLocation)
        {
            var validationErrors = ValidateDomainObject(goodsLocation);
            if (validationErrors.Any())
            {
                throw new FaultException<CdsGoodsLocationValidationFault>(
                    new CdsGoodsLocationValidationFault { ValidationErrors = validationErrors },
                    new FaultReason("CDS Goods Location is Invalid"));
            }
        }

        /// <summary>A CFSP declaration from Helios with the job it is linked to (by MRN), if any.</summary>
        private static CalculatedCfspDeclarationDto MapHeliosCfspDeclarationInformationToCalculatedCfspDeclarationDto(
            CfspDeclarationInformation declaration, IList<ICdsDeclarationJobData> jobDetails)
        {
            var job = jobDetails?.FirstOrDefault(x => x.MovementReferenceNumber == declaration.MovementReferenceNumber);
            return new CalculatedCfspDeclarationDto
            {
                TaxPointDate = declaration.TaxPointDate,
                DeclarationType = declaration.DeclarationType,
                // a supplementary declaration names the frontier declaration it covers
                CfspStatus = string.IsNullOrEmpty(declaration.FrontierMovementReferenceNumber) ? "Frontier" : "Supplementary",
                LocalReferenceNumber = declaration.LocalReferenceNumber,
                DeclarationUcr = declaration.DeclarationUcr,
                CustomsStatus = declaration.CustomsStatusDescription,
                MovementReferenceNumber = declaration.MovementReferenceNumber,
                AcceptanceDate = declaration.AcceptanceDate,
                FrontierMovementReferenceNumber = declaration.FrontierMovementReferenceNumber,
                JobReference = job?.JobReference,
                JobHeaderId = job?.JobHeaderId
            };
        }

        /// <summary>A final supplementary declaration line of the Helios report, with the Sequoia job reference where the MRN is linked to a job.</summary>
        private static FinalSupplementaryDeclarationReportDto MapHeliosFinalSupplementaryDeclarationToFinalSupplementaryDeclarationReport(
            FinalSupplementaryDeclarationReport declaration, IList<ICdsDeclarationJobData> jobDetails)
        {
            var job = jobDetails?.FirstOrDefault(x => x.MovementReferenceNumber == declaration.MovementReferenceNumber);
            return new FinalSupplementaryDeclarationReportDto
            {
                DeclarationType = declaration.DeclarationType,
                MovementReferenceNumber = declaration.MovementReferenceNumber,
                LocalReferenceNumber = declaration.LocalReferenceNumber,
                TaxPointDate = declaration.TaxPointDate,
                ImporterName = declaration.ImporterName,
                ImporterEORI = declaration.ImporterEori,
                JobReference = job?.JobReference ?? declaration.JobReference
            };
        }
    }

    /// <summary>Null-propagating helper that the document upload operations call as <c>x.With(y => ...)</c>.</summary>
    internal static class MaybeExtensions
    {
        public static TResult With<TInput, TResult>(this TInput input, System.Func<TInput, TResult> evaluator)
            where TInput : class
            where TResult : class
        {
            return input == null ? null : evaluator(input);
        }
    }
}
