/*
 * Maps trader and party data from NCTS declaration headers, items, arrivals and unloading remarks
 * onto Directory 96B NAD party segments for several CUSDEC messages. Header-level methods take a
 * segment from the message's AddParty, and item-level methods take one from the CST item's own Add
 * methods. Most then pass the party to PopulatePartySegment with a fixed qualifier code. Optional
 * parties are guarded by an IsEmpty or empty-string check that returns before any segment is
 * created, so an absent party adds nothing. The principal and destination traders are added
 * unconditionally, and the methods share no state beyond the segment each one creates.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class NadSegmentPopulator
    {

        /// <summary>
        /// Always adds a principal party segment with qualifier AF, even when the principal party
        /// is empty. The holder identity, when non-empty, goes into the second name line, which
        /// PopulatePartySegment never sets.
        /// </summary>
        internal static void PopulatePrinicpalTraderSegment(Cusdec015Message message, NctsDeclarationHeader header)
        {
            Directory96BNadSegment segment = message.AddParty();
            
            PopulatePartySegment(segment, "AF", header.PrincipalParty);           
          
            if (string.IsNullOrEmpty(header.HolderIdentity) == false)
            {
                segment.PartyNameLine2 = header.HolderIdentity;
            }
        }

        internal static void PopulateConsignorTraderSegment(Cusdec015Message message, NctsDeclarationHeader header)
        {
            // Returning before AddParty keeps an empty consignor from producing a blank NAD
            // segment; the other optional parties use the same guard.
            if (header.ConsignorParty.IsEmpty)
            {
                return;
            }

            Directory96BNadSegment ConsignorSegment = message.AddParty();
            PopulatePartySegment(ConsignorSegment, "CZ", header.ConsignorParty);
        }

        internal static void PopulateConsigneeTraderSegment(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (header.ConsigneeParty.IsEmpty)
            {
                return;
            }

            Directory96BNadSegment segment = message.AddParty();
            PopulatePartySegment(segment, "CN", header.ConsigneeParty);
        }

        /// <summary>
        /// The authorised consignee comes from a single identifier string rather than a party
        /// object, so only the TD qualifier and the identification are set; name, address and
        /// country stay unset.
        /// </summary>
        internal static void PopulateAuthorisedConsigneeTraderSegment(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (string.IsNullOrEmpty(header.AuthorisedConsigneeEori))
            {
                return;
            }

            Directory96BNadSegment segment = message.AddParty();
            segment.PartyQualifier = "TD";
            
            segment.PartyIdentification =  header.AuthorisedConsigneeEori;
        }

        /// <summary>
        /// The representative segment carries only a name under qualifier AH; a null or empty name
        /// skips the segment entirely.
        /// </summary>
        internal static void PopulateRepresentativeSegment(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (string.IsNullOrEmpty(header.RepresentativeName))
            {
                return;
            }

            Directory96BNadSegment segment = message.AddParty();
            segment.PartyQualifier = "AH";
            segment.PartyNameLine1 = header.RepresentativeName;
        }

        /// <summary>
        /// Populates the NadSegment with all the Security Consignor information.
        /// </summary>
        /// <param name="message">The Cusdec015Message.</param>
        /// <param name="header">The NctsDeclarationHeader.</param>
        internal static void PopulateSecConsignorTraderSegment(Cusdec015Message message, NctsDeclarationHeader header)
        {

            if (header.SecurityConsignorParty.IsEmpty)
            {
                return;
            }

            Directory96BNadSegment segment = message.AddParty();
            // The header-level security consignor uses GL, whereas the item-level equivalent uses
            // GM.
            PopulatePartySegment(segment, "GL", header.SecurityConsignorParty);

        }

        /// <summary>
        /// Populates the NadSegment with all the Security Consignee information.
        /// </summary>
        /// <param name="message">The Cusdec015Message.</param>
        /// <param name="header">The NctsDeclarationHeader.</param>
        internal static void PopulateSecConsigneeTraderSegment(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (header.SecurityConsigneeParty.IsEmpty)
            {
                return;
            }

            Directory96BNadSegment segment = message.AddParty();
            // The header-level security consignee uses UC; the item-level one uses DP instead.
            PopulatePartySegment(segment, "UC", header.SecurityConsigneeParty);

        }

        /// <summary>
        /// Populates the NadSegment with all the Security Carrier information.
        /// </summary>
        /// <param name="message">The Cusdec015Message.</param>
        /// <param name="header">The NctsDeclarationHeader.</param>
        internal static void PopulateSecCarrierTraderSegment(Cusdec015Message message, NctsDeclarationHeader header)
        {

            if (header.SecurityCarrierParty.IsEmpty)
            {
                return;
            }

            Directory96BNadSegment segment = message.AddParty();
            PopulatePartySegment(segment, "GA", header.SecurityCarrierParty);
        }

        /// <summary>
        /// Populates the NadSegment with all the Destination Trader information.
        /// </summary>
        /// <param name="message">The Cusdec007Message.</param>
        /// <param name="arrival">The NctsArrival.</param>
        internal static void PopulateDestinationTraderSegment(Cusdec007Message message, NctsArrival arrival)
        {
            // No emptiness check is made here, so a segment is always added and DestinationParty
            // must be non-null.
            Directory96BNadSegment segment = message.AddParty();
            PopulatePartySegment(segment, "CPD", arrival.DestinationParty);
        }

        /// <summary>
        /// Populates the NadSegment with all the Consignor information.
        /// </summary>
        /// <param name="itemSegment">The Cusdec96BCstSegment.</param>
        /// <param name="item">The NctsDeclarationItem.</param>
        internal static void PopulateConsignorTraderSegment(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            if (item.ConsignorParty.IsEmpty)
            {
                return;
            }

            // Item-level parties are attached to the CST item segment through its own AddConsignor
            // rather than the message's AddParty, and they reuse the header qualifier CZ.
            PopulatePartySegment(itemSegment.AddConsignor(), "CZ", item.ConsignorParty);
        }

        /// <summary>
        /// Populates the NadSegment with all the Consignee information.
        /// </summary>
        /// <param name="itemSegment">The Cusdec96BCstSegment.</param>
        /// <param name="item">The NctsDeclarationItem.</param>
        internal static void PopulateConsigneeTraderSegment(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            if (item.ConsigneeParty.IsEmpty)
            {
                return;
            }

            // Uses the same CN qualifier as the header consignee, but the segment is attached to
            // the item.
            PopulatePartySegment(itemSegment.AddConsignee(), "CN", item.ConsigneeParty);
        }

        internal static void PopulateSecurityConsigneeTraderSegment(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {

            if (item.SecurityConsigneeParty.IsEmpty)
            {
                return;
            }

            PopulatePartySegment(itemSegment.AddSecurityConsignee(), "DP", item.SecurityConsigneeParty);

        }

        internal static void PopulateSecurityConsignorTraderSegment(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            if (item.SecurityConsignorParty.IsEmpty)
            {
                return;
            }

            PopulatePartySegment(itemSegment.AddSecurityConsignor(), "GM", item.SecurityConsignorParty);
        }

        /// <summary>
        /// Applies the Cusdec015 logic to a Cusdec014 message: the AF segment is always added, and
        /// the holder identity goes in the second name line when present.
        /// </summary>
        internal static void PopulatePrinicpalTraderSegment(Cusdec014Message message, NctsDeclarationHeader header)
        {
            Directory96BNadSegment segment = message.AddParty();

            PopulatePartySegment(segment, "AF", header.PrincipalParty);

            if (String.IsNullOrEmpty(header.HolderIdentity) == false)
            {
                segment.PartyNameLine2 = header.HolderIdentity;
            }
        }

        /// <summary>
        /// Shared mapping for every INctsParty: it sets the qualifier, identification, first name
        /// line, first street line, city, an optional postcode, the country and a fixed EN
        /// sub-entity value. Both party and party.Country must be non-null, because their members
        /// are read unconditionally.
        /// </summary>
        private static void PopulatePartySegment(Directory96BNadSegment segment, String qualifier, INctsParty party)
        {

            segment.PartyQualifier = qualifier;

            segment.PartyIdentification = party.TraderIdentityNumber;

            segment.PartyNameLine1 = party.Name;

            segment.StreetAndNumberLine1 = party.Street;

            segment.CityName = party.City;

            // The postcode is set only when non-empty. If the trimmed value is longer than nine
            // characters, the first nine characters of the untrimmed value are kept. Otherwise the
            // trimmed value is stored, e.g. " 1234AB " becomes "1234AB".
            if (String.IsNullOrEmpty(party.PostCode) == false)
            {
                if (party.PostCode.Trim().Length > 9)
                {
                    segment.Postcode = party.PostCode.Substring(0, 9);
                }
                else
                {
                    segment.Postcode = party.PostCode.Trim();
                }
            }

            segment.CountryCode = party.Country.EuCode;

            segment.CountrySubEntityIdentification = "EN";
        }





        /// <summary>
        /// Populates the NadSegment with all the Destination Trader information.
        /// </summary>
        /// <param name="message">The Cusdec044Message.</param>
        /// <param name="unloadingRemarks">The <see cref="NctsUnloadingRemarksHeader"/>.</param>
        internal static void PopulateDestinationTraderSegment(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            // Builds the CPD segment inline rather than through PopulatePartySegment, reading
            // TradersIdentityNumber from the unloading-remarks destination trader. The postcode,
            // country and EN handling mirror PopulatePartySegment.
            Directory96BNadSegment segment = message.AddParty();
            segment.PartyQualifier = "CPD";
            var party = unloadingRemarks.DestinationTrader;

            segment.PartyIdentification = party.TradersIdentityNumber;

            segment.PartyNameLine1 = party.Name;

            segment.StreetAndNumberLine1 = party.Street;

            segment.CityName = party.City;

            // Follows the same nine-character rule as PopulatePartySegment, e.g. a 12-character
            // postcode is cut to its first nine characters.
            if (String.IsNullOrEmpty(party.PostCode) == false)
            {
                if (party.PostCode.Trim().Length > 9)
                {
                    segment.Postcode = party.PostCode.Substring(0, 9);
                }
                else
                {
                    segment.Postcode = party.PostCode.Trim();
                }
            }

            segment.CountryCode = party.Country.EuCode;

            segment.CountrySubEntityIdentification = "EN";
        }

    }
}
