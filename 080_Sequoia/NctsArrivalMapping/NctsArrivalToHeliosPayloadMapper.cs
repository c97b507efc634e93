/*
 * Turns an INctsArrival into a HeliosArrivalMessagePayload. MapArrival fills the references and
 * the flat arrival fields, then hands the arrival object to MapDestinationTrader and
 * MapArrivalEnRouteEvents, which fill it in place. Each event in turn passes through MapIncident,
 * MapTranshipment and MapArrivalSeals, and transhipments through MapTranshipmentContainers.
 * Throughout, strings are trimmed with null-conditional calls so null stays null, and every
 * language field gets the fixed code. A missing or empty source part leaves null on the target
 * rather than an empty object or list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts;

namespace CYRETIX.Sequoia.Mpe.Ncts.NctsArrivalMapping
{
   public static class NctsArrivalToHeliosPayloadMapper
   {
      /// <summary>
      /// The one language code written to every ...Language field in the output.
      /// </summary>
      private const string LanguageCode = "EN";

      /// <summary>
      /// Reads from.NctsMovement without a null check, so it must be set; the other nested source
      /// parts are guarded with ?. before use.
      /// </summary>
      public static HeliosArrivalMessagePayload MapArrival(INctsArrival from)
      {
         var toMessage = new HeliosArrivalMessagePayload
                         {
                            LocalReferenceNumber = from.NctsMovement.LocalReferenceNumber?.Trim(),
                            MovementReferenceNumber = from.NctsMovement.MovementReference?.Trim(),
                            ArrivalToSave = new HeliosArrival
                                            {
                                               NotificationPlace = from.ArrivalNotificationPlace?.Trim(),
                                               NotificationPlaceLanguage = LanguageCode.Trim(),
                                               NotificationDateUtc = from.NotificationDate,
                                               PresentationOffice = from.PresentationCustomsOffice?.CustomsOfficeReference?.Trim(),
                                               SimplifiedProcedure = from.IsSimplifiedProcedure,
                                               AuthorisedLocation = from.AuthorisedLocationOfGoods?.Trim(),
                                               AgreedLocationCode = from.AgreedLocationCode?.Trim(),
                                               AgreedLocationOfGoods = from.AgreedLocationOfGoods?.Trim(),
                                               AgreedLocationOfGoodsLanguage = LanguageCode.Trim(),
                                               DestinationLanguage = LanguageCode.Trim(),
                                               CustomsSubPlace = from.CustomsSubPlace?.Trim(),
                                            }
                         };

         // ArrivalToSave.DestinationTrader is still null here, so MapDestinationTrader always
         // starts from a new HeliosParty.
         MapDestinationTrader(from.DestinationTrader, toMessage.ArrivalToSave);

         MapArrivalEnRouteEvents(from.EnRouteEvents, toMessage.ArrivalToSave);


         return toMessage;
      }

      private static void MapArrivalEnRouteEvents(IList<INctsArrivalEnRouteEvent> fromEnRouteEvents, HeliosArrival arrivalToSave)
      {
         // Null and empty source lists both give a null EnRouteEvents, never an empty list.
         if (fromEnRouteEvents == null || !fromEnRouteEvents.Any())
         {
            arrivalToSave.EnRouteEvents = null;
            return;
         }

         var enRouteEvents = new List<HeliosArrivalEnRouteEvent>();

         foreach (var from in fromEnRouteEvents)
         {
            // Number is taken as is from the source ItemNumber, so gaps or duplicates pass
            // through, unlike the seal and container Order values, which are renumbered from 1.
            var enRouteEvent = new HeliosArrivalEnRouteEvent
                               {
                                  Number = from.ItemNumber,
                                  EventPlace = from.Place?.Trim(),
                                  EventPlaceLanguage = LanguageCode.Trim(),
                                  CountryCode = from.Country?.IsoCode?.Trim(),
                                  AlreadyInNcts = from.IsAlreadyInNcts,
                               };

            // Each helper sets its property on enRouteEvent, null when the source part is absent,
            // so the event is complete before it is added.
            MapIncident(from, enRouteEvent);
            MapTranshipment(from, enRouteEvent);
            MapArrivalSeals(from.Seals, enRouteEvent);
            enRouteEvents.Add(enRouteEvent);
         }

         arrivalToSave.EnRouteEvents = enRouteEvents;
      }

      private static void MapTranshipment(INctsArrivalEnRouteEvent from, HeliosArrivalEnRouteEvent to)
      {
         if (from.Transhipment == null)
         {
            to.Transhipment = null;
            return;
         }


         // Country reads TransportCountry?.IsoCode, so a missing country object gives null rather
         // than an exception.
         var heliosArrivalTranshipment = new HeliosArrivalTranshipment
                                         {
                                            NewTransportIdentifier = from.Transhipment.TransportIdentity?.Trim(),
                                            NewTransportIdentifierLanguage = LanguageCode.Trim(),
                                            Country = from.Transhipment.TransportCountry?.IsoCode?.Trim()
                                         };

         // The endorsement is created whenever a transhipment exists, even if every source
         // endorsement field is null; in that case only its two language fields are set.
         var endorsement = new HeliosArrivalEndorsementDetail
                           {
                              Authority = from.Transhipment.EndorsementAuthority?.Trim(),
                              AuthorityLanguage = LanguageCode.Trim(),
                              Place = from.Transhipment.EndorsementPlace?.Trim(),
                              PlaceLanguage = LanguageCode.Trim(),
                              Country = from.Transhipment.EndorsementCountry?.IsoCode?.Trim(),
                              Date = from.Transhipment.EndorsementDate
                           };

         heliosArrivalTranshipment.EndorsementDetail = endorsement;
         MapTranshipmentContainers(from.Transhipment.Containers, heliosArrivalTranshipment);
         to.Transhipment = heliosArrivalTranshipment;
      }

      private static void MapIncident(INctsArrivalEnRouteEvent from, HeliosArrivalEnRouteEvent to)
      {
         if (from.Incident == null)
         {
            to.Incident = null;
            return;
         }


         // IncidentFlag is fixed at 1, so any incident present is sent flagged; Information is
         // trimmed, but InformationLanguage takes the constant as is, which gives the same value.
         var heliosArrivalIncident = new HeliosArrivalIncident
                                     {
                                        IncidentFlag = 1,
                                        Information = from.Incident.Information?.Trim(),
                                        InformationLanguage = LanguageCode
                                     };

         var endorsement = new HeliosArrivalEndorsementDetail
                           {
                              Authority = from.Incident.EndorsementAuthority?.Trim(),
                              AuthorityLanguage = LanguageCode.Trim(),
                              Place = from.Incident.EndorsementPlace?.Trim(),
                              PlaceLanguage = LanguageCode.Trim(),
                              Country = from.Incident.EndorsementCountry?.IsoCode?.Trim(),
                              Date = from.Incident.EndorsementDate
                           };

         heliosArrivalIncident.EndorsementDetail = endorsement;
         to.Incident = heliosArrivalIncident;
      }

      private static void MapDestinationTrader(INctsParty from, HeliosArrival arrivalToSave)
      {
         // Reuses an existing party if the arrival already has one; either way ShouldMapParty
         // fills it, and a false result drops it to null, so a party with no usable field is not
         // sent.
         var heliosParty = arrivalToSave.DestinationTrader ?? new HeliosParty();
         arrivalToSave.DestinationTrader = ShouldMapParty(from, heliosParty) ? heliosParty : null;
      }

      private static void MapTranshipmentContainers(IList<INctsContainer> containers, HeliosArrivalTranshipment transhipment)
      {
         if (containers == null || !containers.Any())
         {
            transhipment.Containers = null;
            return;
         }

         var heliosContainers = new List<HeliosArrivalContainer>();
         // Order counts from 1 in source order: three containers get 1, 2 and 3.
         var order = 1;

         foreach (var container in containers)
         {
            var heliosContainer = new HeliosArrivalContainer
                                  {
                                     Order = order++,
                                     Number = container.ContainerNumber?.Trim(),
                                     Language = LanguageCode
                                  };

            heliosContainers.Add(heliosContainer);
         }

         transhipment.Containers = heliosContainers;
      }

      /// <summary>
      /// Copies each non-empty party field onto to and returns whether any was copied. A
      /// whitespace-only value passes IsNullOrEmpty, is stored as an empty string after trimming,
      /// and still counts. Example: a party with only Name " North Depot " and City set gives Name
      /// "North Depot", that City, AddressLanguage "EN" and true. A party with every field null or
      /// empty gives false and leaves to untouched.
      /// </summary>
      private static bool ShouldMapParty(INctsParty from, HeliosParty to)
      {
         bool hasValues = false;

         if (from == null)
         {
            return false;
         }

         if (!string.IsNullOrEmpty(from.Name))
         {
            hasValues = true;
            to.Name = from.Name?.Trim();
         }

         if (!string.IsNullOrEmpty(from.Street))
         {
            hasValues = true;
            to.Street = from.Street?.Trim();
         }

         if (!string.IsNullOrEmpty(from.PostCode))
         {
            hasValues = true;
            to.PostCode = from.PostCode?.Trim();
         }

         if (!string.IsNullOrEmpty(from.City))
         {
            hasValues = true;
            to.City = from.City?.Trim();
         }

         // Checks Country?.IsoCode so that a null Country object counts as empty and the
         // dereference below cannot meet a null Country.
         if (!string.IsNullOrEmpty(from.Country?.IsoCode))
         {
            hasValues = true;
            to.Country = from.Country.IsoCode?.Trim();
         }

         if (!string.IsNullOrEmpty(from.TraderIdentityNumber))
         {
            hasValues = true;
            to.TradersIdentityNumber = from.TraderIdentityNumber?.Trim();
         }

         // AddressLanguage is set only alongside real data, so it alone never makes a party look
         // filled.
         if (hasValues)
         {
            to.AddressLanguage = LanguageCode.Trim();
         }
         
         return hasValues;
      }


      private static void MapArrivalSeals(IList<INctsSeal> nctsSeals, HeliosArrivalEnRouteEvent arrivalEnRouteEvent)
      {
         // Null and empty seal lists both leave Seals null.
         if (nctsSeals == null || !nctsSeals.Any())
         {
            arrivalEnRouteEvent.Seals = null;
            return;
         }

         var heliosSeals = new List<HeliosArrivalSeal>();
         // Seal Order restarts at 1 for each event, since the counter is local to this call: two
         // events with two seals each both get 1 and 2.
         var sealOrder = 1;

         foreach (var onNctsSeal in nctsSeals)
         {
            var seal = new HeliosArrivalSeal
                        {
                           Order = sealOrder++,
                           Number = onNctsSeal.SealNumber?.Trim(),
                           Language = LanguageCode.Trim(),
                        };

            heliosSeals.Add(seal);
         }

         arrivalEnRouteEvent.Seals = heliosSeals;
      }
   }
}
