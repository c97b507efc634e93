/*
 * Gives each CollectionNote property a named descriptor member, so the many scalar fields, such as
 * the CollectFrom address lines and the audit stamps, can be referenced without literal strings.
 * Scalar members come from the untyped Get. The six related-entity members at the end use the
 * generic Get, yielding typed descriptors for a job task status, two accounts, a site and two UN
 * locations. The shared Instance is built from the entity type, and the public constructor takes a
 * parent descriptor and a property path.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {
    #region Class - CollectionNote - BusinessEntity

    public class CollectionNotePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      /// <summary>
      /// Built once from typeof(CollectionNote) by the protected constructor and kept internal to
      /// this assembly.
      /// </summary>
      internal static CollectionNotePropertyDescriptor Instance = new CollectionNotePropertyDescriptor(typeof(CollectionNote));

      public CollectionNotePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CollectionNotePropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor CollectionNoteID {
        get { return Get("CollectionNoteID"); }
      }

      /// <summary>
      /// ID members such as DriverDetailID, ConsignorID and SiteID are looked up by their own
      /// names. The typed members Consignor, Consignee, Site, Origin and Destination further down
      /// are separate lookups with no link to these getters.
      /// </summary>
      public AdaptedPropertyDescriptor DriverDetailID {
        get { return Get("DriverDetailID"); }
      }

      public AdaptedPropertyDescriptor ConsignorID {
        get { return Get("ConsignorID"); }
      }

      public AdaptedPropertyDescriptor ConsigneeID {
        get { return Get("ConsigneeID"); }
      }

      public AdaptedPropertyDescriptor SiteID {
        get { return Get("SiteID"); }
      }

      public AdaptedPropertyDescriptor OriginID {
        get { return Get("OriginID"); }
      }

      public AdaptedPropertyDescriptor DestinationID {
        get { return Get("DestinationID"); }
      }

      public AdaptedPropertyDescriptor Reference {
        get { return Get("Reference"); }
      }

      public AdaptedPropertyDescriptor CollectionDate {
        get { return Get("CollectionDate"); }
      }

      /// <summary>
      /// CollectionDate and CollectionTime are two separate property names, each with its own
      /// descriptor. Nothing here combines them into one value.
      /// </summary>
      public AdaptedPropertyDescriptor CollectionTime {
        get { return Get("CollectionTime"); }
      }

      public AdaptedPropertyDescriptor CustomerReference {
        get { return Get("CustomerReference"); }
      }

      public AdaptedPropertyDescriptor TransportCompany {
        get { return Get("TransportCompany"); }
      }

      public AdaptedPropertyDescriptor VehicleRegistration {
        get { return Get("VehicleRegistration"); }
      }

      public AdaptedPropertyDescriptor DriverName {
        get { return Get("DriverName"); }
      }

      public AdaptedPropertyDescriptor DriverIdentity {
        get { return Get("DriverIdentity"); }
      }

      public AdaptedPropertyDescriptor SuppressConsigneeDetails {
        get { return Get("SuppressConsigneeDetails"); }
      }

      public AdaptedPropertyDescriptor SuppressShipperDetails {
        get { return Get("SuppressShipperDetails"); }
      }

      public AdaptedPropertyDescriptor PrintDriverPhotograph {
        get { return Get("PrintDriverPhotograph"); }
      }

      public AdaptedPropertyDescriptor GoodsDescription {
        get { return Get("GoodsDescription"); }
      }

      public AdaptedPropertyDescriptor PackagesAndMarks {
        get { return Get("PackagesAndMarks"); }
      }

      public AdaptedPropertyDescriptor NumberOfPackages {
        get { return Get("NumberOfPackages"); }
      }

      public AdaptedPropertyDescriptor GrossWeight {
        get { return Get("GrossWeight"); }
      }

      public AdaptedPropertyDescriptor OtherInformation {
        get { return Get("OtherInformation"); }
      }

      public AdaptedPropertyDescriptor Master {
        get { return Get("Master"); }
      }

      public AdaptedPropertyDescriptor House {
        get { return Get("House"); }
      }

      public AdaptedPropertyDescriptor Split {
        get { return Get("Split"); }
      }

      public AdaptedPropertyDescriptor TransportDetails {
        get { return Get("TransportDetails"); }
      }

      public AdaptedPropertyDescriptor CollectFromName {
        get { return Get("CollectFromName"); }
      }

      /// <summary>
      /// CollectFromStreet1 to CollectFromStreet3 each need their own getter. This nested class is
      /// not partial, so any further street line added to the entity would need its own member here
      /// to be reachable by name.
      /// </summary>
      public AdaptedPropertyDescriptor CollectFromStreet1 {
        get { return Get("CollectFromStreet1"); }
      }

      public AdaptedPropertyDescriptor CollectFromStreet2 {
        get { return Get("CollectFromStreet2"); }
      }

      public AdaptedPropertyDescriptor CollectFromStreet3 {
        get { return Get("CollectFromStreet3"); }
      }

      public AdaptedPropertyDescriptor CollectFromCity {
        get { return Get("CollectFromCity"); }
      }

      public AdaptedPropertyDescriptor CollectFromState {
        get { return Get("CollectFromState"); }
      }

      public AdaptedPropertyDescriptor CollectFromPostCode {
        get { return Get("CollectFromPostCode"); }
      }

      public AdaptedPropertyDescriptor CollectFromCountryCode {
        get { return Get("CollectFromCountryCode"); }
      }

      public AdaptedPropertyDescriptor CollectFromCountryName {
        get { return Get("CollectFromCountryName"); }
      }

      /// <summary>
      /// CreatedOn through ModifiedBy are plain untyped descriptors, as is PrintedOn after them.
      /// None of them leads on to a typed descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor PrintedOn {
        get { return Get("PrintedOn"); }
      }

      /// <summary>
      /// From here on, the generic Get returns typed descriptors, so a path can continue into the
      /// related entity's named members. For example, Consignee can be followed by a member of
      /// AccountPropertyDescriptor.
      /// </summary>
      public JobTaskStatusCollectionNotePropertyDescriptor JobTaskStatusCollectionNote {
        get { return Get<JobTaskStatusCollectionNotePropertyDescriptor>("JobTaskStatusCollectionNote"); }
      }

      /// <summary>
      /// Consignee and Consignor share the type AccountPropertyDescriptor. Only the string passed
      /// to Get decides which property each descriptor stands for, so swapping the strings would
      /// silently swap the two.
      /// </summary>
      public AccountPropertyDescriptor Consignee {
        get { return Get<AccountPropertyDescriptor>("Consignee"); }
      }

      public AccountPropertyDescriptor Consignor {
        get { return Get<AccountPropertyDescriptor>("Consignor"); }
      }

      public SitePropertyDescriptor Site {
        get { return Get<SitePropertyDescriptor>("Site"); }
      }

      /// <summary>
      /// Destination and Origin likewise share UnLocationPropertyDescriptor and differ only in the
      /// name passed to Get.
      /// </summary>
      public UnLocationPropertyDescriptor Destination {
        get { return Get<UnLocationPropertyDescriptor>("Destination"); }
      }

      public UnLocationPropertyDescriptor Origin {
        get { return Get<UnLocationPropertyDescriptor>("Origin"); }
      }

      #endregion
    }
  }
}
