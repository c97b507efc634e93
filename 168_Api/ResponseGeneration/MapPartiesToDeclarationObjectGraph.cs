/*
 * Builds the party, supervising-office and premises sections of an outgoing declaration and its
 * items from the matching business objects on a SadHeader or DeclarationItem. Each section is
 * created only when its source is present, and its name and address fields are copied one by one.
 * A countryCode is added only when the source's Country is present too. Sections whose source is
 * absent are not assigned at all, so the target keeps whatever it had. The header and item methods
 * write to different targets, so they can be called in either order.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using Ids = CYRETIX.Sequoia.Api.Common.Domain;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
	class MapPartiesToDeclarationObjectGraph
	{

        /// <summary>
        /// Item level carries only the consignee, the consignor and the supervising office; the
        /// declarant and the premises exist only at header level.
        /// </summary>
        internal static void MapPartiesToDeclarationItems(Ids.IDeclarationItem newDeclarationItem, DeclarationItem declarationItem)
        {
            // IsBusinessObjectNull is used rather than a plain null test, so the section is
            // skipped whenever that helper reports the party as absent.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationItem.ConsigneeParty))
            {
                Ids.party consigneeParty = new Ids.party
                {
                    name = declarationItem.ConsigneeParty.Name,
                    street = declarationItem.ConsigneeParty.Street,
                    city = declarationItem.ConsigneeParty.City,
                    postCode = declarationItem.ConsigneeParty.PostCode,
                    traderIdentityNumber = declarationItem.ConsigneeParty.TraderIdentityNumber,
                    shortCode = declarationItem.ConsigneeParty.ShortCode
                };

                // Country is checked on its own, so a consignee without a country still produces a
                // party, just with no countryCode; only the IsoCode is carried over.
                if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationItem.ConsigneeParty.Country))
                {
                    consigneeParty.countryCode = new Ids.country { code = declarationItem.ConsigneeParty.Country.IsoCode };
                }
                newDeclarationItem.consignee = consigneeParty;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationItem.ConsignorParty))
            {

                Ids.party consignorParty = new Ids.party
                {
                    name = declarationItem.ConsignorParty.Name,
                    street = declarationItem.ConsignorParty.Street,
                    city = declarationItem.ConsignorParty.City,
                    postCode = declarationItem.ConsignorParty.PostCode,
                    traderIdentityNumber = declarationItem.ConsignorParty.TraderIdentityNumber,
                    shortCode = declarationItem.ConsignorParty.ShortCode
                };

                if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationItem.ConsignorParty.Country))
                {
                    consignorParty.countryCode = new Ids.country { code = declarationItem.ConsignorParty.Country.IsoCode };
                }
                newDeclarationItem.consignor = consignorParty;
            }

            // The supervising office takes only name and address fields and, unlike the parties
            // above, has no trader identity number or short code.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationItem.QuasalixSupervisingOffice))
            {
                Ids.supervisingOffice quasalixSupervisingOffice = new Ids.supervisingOffice
                {
                    name = declarationItem.QuasalixSupervisingOffice.Name,
                    street = declarationItem.QuasalixSupervisingOffice.Street,
                    city = declarationItem.QuasalixSupervisingOffice.City,
                    postCode = declarationItem.QuasalixSupervisingOffice.PostCode
                };
                if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationItem.QuasalixSupervisingOffice.Country))
                {
                    quasalixSupervisingOffice.countryCode = new Ids.country { code = declarationItem.QuasalixSupervisingOffice.Country.IsoCode };
                }
                newDeclarationItem.supervisingOffice = quasalixSupervisingOffice;
            }
        }

        /// <summary>
        /// Fills the header's declarant, consignee, consignor, supervising office and warehouse
        /// premises, each from the SadHeader property of the same role.
        /// </summary>
        internal static void MapPartiesToDeclarationHeader(Ids.IDeclaration newDeclaration, SadHeader sadHeader)
        {
            // Only the declarant is tested with its own IsEmpty method instead of
            // IsBusinessObjectNull, so which declarants are skipped depends on what IsEmpty
            // reports.
            if (!sadHeader.DeclarantParty.IsEmpty())
            {
                Ids.party declarantParty = new Ids.party
                {
                    city = sadHeader.DeclarantParty.City,
                    name = sadHeader.DeclarantParty.Name,
                    postCode = sadHeader.DeclarantParty.PostCode,
                    shortCode = sadHeader.DeclarantParty.ShortCode,
                    street = sadHeader.DeclarantParty.Street,
                    traderIdentityNumber = sadHeader.DeclarantParty.TraderIdentityNumber
                };

                // Example: a declarant whose Country has IsoCode GB gets countryCode.code "GB";
                // with no Country, countryCode stays unset while the other six fields are still
                // copied.
                if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.DeclarantParty.Country))
                {
                    declarantParty.countryCode = new Ids.country { code = sadHeader.DeclarantParty.Country.IsoCode };
                }
                newDeclaration.declarantParty = declarantParty;
            }

            // The consignee and the consignor below follow the declarant's pattern: the six party
            // fields, then a countryCode only when a Country is present.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.ConsigneeParty))
            {
                Ids.party consigneeParty = new Ids.party
                {
                    city = sadHeader.ConsigneeParty.City,
                    name = sadHeader.ConsigneeParty.Name,
                    postCode = sadHeader.ConsigneeParty.PostCode,
                    shortCode = sadHeader.ConsigneeParty.ShortCode,
                    street = sadHeader.ConsigneeParty.Street,
                    traderIdentityNumber = sadHeader.ConsigneeParty.TraderIdentityNumber
                };

                if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.ConsigneeParty.Country))
                {
                    consigneeParty.countryCode = new Ids.country { code = sadHeader.ConsigneeParty.Country.IsoCode };
                }
                newDeclaration.consigneeParty = consigneeParty;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.ConsignorParty))
            {
                Ids.party consignorParty = new Ids.party
                {
                    city = sadHeader.ConsignorParty.City,
                    name = sadHeader.ConsignorParty.Name,
                    postCode = sadHeader.ConsignorParty.PostCode,
                    shortCode = sadHeader.ConsignorParty.ShortCode,
                    street = sadHeader.ConsignorParty.Street,
                    traderIdentityNumber = sadHeader.ConsignorParty.TraderIdentityNumber
                };

                if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.ConsignorParty.Country))
                {
                    consignorParty.countryCode = new Ids.country { code = sadHeader.ConsignorParty.Country.IsoCode };
                }
                newDeclaration.consignorParty = consignorParty;
            }

            // The header supervising office mirrors the item-level one, with four address fields
            // plus an optional country code.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.QuasalixSupervisingOffice))
            {
                Ids.supervisingOffice quasalixSupervisingOffice = new Ids.supervisingOffice
                {
                    city = sadHeader.QuasalixSupervisingOffice.City,
                    name = sadHeader.QuasalixSupervisingOffice.Name,
                    postCode = sadHeader.QuasalixSupervisingOffice.PostCode,
                    street = sadHeader.QuasalixSupervisingOffice.Street
                };
                if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.QuasalixSupervisingOffice.Country))
                {
                    quasalixSupervisingOffice.countryCode = new Ids.country { code = sadHeader.QuasalixSupervisingOffice.Country.IsoCode };
                }
                newDeclaration.supervisingOffice = quasalixSupervisingOffice;
            }

            // The premises party becomes warehousePremises; its TradersIdentityNumber feeds
            // identityNumber, and it has no short code.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.PremisesParty))
            {
                Ids.premises warehousePremises = new Ids.premises
                {
                    city = sadHeader.PremisesParty.City,
                    name = sadHeader.PremisesParty.Name,
                    postCode = sadHeader.PremisesParty.PostCode,
                    street = sadHeader.PremisesParty.Street,
                    identityNumber = sadHeader.PremisesParty.TradersIdentityNumber
                };
                // Country handling matches the other sections: only the ISO code is copied, and
                // only when a Country is present.
                if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.PremisesParty.Country))
                {
                    warehousePremises.countryCode = new Ids.country { code = sadHeader.PremisesParty.Country.IsoCode };
                }
                newDeclaration.warehousePremises = warehousePremises;
            }
        }
	}
}
