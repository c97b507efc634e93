namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Translates NAD segments into a Declaration's party information
    /// </summary>
    internal class NadSegmentTranslator
    {
        /// <summary>
        /// Translates the complete set of NAD segments into a declaration
        /// </summary>
        /// <param name="declaration">
        /// The declaration having its parties populated with information from the NAD segments
        /// </param>
        /// <param name="parties">
        /// One or more NAD segments containing party information
        /// </param>
        public static void TranslatePartyDetails(
            NctsDeclaration declaration, 
            IEnumerable<Directory96BNadSegment> parties)
        {
            foreach (var nad in parties)
            {
                switch (nad.PartyQualifier)
                {
                    case "AF":
                        TranslateNctsParty(declaration.NctsDeclarationHeader.PrincipalParty, declaration.PersistenceManager, nad);
                        break;
                    case "CZ":
                        TranslateNctsParty(declaration.NctsDeclarationHeader.ConsignorParty, declaration.PersistenceManager, nad);
                        break;
                    case "CN":
                        TranslateNctsParty(declaration.NctsDeclarationHeader.ConsigneeParty, declaration.PersistenceManager, nad);
                        break;
                    case "TD":
                        declaration.NctsDeclarationHeader.AuthorisedConsigneeEori = nad.PartyIdentification;
                        break;
                    case "AH":
                        declaration.NctsDeclarationHeader.RepresentativeName = nad.PartyNameLine1;
                        break;
                    case "GA":
                        TranslateNctsParty(declaration.NctsDeclarationHeader.SecurityCarrierParty, declaration.PersistenceManager, nad);
                        break;
                    case "GL":
                        TranslateNctsParty(declaration.NctsDeclarationHeader.SecurityConsignorParty, declaration.PersistenceManager, nad);
                        break;
                    case "UC":
                        TranslateNctsParty(declaration.NctsDeclarationHeader.SecurityConsigneeParty, declaration.PersistenceManager, nad);
                        break;
                    case "EI":
                        declaration.NctsDeclarationHeader.ControlledBy = nad.PartyIdentification;
                        break;
                    case "CPD":
                        break;
                    default:
                        throw new InvalidOperationException(
                            string.Format("Unexpected {0} NAD Segment found", nad.PartyQualifier));
                }
            }
        }

        /// <summary>
        /// Translate an NAD segment into an Item's party information
        /// </summary>
        /// <param name="declarationItem">
        /// The Item having its party information populated 
        /// </param>
        /// <param name="nadSegment">
        /// The NAD segment containing the party information
        /// </param>
        public static void TranslatePartyDetails(
            NctsDeclarationItem declarationItem,
            Directory96BNadSegment nadSegment)
        {
            if (nadSegment == null)
            {
                return;
            }

            switch (nadSegment.PartyQualifier)
            {
                case "CZ":
                    TranslateNctsParty(declarationItem.ConsignorParty, declarationItem.PersistenceManager, nadSegment);
                    break;
                case "CN":
                    TranslateNctsParty(declarationItem.ConsigneeParty, declarationItem.PersistenceManager, nadSegment);
                    break;
                case "GM":
                    TranslateNctsParty(declarationItem.SecurityConsignorParty, declarationItem.PersistenceManager, nadSegment);
                    break;
                case "DP":
                    TranslateNctsParty(declarationItem.SecurityConsigneeParty, declarationItem.PersistenceManager, nadSegment);
                    break;
                default:
                    throw new InvalidOperationException(
                        string.Format("Unexpected {0} NAD Segment found", nadSegment.PartyQualifier));
            }
        }

        /// <summary>
        /// Populate the INctsParty instance from the NAD segment
        /// </summary>
        /// <param name="party">
        /// The NCTS party instance
        /// </param>
        /// <param name="manager">
        /// The persistence manager associated with the NCTS party instance
        /// </param>
        /// <param name="nadSegment">
        /// The NAD segment containing the data to use for the NCTS party
        /// </param>
        private static void TranslateNctsParty(
            INctsParty party,
            PersistenceManager manager,
            Directory96BNadSegment nadSegment)
        {
            party.TraderIdentityNumber = nadSegment.PartyIdentification;
            party.Name = nadSegment.PartyNameLine1;
            party.Street = nadSegment.StreetAndNumberLine1;
            party.City = nadSegment.CityName;
            party.PostCode = nadSegment.Postcode;
            if (!string.IsNullOrEmpty(nadSegment.CountryCode))
            {
                party.Country = GetCountry(manager, nadSegment.CountryCode);
            }
        }

        /// <summary>
        /// Return a Country entity, based on the identifier given
        /// </summary>
        /// <param name="manager">
        /// The persistence manager to use for performing the query
        /// </param>
        /// <param name="countryCode">
        /// The country code to lookup
        /// </param>
        /// <returns>
        /// A Country entity instance
        /// </returns>
        private static Country GetCountry(PersistenceManager manager, string countryCode)
        {
            var query = CountryQueries.GetCountryByEuCode(countryCode);

            var countries = manager.GetEntities<Country>(query);
            if (countries.Count != 1)
            {
                query = CountryQueries.GetCountryByIsoCode(countryCode);
                countries = manager.GetEntities<Country>(query);
                if (countries.Count != 1)
                {
                    throw new InvalidOperationException(string.Format("Invalid country code {0}", countryCode));
                }
            }

            return countries[0];
        }
    }
}
