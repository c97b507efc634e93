/*
 * Turns a customs declaration into compact JSON, adding each party's account short code to the DTO
 * before serializing. MapDeclaration first builds the DTO through DeclarationCustomMapper, then
 * fills short codes on header parties and on each item's parties, and only then serializes. Every
 * short code comes from one account lookup per party, filtered by that party's associated account
 * id. Parties with no associated account id keep whatever short code the DTO already has.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Cds.Mappers
{
    public class CdsDeclarationHeliosMapper : ICdsDeclarationHeliosMapper
    {
        /// <summary>
        /// Lookup service used for every account query; it is set once in the constructor and is
        /// the mapper's only state.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public CdsDeclarationHeliosMapper(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The short codes must be set after the DTO exists and before serialization, or they would
        /// not appear in the output.
        /// </summary>
        public string MapDeclaration(ICdsDeclaration declaration)
        {
            var cdsDeclarationDto = DeclarationCustomMapper.MapCdsDeclaration(declaration);
            SetShortCodesForCdsParties(declaration, cdsDeclarationDto);
            // Null properties are left out of the JSON, so a party whose lookup found no account
            // has no short code key at all, and DateTime values are written as UTC.
            return JsonConvert.SerializeObject(cdsDeclarationDto, Formatting.None, new JsonSerializerSettings {NullValueHandling = NullValueHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Utc });
        }

        /// <summary>
        /// Header parties are filled before item parties; the two steps touch separate DTO objects,
        /// so their order does not change the result.
        /// </summary>
        private void SetShortCodesForCdsParties(ICdsDeclaration cdsDeclaration, CdsDeclarationDto dto)
        {
            SetHeaderPartiesShortCodes(cdsDeclaration, dto);
            SetItemPartiesShortCodes(cdsDeclaration.DeclarationItems, dto.Items);
        }

        /// <summary>
        /// Items are matched to DTO items by item number, not by position, so the two lists may be
        /// in different orders.
        /// </summary>
        private void SetItemPartiesShortCodes(IList<ICdsDeclarationItem> cdsDeclarationDeclarationItems,
                                              List<CdsDeclarationItemDto> dtoItems)
        {
            foreach (var cdsDeclarationDeclarationItem in cdsDeclarationDeclarationItems)
            {
                // First throws InvalidOperationException if no DTO item has this item number; if
                // several do, only the first one gets the short codes.
                var dtoItem = dtoItems.First(x => x.ItemNumber.Equals(cdsDeclarationDeclarationItem.ItemNumber));

                // A party is skipped when it is null or has no account id; the null-conditional
                // check covers both cases.
                if (cdsDeclarationDeclarationItem.Exporter?.AssociatedAccountId != null)
                {
                    // The filter text is an Id equality on the account id's value, and if the
                    // lookup returns null the short code becomes null rather than throwing.
                    dtoItem.Exporter.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclarationDeclarationItem.Exporter.AssociatedAccountId.Value}'")
                                                                ?.ShortCode;
                }

                // Consignee, consignor, seller and buyer below follow the exporter pattern; items
                // carry five parties, against nine on the header.
                if (cdsDeclarationDeclarationItem.Consignee?.AssociatedAccountId != null)
                {
                    dtoItem.Consignee.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclarationDeclarationItem.Consignee.AssociatedAccountId.Value}'")
                                                                ?.ShortCode;
                }

                if (cdsDeclarationDeclarationItem.Consignor?.AssociatedAccountId != null)
                {
                    dtoItem.Consignor.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclarationDeclarationItem.Consignor.AssociatedAccountId.Value}'")
                                                                ?.ShortCode;
                }

                if (cdsDeclarationDeclarationItem.Seller?.AssociatedAccountId != null)
                {
                    dtoItem.Seller.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclarationDeclarationItem.Seller.AssociatedAccountId.Value}'")
                                                                ?.ShortCode;
                }

                if (cdsDeclarationDeclarationItem.Buyer?.AssociatedAccountId != null)
                {
                    dtoItem.Buyer.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclarationDeclarationItem.Buyer.AssociatedAccountId.Value}'")
                                                                ?.ShortCode;
                }
            }
        }

        /// <summary>
        /// Covers exporter, importer, consignee, consignor, seller, carrier, buyer, declarant and
        /// representative, each with its own lookup, so a fully linked header costs nine lookup
        /// calls.
        /// </summary>
        private void SetHeaderPartiesShortCodes(ICdsDeclaration cdsDeclaration, CdsDeclarationDto dto)
        {
            if (cdsDeclaration.Exporter?.AssociatedAccountId != null)
            {
                dto.Exporter.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Exporter.AssociatedAccountId.Value}'")
                                                        ?.ShortCode;
            }

            if (cdsDeclaration.Importer?.AssociatedAccountId != null)
            {
                dto.Importer.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Importer.AssociatedAccountId.Value}'")
                                                        ?.ShortCode;
            }

            if (cdsDeclaration.Consignee?.AssociatedAccountId != null)
            {
                dto.Consignee.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Consignee.AssociatedAccountId.Value}'")
                                                         ?.ShortCode;
            }

            if (cdsDeclaration.Consignor?.AssociatedAccountId != null)
            {
                dto.Consignor.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Consignor.AssociatedAccountId.Value}'")
                                                         ?.ShortCode;
            }

            if (cdsDeclaration.Seller?.AssociatedAccountId != null)
            {
                dto.Seller.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Seller.AssociatedAccountId.Value}'")
                                                      ?.ShortCode;
            }

            // Carrier exists only at header level; items have no carrier to fill.
            if (cdsDeclaration.Carrier?.AssociatedAccountId != null)
            {
                dto.Carrier.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Carrier.AssociatedAccountId.Value}'")
                                                       ?.ShortCode;
            }
            if (cdsDeclaration.Buyer?.AssociatedAccountId != null)
            {
                dto.Buyer.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Buyer.AssociatedAccountId.Value}'")
                                                       ?.ShortCode;
            }
            // Declarant and representative, like importer, are header-only parties in this mapper.
            if (cdsDeclaration.Declarant?.AssociatedAccountId != null)
            {
                dto.Declarant.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Declarant.AssociatedAccountId.Value}'")
                                                       ?.ShortCode;
            }
            if (cdsDeclaration.Representative?.AssociatedAccountId != null)
            {
                dto.Representative.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>($"Id = '{cdsDeclaration.Representative.AssociatedAccountId.Value}'")
                                                       ?.ShortCode;
            }
        }
    }
}
