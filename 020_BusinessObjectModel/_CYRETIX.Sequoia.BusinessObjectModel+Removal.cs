/*
 * Represents a removal declaration on top of its generated data row. It splits a typed onward
 * master waybill number into prefix and master parts. It keeps the destination location and the
 * transhipment destination country mutually exclusive. It creates itself together with its
 * declaration and hands validation to the removal validation controller. It also decides whether
 * received pieces still need a C1 removal report.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation;
  using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.Common.Validation;
  using FensaFen.Common.EntityModel;
  using FensaFen.Persistence;
  using FensaFen.Util;

  /// <summary>
  /// Declaration and AgentInventory are read through without null checks, so the badge codes and
  /// the C1 check need a related declaration with an agent inventory.
  /// </summary>
  [Serializable]
  public sealed class Removal : RemovalDataRow, IEditableEntity, ICreationDetails, IBadgeCodeProvider {
    /// <summary>
    /// The parameterless constructor chains to the row-builder constructor with null.
    /// </summary>
    private Removal()
      : this(null) { }

    public Removal(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [MaxTextLength(12)]
    public string OnwardMasterWaybillNumber {
      // Joins the prefix with the master number trimmed of trailing spaces.
      get {
        return string.Format("{0}{1}", OnwardAirWaybillPrefix, string.IsNullOrEmpty(OnwardAirWaybillMaster) ? string.Empty : OnwardAirWaybillMaster.TrimEnd());
      }
      // Removes only the first hyphen, so "123-45678901" becomes prefix "123" and master
      // "45678901". Values shorter than three characters go entirely into the prefix and clear the
      // master. The value must not be null.
      set {
        if (value.Contains("-")) {
          var index = value.IndexOf("-");
          value = value.Remove(index, 1);
        }

        if (value.Length < 3) {
          OnwardAirWaybillPrefix = value;
          OnwardAirWaybillMaster = string.Empty;
          return;
        }

        OnwardAirWaybillPrefix = value.Substring(0, 3);
        OnwardAirWaybillMaster = value.Substring(3);
      }
    }

    /// <summary>
    /// Null or empty reads as an empty string; otherwise trailing spaces are trimmed.
    /// </summary>
    public override string OnwardAirWaybillMaster {
      get {
        if (string.IsNullOrEmpty(base.OnwardAirWaybillMaster)) return string.Empty;

        return base.OnwardAirWaybillMaster.TrimEnd();
      }
      set {
        base.OnwardAirWaybillMaster = value;
      }
    }

    /// <summary>
    /// Changing the location clears the inter-airport destination shed. A non-null location also
    /// clears the transhipment country, so only one destination kind is held at a time.
    /// </summary>
    public override UnLocation DestinationLocation {
      get {
        return base.DestinationLocation;
      }
      set {
        if (base.DestinationLocation != value) {
          InterAirportDestinationShed = PersistenceManager.GetNullEntity<Shed>();
        }
        if (!value.IsNullEntity) {
          TranshipmentDestinationCountry = PersistenceManager.GetNullEntity<Country>();
        }
        base.DestinationLocation = value;
      }
    }

    /// <summary>
    /// A non-null country clears the location through its override, which also clears the shed if
    /// the location changed. Clearing the location with a null entity does not clear this country
    /// again, so the two setters do not loop.
    /// </summary>
    public override Country TranshipmentDestinationCountry {
      get {
        return base.TranshipmentDestinationCountry;
      }
      set {
        if (!value.IsNullEntity) {
          DestinationLocation = PersistenceManager.GetNullEntity<UnLocation>();
        }
        base.TranshipmentDestinationCountry = value;
      }
    }

    public AgentInventory AgentInventory {
      get {
        return Declaration.AgentInventory;
      }
    }

    /// <summary>
    /// The agent's code followed by the IATA port code of the inventory's receipt location.
    /// </summary>
    public string SenderBadgeCode {
      get {
        return Declaration.AgentInventory.Agent.Code + Declaration.AgentInventory.ReceiptUnLocation.IataPortCode;
      }
    }

    public string RecipientBadgeCode {
      get {
        return "COMMDB";
      }
    }

    // Factory method to create a new Removal
    public static Removal Create(PersistenceManager manager, DeclarationType declarationType) {
      // Only declaration types flagged as removals are accepted; any other type throws before
      // anything is created.
      if (!declarationType.IsRemoval)
        throw new ArgumentException(ClientResources.InvalidDeclarationTypeForARemoval);

      // Instantiate BusinessObject
      var newRemoval = CYRETIXBusinessObject.Create<Removal>(manager);
      // New rows start at row version zero, and so does the declaration created below.
      newRemoval.RowVersion = 0;

      // Create the related object(s)
      var newDeclaration = CreateDeclaration(newRemoval, declarationType);

      // Relate the objects together
      newRemoval.Declaration = newDeclaration;

      return newRemoval;
    }

    // Factory method to create a new newDeclaration object
    private static Declaration CreateDeclaration(Removal newRemoval, DeclarationType declarationType)
    {
      // Instantiate BusinessObject
      var newDeclaration = CYRETIXBusinessObject.Create<Declaration>(newRemoval.PersistenceManager);
      newDeclaration.DeclarationType = declarationType;
      newDeclaration.RowVersion = 0;

      return newDeclaration;
    }



    /// <summary>
    /// Creation and linking are handled by RemovalResponse.Create with this removal.
    /// </summary>
    public RemovalResponse AddResponse() {
      return RemovalResponse.Create(this);
    }

    /// <summary>
    /// Validates the Removal message.
    /// </summary>
    public override IEnumerable<IFailedValidationResult> ValidateThis() {
      // Without an argument, validation runs at error level.
      return RemovalValidationController.Instance.Validate(this, FailedValidationType.Error);
    }

    /// <summary>
    /// Validates the Removal message.
    /// </summary>
    public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType) {
      return RemovalValidationController.Instance.Validate(this, validationType);
    }

    /// <summary>
    /// Creates a report of the given type linked to this removal through its persistence manager.
    /// </summary>
    public RemovalReport AddRemovalReport(ReportType report) {
      return RemovalReport.Create(PersistenceManager, report, this);
    }


    /// <summary>
    /// Returns true, with a new C1 report for the unreported pieces, only in this case: the
    /// inventory's customs status is CA, CW or CT, some pieces were received, not all of them are
    /// reported yet, and received differs from expected. For example, 10 received, 8 expected and
    /// existing reports totalling 4 give a report for 6 pieces.
    /// </summary>
    public bool CheckAndAddRemovalReport(out RemovalReport newRemovalReport) {
      // Manage the flow from AgentInventoryItem > Removal.
      // Remember this also relates to the agent subitems.
      //
      //   If a c) 'C1' is required:
      //    * Long Output Reason (c): Expected > Received
      //    * Short Output Reason (c): Received > Expected (but within tolerance so no C5 needed)
      //    
      const string car1ReportTypeCode = "C1";

      // Only certain customs statuses require a c) 'C1'.
      var customsStatusRequiresCar1Report = Declaration.AgentInventory.CustomsStatus == CustomsStatusDataRow.CA(PersistenceManager)
                                            || Declaration.AgentInventory.CustomsStatus == CustomsStatusDataRow.CW(PersistenceManager)
                                            || Declaration.AgentInventory.CustomsStatus == CustomsStatusDataRow.CT(PersistenceManager);

      // Already added reports.
      var numberCurrentlyReported = RemovalReports.Sum(removalReport => removalReport.NumberOfPieces);

      // Is the state satisfactory to add a c) 'C1'?
      if (!customsStatusRequiresCar1Report ||
          Declaration.AgentInventory.PiecesRecieved == 0 ||
          Declaration.AgentInventory.PiecesRecieved - numberCurrentlyReported == 0 ||
          Declaration.AgentInventory.PiecesRecieved == Declaration.AgentInventory.PiecesExpected) {
        // The out parameter must be set on every path, so it is null when no report is added.
        newRemovalReport = null;
        return false;
      }

      // Get the report type
      var reportPersistenceType = PersistenceManager.GetEntity<ReportType>(RdbLibrary.ReportTypeQueries.GetReportTypeByCode(car1ReportTypeCode));

      // Create the car1ReportRemoval.
      newRemovalReport = RemovalReport.Create(PersistenceManager, reportPersistenceType, this);
      newRemovalReport.NumberOfPieces = Declaration.AgentInventory.PiecesRecieved - numberCurrentlyReported;

      return true;
    }
  }
}
