/*
 * Translates the TDT transport segments of a 96B CUSDEC message onto an NCTS declaration, and
 * separately sets one item's payment method from a charge segment. Each segment is routed by its
 * qualifier to an inland, border or departure handler. The handlers turn codes into reference
 * entities (transport mode, country, method of payment) by querying the header's or item's
 * persistence manager. Every lookup demands exactly one match and throws InvalidOperationException
 * otherwise, so a failing segment can stop translation with fields from earlier segments already
 * set.
 */
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Translates the Tdt's into the declaration
    /// </summary>
    internal class TdtSegmentTranslator
    {
        /// <summary>
        /// Qualifier "1" goes to inland, "11" to border and "12" to departure. Any other qualifier
        /// throws. A repeated qualifier runs its handler again and overwrites the earlier values.
        /// </summary>
        internal static void TranslateTransportDetails(NctsDeclaration declaration, IEnumerable<Cusdec96BTdtSegment> transportDetails)
        {
            foreach (var tdtSegment in transportDetails)
            {
                switch (tdtSegment.Qualifier)
                {
                    case "1":
                        TranslateInlandTransportMode(declaration.NctsDeclarationHeader, tdtSegment);
                        break;
                    case "11":
                        TranslateBorderTransport(declaration.NctsDeclarationHeader, tdtSegment);
                        break;
                    case "12":
                        TranslateDepartureTransport(declaration.NctsDeclarationHeader, tdtSegment);
                        break;
                    default:
                        throw new InvalidOperationException("Unexpected TDT Segment found");
                }
            }
        }

        /// <summary>
        /// A null segment returns at once and leaves the item's payment method and other fields
        /// unchanged.
        /// </summary>
        public static void TranslateChargeDetails(NctsDeclarationItem declarationItem, Cusdec96BTdtSegment tdtSegment)
        {
            if (tdtSegment == null)
            {
                return;
            }

            declarationItem.MethodOfPayment = GetMethodOfPayment(
                declarationItem.PersistenceManager,
                tdtSegment.TypeOfMeansOfTransport);
            declarationItem.UnDangerousGoodsCode = tdtSegment.IdentificationOfMeansOfTransport;
        }

        /// <summary>
        /// Zero or several matching rows both throw, so a code must identify exactly one method of
        /// payment in the reference data.
        /// </summary>
        private static MethodOfPayment GetMethodOfPayment(PersistenceManager persistenceManager, string methodOfPaymentCode)
        {
            var query = RdbLibrary.MethodOfPaymentQueries.GetTransportChargesMethodsOfPaymentbyCode(methodOfPaymentCode);

            Collection<MethodOfPayment> methodOfPayments =
                persistenceManager.GetEntities<MethodOfPayment>(query);
            if (methodOfPayments.Count != 1)
            {
                throw new InvalidOperationException("Invalid Country used");
            }

            return methodOfPayments[0];
        }

        private static void TranslateInlandTransportMode(
            NctsDeclarationHeader declarationHeader,
            Cusdec96BTdtSegment cusdec96BTdtSegment)
        {
            string inlandTransportMode = cusdec96BTdtSegment.ModeOfTransport;
            // An empty mode code leaves InlandTransportMode as it was instead of clearing it.
            if (!string.IsNullOrEmpty(inlandTransportMode))
            {
                declarationHeader.InlandTransportMode = GetTransportMode(
                    declarationHeader,
                    inlandTransportMode);
            }
        }

        private static void TranslateBorderTransport(
            NctsDeclarationHeader nctsDeclarationHeader,
            Cusdec96BTdtSegment cusdec96BTdtSegment)
        {
            string modeOfTransport = cusdec96BTdtSegment.ModeOfTransport;
            if (!string.IsNullOrEmpty(modeOfTransport))
            {
                nctsDeclarationHeader.BorderTransportMode = GetTransportMode(nctsDeclarationHeader, modeOfTransport);
            }

            // The identity is copied on every call, even when null or empty. By contrast the mode,
            // country and crossing mode below are each written only when their code is present.
            nctsDeclarationHeader.BorderTransportIdentity = cusdec96BTdtSegment.IdentityOfMeansOfTransport;
            if (!string.IsNullOrEmpty(cusdec96BTdtSegment.NationalityOfMeansOfTransport))
            {
                nctsDeclarationHeader.BorderTransportCountry = GetCountry(
                    nctsDeclarationHeader,
                    cusdec96BTdtSegment.NationalityOfMeansOfTransport);
            }
            // The crossing-border mode is read from the segment's type-of-means field and resolved
            // through the same transport-mode lookup as the mode above.
            if (!string.IsNullOrEmpty(cusdec96BTdtSegment.TypeOfMeansOfTransport))
            {
                nctsDeclarationHeader.CrossingBorderTransportMode = GetTransportMode(
                    nctsDeclarationHeader,
                    cusdec96BTdtSegment.TypeOfMeansOfTransport);
            }
        }

        private static void TranslateDepartureTransport(
            NctsDeclarationHeader nctsDeclarationHeader,
            Cusdec96BTdtSegment cusdec96BTdtSegment)
        {
            nctsDeclarationHeader.DepartureTransportIdentity = cusdec96BTdtSegment.IdentityOfMeansOfTransport;
            string nationalityOfMeansOfTransport = cusdec96BTdtSegment.NationalityOfMeansOfTransport;
            // The departure country is always assigned: a missing nationality stores the
            // persistence manager's null Country entity, which replaces any country set earlier.
            nctsDeclarationHeader.DepartureTransportCountry = !string.IsNullOrEmpty(nationalityOfMeansOfTransport)
                                                                  ? GetCountry(
                                                                      nctsDeclarationHeader,
                                                                      nationalityOfMeansOfTransport)
                                                                  : nctsDeclarationHeader.PersistenceManager.GetNullEntity<Country>();
        }

        /// <summary>
        /// Shared by the inland, border and crossing-border lookups, whatever the parameter is
        /// called. A code matching zero or several transport modes throws.
        /// </summary>
        private static TransportMode GetTransportMode(
            NctsDeclarationHeader declarationHeader,
            string inlandTransportMode)
        {
            var query = RdbLibrary.TransportModeQueries.GetTransportModeByCode(inlandTransportMode);

            var transportModes = declarationHeader.PersistenceManager.GetEntities<TransportMode>(query);

            if (transportModes.Count != 1)
            {
                throw new InvalidOperationException("Invalid Mode of transport used");
            }

            return transportModes[0];
        }

        /// <summary>
        /// Tries the code as an EU code first and falls back to an ISO code. For example, a code
        /// with no EU match but one ISO match returns the ISO country. A code with two EU matches
        /// also falls through to the ISO query.
        /// </summary>
        private static Country GetCountry(NctsDeclarationHeader declarationHeader, string countryCode)
        {
            // Try first as eu code
            var query = RdbLibrary.CountryQueries.GetCountryByEuCode(countryCode);
            EntityList<Country> countries = declarationHeader.PersistenceManager.GetEntities<Country>(query);

            if (countries.Count != 1)
            {
                // try second as iso code
                query = RdbLibrary.CountryQueries.GetCountryByIsoCode(countryCode);
                countries = declarationHeader.PersistenceManager.GetEntities<Country>(query);

                if (countries.Count != 1)
                {
                    throw new InvalidOperationException(string.Format("Invalid country code {0}", countryCode));
                }
            }

            return countries[0];
        }
    }
}
