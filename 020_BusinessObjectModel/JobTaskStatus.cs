/*
 * Extends the job task status row with per-task links to declarations, shipments, inventories,
 * stock headers and notes. Each link is held in its own link row, not in a column of the status.
 * Getters read the link row and return its target, or the persistence manager's null entity when
 * there is none, so callers test results with BusinessObjectFunctions.IsBusinessObjectNull rather
 * than against null. Most setters create, retarget or delete that link row and then force a
 * property-changed notification. IsStarted combines completion with several of these links, and
 * Delete removes rows in Added state outright but only flags other rows.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// Instances come from the Create factories below, which obtain them through
  /// CYRETIXBusinessObject.Create for a persistence manager.
  /// </summary>
  [Serializable] 
  public sealed class JobTaskStatus : JobTaskStatusDataRow
  {


    #region Private Constructor

    private JobTaskStatus() : this((System.Data.DataRowBuilder) null)
    { } 
    #endregion

    #region Public Constructor

    public JobTaskStatus(System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) { }
    #endregion

    /// <summary>
    /// Plain auto-property kept on the object; nothing here reads it from or writes it to a row
    /// column.
    /// </summary>
    public string TaskName { get; set; }

    public override bool IsCompleted
    {
      get { return base.IsCompleted; }
      set
      {
        base.IsCompleted = value;
        // Reads IsCompleted back after the base write, so CompletedOn follows the stored value:
        // true gives the current local time and false clears it to null. Setting true again on an
        // already completed task moves CompletedOn forward to the new time.
        CompletedOn = IsCompleted ? DateTime.Now : (DateTime?) null;
      }
    }

    /// <summary>
    /// Unlike the other link-backed properties, Declaration ignores link rows flagged IsDeleted, in
    /// both getter and setter.
    /// </summary>
    public Declaration Declaration
    {
      get
      {
        // Takes the first link not flagged IsDeleted; if several remain, later ones are never
        // read.
        var link = JobTaskStatusDeclarations.FirstOrDefault(x => !x.IsDeleted);
        if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          return link.Declaration;
        return PersistenceManager.GetNullEntity<Declaration>();
      }
      set
      {
        var link = JobTaskStatusDeclarations.FirstOrDefault(x => !x.IsDeleted);
        // Three cases: a null value with a link deletes the link, a non-null value without a link
        // creates one, and otherwise the existing link is retargeted. A null value with no link
        // changes nothing but still raises the notification below. Example: with link L pointing
        // at D1, setting D2 sets L.Declaration to D2, and setting null afterwards calls
        // L.Delete().
        if (BusinessObjectFunctions.IsBusinessObjectNull(value) && !BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.Delete();
        else if (BusinessObjectFunctions.IsBusinessObjectNull(link) && !BusinessObjectFunctions.IsBusinessObjectNull(value))
          JobTaskStatusDeclaration.Create(this, value);
        else if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.Declaration = value;
        // Raises PropertyChanged for Declaration explicitly, since the change was made on a link
        // row and not through a property of this row.
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.Declaration)));
      }
    }

    public CdsDeclaration CdsDeclaration
    {
      get
      {
        // Unlike Declaration, takes the first link whether or not it is flagged IsDeleted.
        var link = JobTaskStatusCdsDeclarations.FirstOrDefault();
        if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          return link.CdsDeclaration;
        return PersistenceManager.GetNullEntity<CdsDeclaration>();
      }
      set
      {
        var link = JobTaskStatusCdsDeclarations.FirstOrDefault();
        // Same delete, create and retarget cases as Declaration, on JobTaskStatusCdsDeclaration
        // links.
        if (BusinessObjectFunctions.IsBusinessObjectNull(value) && !BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.Delete();
        else if (BusinessObjectFunctions.IsBusinessObjectNull(link) && !BusinessObjectFunctions.IsBusinessObjectNull(value))
          JobTaskStatusCdsDeclaration.Create(this, value);
        else if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.CdsDeclaration = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.CdsDeclaration)));
      }
    }

    public IcsDeclaration IcsDeclaration
    {
      get
      {
        var link = JobTaskStatusIcsDeclarations.FirstOrDefault();
        if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          return link.IcsDeclaration;
        return PersistenceManager.GetNullEntity<IcsDeclaration>();
      }
      set
      {
        var link = JobTaskStatusIcsDeclarations.FirstOrDefault();
        // Same three cases, on JobTaskStatusIcsDeclaration links.
        if (BusinessObjectFunctions.IsBusinessObjectNull(value) && !BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.Delete();
        else if (BusinessObjectFunctions.IsBusinessObjectNull(link) && !BusinessObjectFunctions.IsBusinessObjectNull(value))
          JobTaskStatusIcsDeclaration.Create(this, value);
        else if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.IcsDeclaration = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.IcsDeclaration)));
      }
    }

    /// <summary>
    /// Read-only: this class offers no way to create, retarget or remove this link.
    /// </summary>
    public CdsOfflineImportDeclaration CdsOfflineImportDeclaration
    {
      get
      {
        var link = JobTaskStatusCdsOfflineImports.FirstOrDefault();
        if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          return link.CdsOfflineImportDeclaration;
        return PersistenceManager.GetNullEntity<CdsOfflineImportDeclaration>();
      }
    }

    public CdsOfflineExportDeclaration CdsOfflineExportDeclaration
    {
      get
      {
        var link = JobTaskStatusCdsOfflineExports.FirstOrDefault();
        if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          return link.CdsOfflineExportDeclaration;
        return PersistenceManager.GetNullEntity<CdsOfflineExportDeclaration>();
      }
      set
      {
        var link = JobTaskStatusCdsOfflineExports.FirstOrDefault();
        // Same three setter cases, on JobTaskStatusCdsOfflineExport links.
        if (BusinessObjectFunctions.IsBusinessObjectNull(value) && !BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.Delete();
        else if (BusinessObjectFunctions.IsBusinessObjectNull(link) && !BusinessObjectFunctions.IsBusinessObjectNull(value))
          JobTaskStatusCdsOfflineExport.Create(this, value);
        else if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.CdsOfflineExportDeclaration = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.CdsOfflineExportDeclaration)));
      }
    }

    public SafetyAndSecurityDeclaration SafetyAndSecurityDeclaration
    {
      get
      {
        var link = JobTaskStatusSafetyAndSecurityDeclarations.FirstOrDefault();
        if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          return link.SafetyAndSecurityDeclaration;
        return PersistenceManager.GetNullEntity<SafetyAndSecurityDeclaration>();
      }
      set
      {
        var link = JobTaskStatusSafetyAndSecurityDeclarations.FirstOrDefault();
        // Same three setter cases, on JobTaskStatusSafetyAndSecurityDeclaration links.
        if (BusinessObjectFunctions.IsBusinessObjectNull(value) && !BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.Delete();
        else if (BusinessObjectFunctions.IsBusinessObjectNull(link) && !BusinessObjectFunctions.IsBusinessObjectNull(value))
          JobTaskStatusSafetyAndSecurityDeclaration.Create(this, value);
        else if (!BusinessObjectFunctions.IsBusinessObjectNull(link))
          link.SafetyAndSecurityDeclaration = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.SafetyAndSecurityDeclaration)));
      }
    }

    /// <summary>
    /// Backed by the single JobTaskStatusShipment relation rather than a link collection.
    /// </summary>
    public Shipment Shipment
    {
      get
      {
        if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusShipment))
          return this.JobTaskStatusShipment.Shipment;
        return PersistenceManager.GetNullEntity<Shipment>();
      }
      set
      {
        // A null value deletes any existing link; a non-null value creates a link when none exists
        // and otherwise retargets it. This setter forces no property-changed notification, unlike
        // the ones after it.
        if (BusinessObjectFunctions.IsBusinessObjectNull(value))
        {
          if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusShipment))
            this.JobTaskStatusShipment.Delete();
        }
        else if (BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusShipment))
          CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusShipment.Create(this, value);
        else
          this.JobTaskStatusShipment.Shipment = value;
      }
    }

    public DepHeader DepHeader
    {
      get
      {
        if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusDepHeader))
          return this.JobTaskStatusDepHeader.DepHeader;
        return PersistenceManager.GetNullEntity<DepHeader>();
      }
      set
      {
        // Same three cases as Shipment, followed by a forced notification for DepHeader.
        if (BusinessObjectFunctions.IsBusinessObjectNull(value))
        {
          if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusDepHeader))
            this.JobTaskStatusDepHeader.Delete();
        }
        else if (BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusDepHeader))
          CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusDepHeader.Create(this, value);
        else
          this.JobTaskStatusDepHeader.DepHeader = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.DepHeader)));
      }
    }

    public AgentInventory AgentInventory
    {
      get
      {
        if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusAgentInventory))
          return this.JobTaskStatusAgentInventory.AgentInventory;
        return PersistenceManager.GetNullEntity<AgentInventory>();
      }
      set
      {
        if (BusinessObjectFunctions.IsBusinessObjectNull(value))
        {
          if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusAgentInventory))
            this.JobTaskStatusAgentInventory.Delete();
        }
        else if (BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusAgentInventory))
          CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusAgentInventory.Create(this, value);
        else
          this.JobTaskStatusAgentInventory.AgentInventory = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.AgentInventory)));
      }
    }

    public StockHeader StockHeader
    {
      get
      {
        if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusStockHeader))
          return this.JobTaskStatusStockHeader.StockHeader;
        return PersistenceManager.GetNullEntity<StockHeader>();
      }
      set
      {
        if (BusinessObjectFunctions.IsBusinessObjectNull(value))
        {
          if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusStockHeader))
            this.JobTaskStatusStockHeader.Delete();
        }
        else if (BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusStockHeader))
          CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusStockHeader.Create(this, value);
        else
          this.JobTaskStatusStockHeader.StockHeader = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.StockHeader)));
      }
    }

    public CollectionNote CollectionNote
    {
      get
      {
        if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusCollectionNote))
          return this.JobTaskStatusCollectionNote.CollectionNote;
        return PersistenceManager.GetNullEntity<CollectionNote>();
      }
      set
      {
        if (BusinessObjectFunctions.IsBusinessObjectNull(value))
        {
          if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusCollectionNote))
            this.JobTaskStatusCollectionNote.Delete();
        }
        else if (BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusCollectionNote))
          CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusCollectionNote.Create(this, value);
        else
          this.JobTaskStatusCollectionNote.CollectionNote = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.CollectionNote)));
      }
    }

    [RelationProperty("JobTaskStatus_JobTaskStatusJobCosting", QueryDirection.ChildQuery)]
    public JobTaskStatusJobCosting JobTaskStatusJobCosting
    {
      get
      {
        JobTaskStatusJobCosting result;
        // GetInterceptor may supply the value, returning true with result set; when it returns
        // false the property falls back to the direct child lookup. The lookup method itself is
        // also passed to the interceptor.
        if (this.GetInterceptor<JobTaskStatusJobCosting>("JobTaskStatusJobCosting", GetJobTaskStatusJobCostingImpl, out result))
          return result;
        return GetJobTaskStatusJobCostingImpl();
      }
    }

    private JobTaskStatusJobCosting GetJobTaskStatusJobCostingImpl()
    {
      // Looks up the child row over the JobTaskStatus_JobTaskStatusJobCosting relation with the
      // persistence manager's default query strategy.
      return this.GetChild<JobTaskStatusJobCosting>(EntityRelations.JobTaskStatus_JobTaskStatusJobCosting, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Reads through the JobTaskStatusJobCosting property above, so each access goes through the
    /// interceptor first.
    /// </summary>
    public JobCostingHeader JobCostingHeader
    {
      get
      {
        if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusJobCosting))
          return this.JobTaskStatusJobCosting.JobCostingHeader;
        return PersistenceManager.GetNullEntity<JobCostingHeader>();
      }
      set
      {
        // Same three cases as the other single-relation setters, on the JobTaskStatusJobCosting
        // link.
        if (BusinessObjectFunctions.IsBusinessObjectNull(value))
        {
          if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusJobCosting))
            this.JobTaskStatusJobCosting.Delete();
        }
        else if (BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusJobCosting))
          CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusJobCosting.Create(this, value);
        else
          this.JobTaskStatusJobCosting.JobCostingHeader = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.JobCostingHeader)));
      }
    }

    public DeliveryNote DeliveryNote
    {
      get
      {
        if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusDeliveryNote))
          return this.JobTaskStatusDeliveryNote.DeliveryNote;
        return PersistenceManager.GetNullEntity<DeliveryNote>();
      }
      set
      {
        if (BusinessObjectFunctions.IsBusinessObjectNull(value))
        {
          if (!BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusDeliveryNote))
            this.JobTaskStatusDeliveryNote.Delete();
        }
        else if (BusinessObjectFunctions.IsBusinessObjectNull(this.JobTaskStatusDeliveryNote))
          CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusDeliveryNote.Create(this, value);
        else
          this.JobTaskStatusDeliveryNote.DeliveryNote = value;
        this.ForcePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.DeliveryNote)));
      }
    }

    public bool IsStarted
    {
      get
      {
        // True once the task is completed or any of eight links exists: Shipment, AgentInventory,
        // Declaration, DepHeader, the CDS declaration, the CDS offline import and export
        // declarations, or the safety and security declaration. StockHeader, CollectionNote,
        // JobCostingHeader and DeliveryNote links do not count. The || chain stops at the first
        // true term, so a completed task reads no links at all.
        return IsCompleted
          || !BusinessObjectFunctions.IsBusinessObjectNull(this.Shipment)
          || !BusinessObjectFunctions.IsBusinessObjectNull(this.AgentInventory)
          || !BusinessObjectFunctions.IsBusinessObjectNull(this.Declaration)
          || !BusinessObjectFunctions.IsBusinessObjectNull(this.DepHeader)
          || !BusinessObjectFunctions.IsBusinessObjectNull(this.CdsDeclaration)
          || !BusinessObjectFunctions.IsBusinessObjectNull(this.CdsOfflineImportDeclaration)
          || !BusinessObjectFunctions.IsBusinessObjectNull(this.CdsOfflineExportDeclaration)
          || !BusinessObjectFunctions.IsBusinessObjectNull(this.SafetyAndSecurityDeclaration);
      }
    }

    internal static JobTaskStatus Create(PersistenceManager persMgr)
    {
      // Bare factory: returns a new status with no job header and no audit fields set.
      return CYRETIXBusinessObject.Create<JobTaskStatus>(persMgr);
    }

    internal static JobTaskStatus Create(JobHeader jobHeader)
    {
      // Uses the job header's persistence manager, so the status is created in the same manager as
      // its header; a null jobHeader throws NullReferenceException here.
      var status = CYRETIXBusinessObject.Create<JobTaskStatus>(jobHeader.PersistenceManager);
      status.JobHeader = jobHeader;
      status.CreatedBy = jobHeader.PersistenceManager.GetLoggedInUserId();
      // ModifiedBy copies CreatedBy, so both hold the logged-in user id at creation.
      status.ModifiedBy = status.CreatedBy;
      status.CreatedOn = DateTime.Now;
      // DateTime.Now is read twice, so CreatedOn and ModifiedOn can differ by a few ticks.
      status.ModifiedOn = DateTime.Now;
      return status;
    }

    public override void Delete()
    {
      // A row in Added state is passed to base.Delete, which in ADO.NET detaches a row that was
      // never accepted; any other row is only flagged IsDeleted and stays in its table.
      if (RowState == System.Data.DataRowState.Added)
      {
        base.Delete();
        return;
      }
      IsDeleted = true;
    }
  }
}
