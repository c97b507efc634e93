/*
 * Builds the XML accounting-rejection element for a declaration acceptance response from one
 * AccountingRejection. It copies the identifying and deferment fields directly and adds a monetary
 * amount only when one is present.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping.FullDeclarationResponse
{
    internal class MapAccountingRejectionToXml
    {
        internal static declarationGbAcceptanceResponseAccountingRejections MapRejectionToXml(AccountingRejection rejection)
        {
            // The rejection type is read through AccountingRejectionType.Code, so a rejection with
            // no type object throws here instead of producing an element.
            var rejectionDetails = new declarationGbAcceptanceResponseAccountingRejections
                                      {
                                          accountingRejection = new declarationGbAccountingRejection
                                              {
                                                  rejectionType = rejection.AccountingRejectionType.Code,
                                                  code = rejection.Code,
                                                  description = rejection.Description,
                                                  turn = rejection.Turn,
                                                  securityReference = rejection.SecurityReference,
                                                  defermentPrefix = rejection.DefermentPrefix,
                                                  defermentNumber = rejection.DefermentNumber,
                                                  fasEpuNumber = rejection.FasEpuNumber
                                              }
                                      };
            if (rejection.Amount.HasValue)
            {
                // When Amount has no value, the amount property stays null; otherwise the value is
                // wrapped in a monetaryType and cast to a nullable double, e.g. 12.50 becomes
                // 12.5.
                rejectionDetails.accountingRejection.amount = new monetaryType()
                                                                {
                                                                    value =(double?)rejection.Amount.Value

                                                                };
            }
            return rejectionDetails;

        }
    }
}
