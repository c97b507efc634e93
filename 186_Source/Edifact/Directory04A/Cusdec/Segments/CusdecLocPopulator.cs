using System;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    /// <summary>
    /// Populates LOC segments for a Cusdec message.
    /// </summary>
    internal static class CusdecLocPopulator
    {
        #region Header
        /// <summary>
        /// Method to populate the declaration country segment (LOC) from a declaration.
        /// </summary>
        /// <param name="locCountrySegment">LOC country segment instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateLocSegmentFromDeclaration(CusdecLocCountrySegment locCountrySegment, Declaration declaration)
        {
            locCountrySegment.Country = declaration.SadHeader.DispatchCountry.ChiefCode;
        }

        /// <summary>
        /// Method to populate the destination country segment (LOC) from a declaration.
        /// </summary>
        /// <param name="locCountrySegment">LOC country segment instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateDestinationLocSegmentFromDeclaration(CusdecLocCountrySegment locCountrySegment, Declaration declaration)
        {
            locCountrySegment.Country = declaration.SadHeader.DestinationCountry.ChiefCode;
        }

        /// <summary>
        /// Method to populate the goods location segment (LOC) from a declaration.
        /// </summary>
        /// <param name="cusdecLocLocationSegment">LOC location segment instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateLocSegmentFromDeclaration(CusdecLocLocationSegment cusdecLocLocationSegment, Declaration declaration)
        {
            // For corrections and A&R's there will not be a good location.
            if (declaration.SadHeader.GoodsLocation.IsBusinessObjectNull())
            {
                return;
            }

            var locationLoc = new StringBuilder("GB");
            locationLoc.Append(declaration.SadHeader.GoodsLocation.ChiefCode);
            if (!declaration.SadHeader.GoodsLocationShed.IsBusinessObjectNull() && !string.IsNullOrEmpty(declaration.SadHeader.GoodsLocationShed.ShedLocation))
            {
                locationLoc.Append(declaration.SadHeader.GoodsLocationShed.ShedLocation.Trim());
            }

            cusdecLocLocationSegment.Code = locationLoc.ToString();
        }

        /// <summary>
        /// Method to populate the declaration Port/Airport of Loading segment (LOC) from a declaration.
        /// </summary>
        /// <param name="locSegment">Airport Location segment instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateLocSegmentFromDeclaration(CusdecLocAirportSegment locSegment, Declaration declaration)
        {
            locSegment.Code = declaration.SadHeader.ValueBuildup.AirportOfLoading.IataPortCode;
        }
        #endregion
        #region Item Levels

        /// <summary>
        /// Method to populate the origin location segment (LOC) from a declaration item.
        /// </summary>
        /// <param name="segment">Country segment instance to populate.</param>
        /// <param name="declarationItem">Declaration item instance to populate from.</param>
        internal static void PopulateOriginLocSegmentFromDeclaration(CusdecLocCountrySegment segment,
            DeclarationItem declarationItem)
        {
            segment.Country = declarationItem.OriginCountry.ChiefCode;
        }

        /// <summary>
        ///  Method to populate the destination location segment (LOC) from a declaration item.
        /// </summary>
        /// <param name="segment">Country segment instance to populate.</param>
        /// <param name="declarationItem">Declaration item instance to populate from.</param>
        internal static void PopulateDestinationLocSegmentFromDeclaration(CusdecLocCountrySegment segment,
            DeclarationItem declarationItem)
        {
            segment.Country = declarationItem.DestinationCountry.ChiefCode;
        }

        /// <summary>
        /// Method to populate the dispatch location segment (LOC) from a declaration item.
        /// </summary>
        /// <param name="segment">Country segment instance to populate.</param>
        /// <param name="declarationItem">Declaration item instance to populate from.</param>
        internal static void PopulateDispatchLocSegmentFromDeclaration(CusdecLocCountrySegment segment,
            DeclarationItem declarationItem)
        {
            segment.Country = declarationItem.DispatchCountry.ChiefCode;
        }
        #endregion
        #region Global Payroll
        /// <summary>
        /// Method to populate the routing location segments (LOC) from a declaration.
        /// </summary>
        /// <param name="message">CUSDEC message instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateRoutingLocSegmentFromDeclaration(CusdecEfdMessage message,
            Declaration declaration)
        {
            AddRoutingCountries(message, declaration.SadHeader.OrderedItineraries);
        }

        /// <summary>
        /// Method to populate the routing location segments (LOC) from a declaration.
        /// </summary>
        /// <param name="message">CUSDEC message instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateRoutingLocSegmentFromDeclaration(CusdecElpMessage message,
            Declaration declaration)
        {
            AddRoutingCountries(message, declaration.SadHeader.OrderedItineraries);
        }

        /// <summary>
        /// Method to populate the routing location segments (LOC) from a declaration.
        /// </summary>
        /// <param name="message">CUSDEC message instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateRoutingLocSegmentFromDeclaration(CusdecEspMessage message,
            Declaration declaration)
        {
            AddRoutingCountries(message, declaration.SadHeader.OrderedItineraries);
        }

        /// <summary>
        /// Method to populate the routing location segments (LOC) from a declaration.
        /// </summary>
        /// <param name="message">CUSDEC message instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateRoutingLocSegmentFromDeclaration(CusdecEcrMessage message,
            Declaration declaration)
        {
            AddRoutingCountries(message, declaration.SadHeader.OrderedItineraries);
        }

        private static void AddRoutingCountries(CusdecMessageBase messageBase, IEnumerable<Itinerary> itineraries)
        {
            foreach (var itinerary in itineraries)
            {
                messageBase.AddRoutingCountry(itinerary.Country.ChiefCode);
            }
        }
        #endregion
        #region CUSDEC Messages
        /// <summary>
        /// [CUSDEC:CMSCON] - The office specified here is where the message is being sent.
        /// </summary>
        /// <param name="segment">EDIFACT segment object.</param>
        /// <param name="declaration">The source declaration object.</param>
        internal static void PopulateCustomsOfficeOfExit(CusdecLocEuLocationSegment segment,
            Declaration declaration)
        {
            segment.LocationCode = declaration.SadHeader.OfficeOfExit.CustomsOfficeReference;
        }
        #endregion
    }
}
