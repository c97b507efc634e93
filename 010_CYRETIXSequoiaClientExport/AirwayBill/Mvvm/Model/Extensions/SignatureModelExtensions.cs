/*
 * Copies a signature model onto a domain signature detail by property injection, creating the
 * entity through the provider when none is passed.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    internal static class SignatureModelExtensions
    {
        internal static ISignatureDetail MapToDomainObject(
            this SignatureModel signatureModel, ISignatureDetail signatureDetail, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (signatureDetail == null)
            {
                signatureDetail = domainEntitiesProvider.CreateSequoiaEntity<ISignatureDetail>();
            }

            // Only properties matching by name and type are copied.
            signatureDetail.InjectFrom(signatureModel);

            return signatureDetail;
        }
    }
}
