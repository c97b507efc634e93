/*
 * Fills an FHL message from a Shipment business object. It writes the master air waybill segment,
 * then builds one house waybill detail segment holding the house waybill, the goods description
 * and the trader identifiers, and finally fills the shipper and consignee name and address
 * segments with one contact each. GetAddressFromAccount chooses one address per account, and that
 * address is reused for the trader identifiers, the name and address fields and the contacts.
 * Free-text fields are upper-cased, stripped with one shared pattern and passed through
 * TrimEndStringToLength with the limit for that field.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    /// <summary>
    /// Message populator for the business-object path of IMessagePopulator, mapping a house
    /// Shipment onto an FhlMessage.
    /// </summary>
    public sealed class CimfhlPopulator : IMessagePopulator
    {
        /// <summary>
        /// Both guards and the send check run before any field is written, so a rejected shipment
        /// leaves the message unchanged.
        /// </summary>
        public void PopulateMessage( IEdiMessage ediMessage, CYRETIXBusinessObject businessObject )
        {
            // Fails unless the message is an FhlMessage; this is why the later cast to FhlMessage
            // can be used directly.
            Guard.Check.CorrectMessageType< FhlMessage >( ediMessage );
            // The argument is cast to Shipment before the check, so a business object of any other
            // type reaches the guard as null.
            Guard.Check.PropertyIsValidBusinessObject< Shipment >( businessObject as Shipment, "businessObject" );

            // These casts cannot yield null here, because the guards above have already accepted
            // both types.
            var businessObjectShipment = businessObject as Shipment;
            var fhl = ediMessage as FhlMessage;

            // The pattern matches every character that is not a word character, letter, digit,
            // space, hyphen or period; it is the pattern handed to RemoveCharactersWithRegEx for
            // every text field below.
            var regex = "[^\\wA-Z0-9 \\-\\.]";

            // populate the Master AWB Segment
            if ( businessObjectShipment.ValidateCanSendFhlMessage().Any() )
            {
                // Any entry at all from ValidateCanSendFhlMessage aborts population; the
                // individual entries are not inspected or reported.
                throw new InvalidOperationException( "Shipment is not a house air waybill" );
            }

            // The master segment takes the shipment's Master reference as it stands, with no
            // formatting applied.
            fhl.MasterAirWaybillSegment.MasterAirWaybillNumber = businessObjectShipment.Master;
            fhl.MasterAirWaybillSegment.AirportOfOrigin = businessObjectShipment.Origin.IataPortCode;
            fhl.MasterAirWaybillSegment.AirportOfDestination = businessObjectShipment.Destination.IataPortCode;
            // A shipment with no package count or gross weight is sent as 0 pieces and 0.0 weight
            // instead of failing; the house segment below applies the same defaults.
            fhl.MasterAirWaybillSegment.NumberOfPieces = businessObjectShipment.Packages ?? 0;
            fhl.MasterAirWaybillSegment.Weight = businessObjectShipment.GrossWeight ?? 0.0;

            // populate the House Air Waybill Detail  Segment
            var houseAirWaybillDetailsSegment = new HouseAirWaybillDetailsSegment();

            // populate the House Air Waybill
            var houseAirWaybillSegment = new HouseAirWaybillSegment
            {
                HouseAirWaybillNumber = businessObjectShipment.House,
                AirportOfOrigin = businessObjectShipment.Origin.IataPortCode,
                AirportOfDestination = businessObjectShipment.Destination.IataPortCode,
                NumberOfPieces = businessObjectShipment.Packages ?? 0,
                Weight = businessObjectShipment.GrossWeight ?? 0.0,

                ManifestDescriptionOfGoods =
                    RegexLibrary.RemoveCharactersWithRegEx( businessObjectShipment.GoodsDescription.ToUpper(), regex, true )
                                .
                    TrimEndStringToLength( 15 )
            };

            // The house waybill carries the same goods text as the description segment but is
            // limited to 15 characters, against 545 for the description segment; a 40-character
            // description appears in full there and cut to 15 here.
            houseAirWaybillDetailsSegment.HouseAirWaybillSegment = houseAirWaybillSegment;

            // populate the description of goods
            houseAirWaybillDetailsSegment.DescriptionOfGoodsSegment.
                DescriptionOfGoods =
                RegexLibrary.RemoveCharactersWithRegEx( businessObjectShipment.GoodsDescription.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 545 );

            // Populate the Other Control Information Segment ( Consignor and Consignee Tax/customs reference)
            AccountAddress shipperAddress = GetAddressFromAccount( businessObjectShipment.Consignor );
            // The shipper and consignee addresses are looked up once and reused below for trader
            // identifiers, address fields and contact data.
            AccountAddress consigneeAddress = GetAddressFromAccount( businessObjectShipment.Consignee );

            // Must run before the detail segment is added to the message, so the trader
            // identifiers are already on the segment when it is attached.
            AddAccountAddressTraderIdentifierToOtherControlInformationSegment( houseAirWaybillDetailsSegment,
                                                                               shipperAddress,
                                                                               consigneeAddress );

            // Only one house waybill detail segment is added per call.
            fhl.AddHouseAirWaybillDetailsSegment( houseAirWaybillDetailsSegment );

            // populate the shipper name and address

            fhl.ShipperNameAndAddressSegment.Name =
                RegexLibrary.RemoveCharactersWithRegEx( businessObjectShipment.Consignor.Name.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 35 );

            // Only Street1 is sent; any further street lines on the address are not used.
            fhl.ShipperNameAndAddressSegment.Street =
                RegexLibrary.RemoveCharactersWithRegEx( shipperAddress.Street1.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 35 );

            // City is limited to 17 characters, shorter than the 35 allowed for name and street.
            fhl.ShipperNameAndAddressSegment.Place =
                RegexLibrary.RemoveCharactersWithRegEx( shipperAddress.City.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 17 );

            // The state is written only when the address has one; otherwise the segment's State
            // stays at whatever it already held.
            if (!string.IsNullOrEmpty(shipperAddress.State))
            {
                fhl.ShipperNameAndAddressSegment.State =
                RegexLibrary.RemoveCharactersWithRegEx(shipperAddress.State.ToUpper(), regex, true)
                            .
                TrimEndStringToLength(9);
            }

            // The country ISO code goes through the same cleaning and is limited to 2 characters.
            fhl.ShipperNameAndAddressSegment.CountryCode =
                RegexLibrary.RemoveCharactersWithRegEx( shipperAddress.Country.IsoCode.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 2 );

            // Postcode is limited to 9 characters, the same limit as state.
            fhl.ShipperNameAndAddressSegment.PostCode =
                RegexLibrary.RemoveCharactersWithRegEx( shipperAddress.PostCode.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 9 );

            // The consignee fields follow the same cleaning and the same limits as the shipper
            // fields above.
            fhl.ConsigneeNameAndAddressSegment.Name =
                RegexLibrary.RemoveCharactersWithRegEx( businessObjectShipment.Consignee.Name.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 35 );

            fhl.ConsigneeNameAndAddressSegment.Street =
                RegexLibrary.RemoveCharactersWithRegEx( consigneeAddress.Street1.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 35 );

            fhl.ConsigneeNameAndAddressSegment.Place =
                RegexLibrary.RemoveCharactersWithRegEx( consigneeAddress.City.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 17 );

            // As with the shipper, an empty consignee state leaves the segment's State unset.
            if (!string.IsNullOrEmpty(consigneeAddress.State))
            {
                fhl.ConsigneeNameAndAddressSegment.State =
                RegexLibrary.RemoveCharactersWithRegEx(consigneeAddress.State.ToUpper(), regex, true)
                            .
                TrimEndStringToLength(9);
            }

            fhl.ConsigneeNameAndAddressSegment.CountryCode =
                RegexLibrary.RemoveCharactersWithRegEx( consigneeAddress.Country.IsoCode.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 2 );

            fhl.ConsigneeNameAndAddressSegment.PostCode =
                RegexLibrary.RemoveCharactersWithRegEx( consigneeAddress.PostCode.ToUpper(), regex, true )
                            .
                TrimEndStringToLength( 9 );

            // The two calls are independent, so each party gets its own contact chosen from its
            // own address.
            AddContactDataToNameAndAddressSegment( consigneeAddress, fhl, "Consignee" );
            AddContactDataToNameAndAddressSegment( shipperAddress, fhl, "Shipper" );
        }

        /// <summary>
        /// Adds an entry to the other control information segment for each party that has a trader
        /// identifier; a party with an empty identifier gets no entry, so the segment can end up
        /// with zero, one or two entries.
        /// </summary>
        private void AddAccountAddressTraderIdentifierToOtherControlInformationSegment(
            HouseAirWaybillDetailsSegment houseAirWaybillDetailsSegment,
            AccountAddress shipperAddress,
            AccountAddress consigneeAddress )
        {
            if ( !string.IsNullOrEmpty( shipperAddress.TraderIdentifier ) )
            {
                // The shipper entry is keyed by its address country, with "SHP" and "T" as the
                // identifier codes.
                houseAirWaybillDetailsSegment.OtherControlInformationSegment.AddSegmentInformation(
                    shipperAddress.Country.IsoCode,
                    "SHP",
                    "T",
                    shipperAddress.TraderIdentifier );
            }

            if ( !string.IsNullOrEmpty( consigneeAddress.TraderIdentifier ) )
            {
                // The consignee entry uses the same layout as the shipper entry but with "CNE".
                houseAirWaybillDetailsSegment.OtherControlInformationSegment.AddSegmentInformation(
                    consigneeAddress.Country.IsoCode,
                    "CNE",
                    "T",
                    consigneeAddress.TraderIdentifier );
            }
        }

        /// <summary>
        /// Adds at most one contact to the party's segment: the telephone if present, otherwise the
        /// fax, otherwise nothing. An accountType other than exactly "Consignee" or "Shipper" adds
        /// nothing.
        /// </summary>
        private void AddContactDataToNameAndAddressSegment( AccountAddress addressContactDataToPopulate,
                                                            FhlMessage fhl,
                                                            string accountType )
        {
            if ( accountType.Equals( "Consignee" ) )
            {
                // The telephone wins over the fax; if both are set, only "TE" with the telephone
                // is added.
                if ( !string.IsNullOrEmpty( addressContactDataToPopulate.Telephone ) )
                {
                    fhl.ConsigneeNameAndAddressSegment.AddContactDetails( "TE", addressContactDataToPopulate.Telephone );
                }
                else
                {
                    if ( !string.IsNullOrEmpty( addressContactDataToPopulate.Fax ) )
                    {
                        fhl.ConsigneeNameAndAddressSegment.AddContactDetails( "FX", addressContactDataToPopulate.Fax );
                    }
                }
            }

            // Consignee calls end here, so the shipper branch below never touches the consignee
            // segment.
            if ( !accountType.Equals( "Shipper" ) )
            {
                return;
            }

            if ( !string.IsNullOrEmpty( addressContactDataToPopulate.Telephone ) )
            {
                fhl.ShipperNameAndAddressSegment.AddContactDetails( "TE", addressContactDataToPopulate.Telephone );
            }
            else if ( !string.IsNullOrEmpty( addressContactDataToPopulate.Fax ) )
            {
                fhl.ShipperNameAndAddressSegment.AddContactDetails( "FX", addressContactDataToPopulate.Fax );
            }
        }

        /// <summary>
        /// Picks the address used for messaging: the first one flagged IsAirlineMessaging, else the
        /// first one flagged IsPrimaryAddress. For example, with a primary address A and an
        /// airline-messaging address B, B is returned.
        /// </summary>
        private AccountAddress GetAddressFromAccount( Account account )
        {
            var shipperAddress =
                account.Addresses.Where( address => address.IsAirlineMessaging ).FirstOrDefault();

            // The fallback to the primary address is taken only when no address is flagged for
            // airline messaging.
            if ( shipperAddress.IsBusinessObjectNull() )
            {
                shipperAddress =
                    account.Addresses.Where( address => address.IsPrimaryAddress ).FirstOrDefault();
            }

            return shipperAddress;
        }
    }
}
