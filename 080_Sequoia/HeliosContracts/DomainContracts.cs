/*
 * Plain data classes with only auto-properties and no behaviour, so every value is whatever a
 * caller assigns. They describe cancellation requests, unloading remarks with their per-item
 * figures, outbound message content, and events or notifications carrying transmission results,
 * report progress and status changes. Several classes share LocalReferenceNumber, TraderReference
 * and MovementReferenceNumber as the keys that tie them together. The internal classes are visible
 * only inside this assembly, while the public ones can be used outside it as well.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts
{
   internal class HeliosDeclarationCancellation
   {
      public string LocalReferenceNumber { get; set; }

      public string TargetCspSystem { get; set; }

      public DateTime CancellationDate { get; set; }

      public string CancellationReason { get; set; }

      public string CancellationReasonLanguage { get; set; }
   }

   /// <summary>
   /// The three bool flags default to false when left unset, while the nullable date, counts and
   /// mass stay null, so only the nullable ones can show that no value was given.
   /// </summary>
   public class HeliosUnloadingRemarks
   {
      public string NationalityOfMeansOfTransport { get; set; }

      public string Remark { get; set; }

      public string RemarkLanguage { get; set; }
     
      public bool Conform { get; set; }

      public bool StateOfSeals { get; set; }

      public bool UnloadingCompletion { get; set; }

      public DateTime? UnloadingDate { get; set; }

      public int? ActualTotalNumberOfItems { get; set; }
      
      public int? ActualTotalNumberOfPackages { get; set; }

      public decimal? ActualTotalGrossMass { get; set; }

      /// <summary>
      /// Per-item actual figures; every field of HeliosUnloadingRemarksItem is nullable, ItemNumber
      /// included.
      /// </summary>
      public IList<HeliosUnloadingRemarksItem> Items { get; set; }      
   }

   public class HeliosUnloadingRemarksItem
   {
      public int? ItemNumber { get; set; }

      public string ActualCommodityCode { get; set; }

      public decimal? ActualGrossMass { get; set; }

      public decimal? ActualNetMass { get; set; }
   }

   /// <summary>
   /// Pairs a local reference number with the remarks object to save for it.
   /// </summary>
   public class HeliosUnloadingRemarksMessagePayload
   {
      public string LocalReferenceNumber { get; set; }

      public HeliosUnloadingRemarks UnloadingRemarksToSave { get; set; }
   }

   public class CancelCtcDeclarationMessage
   {
      public string LocalReferenceNumber { get; set; }

      public string TraderReference { get; set; }

      public string Reason { get; set; }
   }

   internal class SendResultNotification
   {
      public string LocalReferenceNumber { get; set; }

      public string MessageIdentifier { get; set; }

      /// <summary>
      /// Both statuses are nullable ints, so a notification can carry either, both or neither.
      /// </summary>
      public int? DeclarationStatus { get; set; }

      public int? ArrivalStatus { get; set; }

      public string Reason { get; set; }
   }

   public class CtcTransmissionResultEvent
   {
      public bool TransmissionSuccess { get; set; }

      public int CtcStatus { get; set; }

      public string CtcStatusText { get; set; }

      public string TraderReference { get; set; }

      public string LocalReferenceNumber { get; set; }

      public string MovementReferenceNumber { get; set; }

      /// <summary>
      /// A Guid here, whereas SendResultNotification holds its MessageIdentifier as a string, so a
      /// value passing between the two needs converting.
      /// </summary>
      public Guid MessageIdentifier { get; set; }
   }

   public class CtcReportStatusReceivedEvent
   {
      public string ReportName { get; set; }

      public Guid ReportId { get; set; }

      /// <summary>
      /// An int set by the caller; the class itself does not limit its range.
      /// </summary>
      public int CompletionPercentage { get; set; }
   }

   public class CtcNotificationReceivedEvent
   {
      public Guid MessageIdentifier { get; set; }

      public string TraderReference { get; set; }

      public string MovementReferenceNumber { get; set; }

      public string LocalReferenceNumber { get; set; }

      public string MessageName { get; set; }
      public DateTime NotificationTimeUtc { get; set; }

      /// <summary>
      /// Status carries text and StatusCode a number; the class does not check that the two agree.
      /// </summary>
      public string Status { get; set; }
      public int StatusCode { get; set; }
      public DateTime StatusDateTimeUtc { get; set; }
   }

   internal class NotificationMessage
   {
      public string EventName { get; set; }

      public string Message { get; set; }

      public DateTime Timestamp { get; set; }
   }

   internal class UnreadMessage
   {
      public string LocalReferenceNumber { get; set; }

      public Guid MessageIdentifier { get; set; }

      public string MessageName { get; set; }
   }

   internal class OutboundNctsMessageContent
   {
      public string NctsDeclarationPayload { get; set; }

      public string LocalReferenceNumber { get; set; }

      public string SubmittedBy { get; set; }

      public DateTime SubmittedOn { get; set; }
   }
}
