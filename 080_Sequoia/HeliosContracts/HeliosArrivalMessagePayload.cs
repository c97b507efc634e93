/*
 * Data classes for an arrival notification. A payload wraps the references and one HeliosArrival,
 * which holds the destination trader and a list of en-route events, each optionally with an
 * incident, a transhipment and seals. NctsArrivalToHeliosPayloadMapper builds this tree, trims its
 * strings, sets every language field to "EN" and leaves empty lists and missing parts null. The
 * last three classes model an error response as a list of errors, each with a code, field name and
 * message.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts
{
   public class HeliosArrivalMessagePayload
   {
      public string LocalReferenceNumber { get; set; }

      public string MovementReferenceNumber { get; set; }

      public HeliosArrival ArrivalToSave { get; set; }
   }

   public class HeliosArrival
   {
      /// <summary>
      /// Null when the mapper finds no non-empty party field; HeliosParty is shared with the
      /// declaration classes.
      /// </summary>
      public HeliosParty DestinationTrader { get; set; }
      public string NotificationPlace { get; set; }
      public string NotificationPlaceLanguage { get; set; }

      public System.DateTime? NotificationDateUtc { get; set; }

      public string PresentationOffice { get; set; }

      public bool? SimplifiedProcedure { get; set; }

      public string AuthorisedLocation { get; set; }

      public string AgreedLocationCode { get; set; }

      public string AgreedLocationOfGoods { get; set; }

      public string AgreedLocationOfGoodsLanguage { get; set; }

      public string DestinationLanguage { get; set; }

      public string CustomsSubPlace { get; set; }

      /// <summary>
      /// The mapper sets this to null, not to an empty list, when the source has no events.
      /// </summary>
      public List<HeliosArrivalEnRouteEvent> EnRouteEvents { get; set; }
   }

   public class HeliosArrivalEnRouteEvent
   {
      /// <summary>
      /// Copied from the source item number, not renumbered, unlike seal and container Order.
      /// </summary>
      public int Number { get; set; }

      public string EventPlace { get; set; }

      public string EventPlaceLanguage { get; set; }

      public string CountryCode { get; set; }

      public bool? AlreadyInNcts { get; set; }

      public HeliosArrivalIncident Incident { get; set; }

      public HeliosArrivalTranshipment Transhipment { get; set; }

      public List<HeliosArrivalSeal> Seals { get; set; }
   }

   public class HeliosArrivalTranshipment
   {
      public string NewTransportIdentifier { get; set; }

      public string Country { get; set; }

      public string NewTransportIdentifierLanguage { get; set; }

      public HeliosArrivalEndorsementDetail EndorsementDetail { get; set; }

      public List<HeliosArrivalContainer> Containers { get; set; }
   }

   public class HeliosArrivalEndorsementDetail
   {
      public string Authority { get; set; }

      public string AuthorityLanguage { get; set; }

      public string Place { get; set; }

      public string PlaceLanguage { get; set; }

      public string Country { get; set; }

      public System.DateTime? Date { get; set; }
   }

   public class HeliosArrivalIncident
   {
      /// <summary>
      /// The mapper sets 1 whenever an incident exists; without one the whole Incident is null.
      /// </summary>
      public int IncidentFlag { get; set; }

      public string Information { get; set; }

      public string InformationLanguage { get; set; }

      public HeliosArrivalEndorsementDetail EndorsementDetail { get; set; }
   }

   public class HeliosArrivalSeal
   {
      /// <summary>
      /// Position in the list, counted from 1 by the mapper.
      /// </summary>
      public int Order { get; set; }

      public string Number { get; set; }

      public string Language { get; set; }
   }

   public class HeliosArrivalContainer
   {
      public int Order { get; set; }
      public string Number { get; set; }

      public string Language { get; set; }
   }

   public class HeliosCommunicationErrorResponse
   {
      public Response ResponseStatus { get; set; }
   }

   public class Error
   {
      public string ErrorCode { get; set; }

      public string FieldName { get; set; }

      public string Message { get; set; }
   }

   public class Response
   {
      public List<Error> Errors { get; set; }
   }
}
