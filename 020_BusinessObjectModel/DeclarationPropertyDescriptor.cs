/*
 * Describes the properties of the Declaration entity for callers that want typed descriptors
 * instead of string names. Scalar, flag, time and audit members call the untyped Get with a fixed
 * name. Links to single related entities call Get<T>, so a caller can chain into the target's
 * typed members. Several keys come in pairs with a typed link: DeclarationTypeID with
 * DeclarationType, GatewayID with Gateway, DeclarationStatusID with DeclarationStatus, and
 * PreClearanceDeclarationStatusID with PreClearanceDeclarationStatus. Two pairs of links share a
 * descriptor type and are told apart only by their name strings. The class is declared partial, so
 * further members may sit in another file.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  
  
  public static partial class EntityPropertyDescriptors {
    
    /// <summary>
    /// The strongly-typed propertyDescriptor for type Declaration.
    /// </summary>
    public partial class DeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor{
      
      /// <summary>
      /// Passes the parent descriptor and path unchanged to the base. It is the constructor
      /// reachable from outside the class hierarchy.
      /// </summary>
      public DeclarationPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      /// <summary>
      /// Protected constructor taking the component type directly.
      /// </summary>
      protected DeclarationPropertyDescriptor(System.Type pComponentType) : 
          base(pComponentType) {
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationID{
        get {
          return this.Get("DeclarationID");
        }
      }
      
      /// <summary>
      /// DeclarationTypeID is a plain descriptor. DeclarationType further down is the typed route
      /// to the same kind of data.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationTypeID{
        get {
          return this.Get("DeclarationTypeID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor GatewayID{
        get {
          return this.Get("GatewayID");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationStatusID{
        get {
          return this.Get("DeclarationStatusID");
        }
      }
      
      /// <summary>
      /// PreClearanceDeclarationStatusID and DeclarationStatusID are separate keys. Each has its
      /// own typed link below, and both links use DeclarationStatusPropertyDescriptor.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor PreClearanceDeclarationStatusID{
        get {
          return this.Get("PreClearanceDeclarationStatusID");
        }
      }
      
      /// <summary>
      /// DeclarationTime, StatusModifiedTime, AcceptanceTime and DeclarationStatusModifiedTime are
      /// four distinct lookups. Their names differ only slightly, so check the string when editing.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationTime{
        get {
          return this.Get("DeclarationTime");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor StatusSummary{
        get {
          return this.Get("StatusSummary");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor StatusModifiedTime{
        get {
          return this.Get("StatusModifiedTime");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor AcceptanceTime{
        get {
          return this.Get("AcceptanceTime");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationStatusModifiedTime{
        get {
          return this.Get("DeclarationStatusModifiedTime");
        }
      }
      
      /// <summary>
      /// Locked, Finalised and IsDeleted are independent flag descriptors, each fetched by its own
      /// name.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Locked{
        get {
          return this.Get("Locked");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor Finalised{
        get {
          return this.Get("Finalised");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor IsDeleted{
        get {
          return this.Get("IsDeleted");
        }
      }
      
      /// <summary>
      /// The four audit descriptors that follow are plain lookups with no typed members.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn{
        get {
          return this.Get("CreatedOn");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy{
        get {
          return this.Get("CreatedBy");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn{
        get {
          return this.Get("ModifiedOn");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy{
        get {
          return this.Get("ModifiedBy");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion{
        get {
          return this.Get("RowVersion");
        }
      }
      
      /// <summary>
      /// Removal and SadHeader use Get&lt;T&gt;, so a caller can chain straight into the removal or
      /// header members.
      /// </summary>
      public EntityPropertyDescriptors.RemovalPropertyDescriptor Removal{
        get {
          return this.Get<EntityPropertyDescriptors.RemovalPropertyDescriptor>("Removal");
        }
      }
      
      public EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader{
        get {
          return this.Get<EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader");
        }
      }
      
      public EntityPropertyDescriptors.DeclarationTypePropertyDescriptor DeclarationType{
        get {
          return this.Get<EntityPropertyDescriptors.DeclarationTypePropertyDescriptor>("DeclarationType");
        }
      }
      
      /// <summary>
      /// This and PreClearanceDeclarationStatus share DeclarationStatusPropertyDescriptor. Only the
      /// strings "DeclarationStatus" and "PreClearanceDeclarationStatus" keep the two apart.
      /// </summary>
      public EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor DeclarationStatus{
        get {
          return this.Get<EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor>("DeclarationStatus");
        }
      }
      
      public EntityPropertyDescriptors.GatewayPropertyDescriptor Gateway{
        get {
          return this.Get<EntityPropertyDescriptors.GatewayPropertyDescriptor>("Gateway");
        }
      }
      
      public EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor PreClearanceDeclarationStatus{
        get {
          return this.Get<EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor>("PreClearanceDeclarationStatus");
        }
      }
      
      public EntityPropertyDescriptors.OfflineEntryPropertyDescriptor OfflineEntry{
        get {
          return this.Get<EntityPropertyDescriptors.OfflineEntryPropertyDescriptor>("OfflineEntry");
        }
      }
      
      /// <summary>
      /// AgentInventoryDeclarations, JobDeclarations, JobTaskStatusDeclarations and DepHeaders come
      /// from the untyped Get, so callers get plain descriptors with nothing typed to chain.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor AgentInventoryDeclarations{
        get {
          return this.Get("AgentInventoryDeclarations");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor JobDeclarations{
        get {
          return this.Get("JobDeclarations");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor JobTaskStatusDeclarations{
        get {
          return this.Get("JobTaskStatusDeclarations");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DepHeaders{
        get {
          return this.Get("DepHeaders");
        }
      }
      
      /// <summary>
      /// TrainingEntry and OriginalEntry are both TrainingModeEntryPropertyDescriptor. The name
      /// string alone selects which link is resolved.
      /// </summary>
      public EntityPropertyDescriptors.TrainingModeEntryPropertyDescriptor TrainingEntry{
        get {
          return this.Get<EntityPropertyDescriptors.TrainingModeEntryPropertyDescriptor>("TrainingEntry");
        }
      }
      
      public EntityPropertyDescriptors.TrainingModeEntryPropertyDescriptor OriginalEntry{
        get {
          return this.Get<EntityPropertyDescriptors.TrainingModeEntryPropertyDescriptor>("OriginalEntry");
        }
      }
      
      /// <summary>
      /// Plain descriptor, so no typed members are offered beneath it.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor ExternalDeclarationReferences{
        get {
          return this.Get("ExternalDeclarationReferences");
        }
      }
      
      public EntityPropertyDescriptors.OfflineImportPropertyDescriptor OfflineImport{
        get {
          return this.Get<EntityPropertyDescriptors.OfflineImportPropertyDescriptor>("OfflineImport");
        }
      }
      
      /// <summary>
      /// CfspFrontierSummary is a typed single link, while CfspFrontierSummaries below is a
      /// separate, untyped lookup under a different name.
      /// </summary>
      public EntityPropertyDescriptors.CfspFrontierSummaryPropertyDescriptor CfspFrontierSummary{
        get {
          return this.Get<EntityPropertyDescriptors.CfspFrontierSummaryPropertyDescriptor>("CfspFrontierSummary");
        }
      }
      
      public EntityPropertyDescriptors.CfspSupplementarySummaryPropertyDescriptor CfspSupplementarySummary{
        get {
          return this.Get<EntityPropertyDescriptors.CfspSupplementarySummaryPropertyDescriptor>("CfspSupplementarySummary");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor CfspFrontierSummaries{
        get {
          return this.Get("CfspFrontierSummaries");
        }
      }
      
      /// <summary>
      /// DeclarationUcr, DeclarationTypeString and DeclarantTradersIdentity are each plain
      /// descriptors fetched by their exact names.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationUcr{
        get {
          return this.Get("DeclarationUcr");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarationTypeString{
        get {
          return this.Get("DeclarationTypeString");
        }
      }
      
      public FensaFen.Util.AdaptedPropertyDescriptor DeclarantTradersIdentity{
        get {
          return this.Get("DeclarantTradersIdentity");
        }
      }
    }
  }
}
#pragma warning restore 1591
