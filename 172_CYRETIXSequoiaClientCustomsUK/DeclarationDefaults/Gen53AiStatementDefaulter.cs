/*
 * Adds a GEN53 AI statement to declaration items whose customs procedure code is listed in
 * requirements read from client settings. Populate picks a branch from the declaration type: ISD
 * or IFD declarations use Gen53StatementRequirements, ISW or IFW use
 * Gen53StatementExWarehouseRequirements, and any other type is left untouched. Each branch fetches
 * its requirements through Gen53RequirementsGatherer, then looks up the GEN53 code entity through
 * the declaration's PersistenceManager. It applies that code only when the current local time lies
 * inside the requirements' ValidFrom–ValidTo window, both ends included. Only the ISD/IFD branch
 * also fills the statement text, a short date taken from acceptance, flight or shipment data.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client.LookupService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults
{
  public class Gen53AiStatementDefaulter
  {
    private readonly ISequoiaEntityLookupService m_LookupService;

    public Gen53AiStatementDefaulter(ISequoiaEntityLookupService lookupService)
    {
      m_LookupService = lookupService;
    }

    public void Populate(Declaration declarationToPopulate)
    {
      // Skipping here when no item has a customs procedure code avoids the settings lookup and
      // database query for a declaration that could never match.
      if (declarationToPopulate.SadHeader.DeclarationItems.All(x => String.IsNullOrEmpty(x.CustomsProcedureCode)))
      {
        return;
      }

      // Branches are exclusive: the first matching type returns, so a declaration never receives
      // both kinds of processing.
      if (IsDeclarationFullOrSupplementary(declarationToPopulate.DeclarationType, declarationToPopulate.PersistenceManager))
      {
        ProcessFullOrSupplementaryDeclaration(declarationToPopulate);
        return;
      }

      if (IsDeclarationExWarehouse(declarationToPopulate.DeclarationType, declarationToPopulate.PersistenceManager))
      {
        ProcessExWarehouseDeclaration(declarationToPopulate);
        return;
      }
    }

    private void ProcessExWarehouseDeclaration(Declaration declarationToPopulate)
    {
      // A new gatherer is built on each call, so requirements are read fresh for every declaration
      // processed.
      var requirementsGatherer = new Gen53RequirementsGatherer(m_LookupService);
      Gen53StatementExWarehouseRequirements requirements = requirementsGatherer.GetGen53StatementExWarehouseRequirements();
      // A null result covers both a missing setting and XML that failed to deserialise; an empty
      // code list means no item could match, so the code lookup is skipped.
      if (requirements == null || !requirements.CpcCodes.Any())
      {
        return;
      }
      
      AIStatementCode gen53AiStatementCode = GetGen53AiStatementCode(declarationToPopulate.PersistenceManager);
      // Now is captured once so the validity check uses a single instant; it is local time,
      // compared directly with ValidFrom and ValidTo.
      DateTime dateTimeNow = DateTime.Now;
      if (IsGen53CodeExWarehouseValidToApply(gen53AiStatementCode, dateTimeNow, requirements))
      {
        SetGen53AiStamentOnExWarehouseDeclarationItems(declarationToPopulate, requirements, gen53AiStatementCode);
      }
    }

    private bool IsDeclarationExWarehouse(DeclarationType declarationType, PersistenceManager persistenceManager)
    {
      return declarationType == DeclarationTypeDataRow.ISW(persistenceManager) || declarationType == DeclarationTypeDataRow.IFW(persistenceManager);
    }

    private void ProcessFullOrSupplementaryDeclaration(Declaration declarationToPopulate)
    {
      var requirementsGatherer = new Gen53RequirementsGatherer(m_LookupService);
      Gen53StatementRequirements requirements = requirementsGatherer.GetGen53StatementRequirements();
      if (requirements == null || !requirements.CpcCodes.Any())
      {
        return;
      }
      
      AIStatementCode gen53AiStatementCode = GetGen53AiStatementCode(declarationToPopulate.PersistenceManager);
      DateTime dateTimeNow = DateTime.Now;
      if (IsGen53CodeValidToApply(gen53AiStatementCode, dateTimeNow, requirements))
      {
        string aiStatementText = GetGen53AiStatementText(declarationToPopulate);
        SetGen53AiStamentOnDeclarationItems(declarationToPopulate, requirements, gen53AiStatementCode, aiStatementText);
      }
    }

    private bool IsGen53CodeValidToApply(AIStatementCode gen53AiStatementCode, DateTime dateTimeNow, Gen53StatementRequirements requirements)
    {
      // Both bounds are inclusive: if ValidTo equals the current instant, the code still applies.
      // A null code, meaning no GEN53 row was found, blocks application whatever the dates.
      return gen53AiStatementCode != null && (dateTimeNow >= requirements.ValidFrom && dateTimeNow <= requirements.ValidTo);
    }

    private bool IsGen53CodeExWarehouseValidToApply(AIStatementCode gen53AiStatementCode, DateTime dateTimeNow, Gen53StatementExWarehouseRequirements requirements)
    {
      return gen53AiStatementCode != null && (dateTimeNow >= requirements.ValidFrom && dateTimeNow <= requirements.ValidTo);
    }

    private static bool IsDeclarationFullOrSupplementary(DeclarationType declarationToPopulateType, PersistenceManager persistenceManager)
    {
      return declarationToPopulateType == DeclarationTypeDataRow.ISD(persistenceManager) || declarationToPopulateType == DeclarationTypeDataRow.IFD(persistenceManager);
    }

    /// <summary>
    /// The text is computed once by the caller and shared by every item that receives a statement,
    /// so all items in one declaration carry the same date text.
    /// </summary>
    private void SetGen53AiStamentOnDeclarationItems(Declaration declarationToPopulate, Gen53StatementRequirements requirements, AIStatementCode gen53AiStatementCode, string aiStatementText)
    {
      foreach (DeclarationItem declarationItem in declarationToPopulate.SadHeader.DeclarationItems)
      {
        if (String.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
        {
          continue;
        }

        // An item is skipped if it already holds a statement coded GEN53, compared
        // case-insensitively, which keeps repeated calls from stacking duplicates; the CPC match
        // is case-insensitive too, so a listed "abc" matches an item code "ABC".
        if (!declarationItem.AIStatements.Any(x => !String.IsNullOrEmpty(x.AIStatementCode?.Code) && x.AIStatementCode.Code.Equals("GEN53", StringComparison.InvariantCultureIgnoreCase)) 
          && requirements.CpcCodes.Any(x => x.Equals(declarationItem.CustomsProcedureCode, StringComparison.InvariantCultureIgnoreCase)))
        {
          AIStatement newAiStatement = declarationItem.AddNewAiStatement();
          newAiStatement.AIStatementCode = gen53AiStatementCode;
          newAiStatement.Text = aiStatementText;
        }
      }
    }

    private void SetGen53AiStamentOnExWarehouseDeclarationItems(Declaration declarationToPopulate, Gen53StatementExWarehouseRequirements requirements,
      AIStatementCode gen53AiStatementCode)
    {
      foreach (DeclarationItem declarationItem in declarationToPopulate.SadHeader.DeclarationItems)
      {
        if (String.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
        {
          continue;
        }

        if (!declarationItem.AIStatements.Any(x => !String.IsNullOrEmpty(x.AIStatementCode?.Code) && x.AIStatementCode.Code.Equals("GEN53", StringComparison.InvariantCultureIgnoreCase))
          && requirements.CpcCodes.Any(x => x.Equals(declarationItem.CustomsProcedureCode, StringComparison.InvariantCultureIgnoreCase)))
        {
          AIStatement newAiStatement = declarationItem.AddNewAiStatement();
          // Unlike the ISD/IFD path, no Text is assigned here, so ex-warehouse statements carry
          // only the code.
          newAiStatement.AIStatementCode = gen53AiStatementCode;
        }
      }
    }

    private AIStatementCode GetGen53AiStatementCode(PersistenceManager persistenceManager)
    {
      // If the query returns several rows, the first one is used; if it returns none, null is
      // passed back and the caller applies nothing.
      RdbQuery aiStatementCodeQuery = RdbLibrary.AiStatementCodeQueries.AiStatementCodeLookupQuery("GEN53");
      var aiStatementCodes = persistenceManager.GetEntities<AIStatementCode>(aiStatementCodeQuery); 
      if (!aiStatementCodes.Any())
      {
        return null;
      }

      return aiStatementCodes[0];
    }

    private string GetGen53AiStatementText(Declaration declaration)
    {
      // ISD declarations take the date only from the acceptance summary; every other type reaching
      // here, in practice IFD, uses flight and shipment dates instead.
      if (declaration.DeclarationType == DeclarationTypeDataRow.ISD(declaration.PersistenceManager))
      {
        AcceptanceSummary summary = declaration.SadHeader.AcceptanceSummary;
        if (summary == null)
        {
          return null;
        }
        DateTime? acceptanceDate = summary.AcceptanceTime;
        if (acceptanceDate == null)
        {
          return null;
        }
        // The "d" format gives a short date in the current culture, so the text depends on the
        // machine's regional settings.
        return acceptanceDate.Value.ToString("d");
      }
      else
      {
        // The flight date takes precedence; the shipment date is used only when no flight date
        // text is produced, and if both are absent the result is null and the statement is added
        // without text.
        string aiStatementTextFromAgentInventoryFlightDate = GetGen53AiStatementTextFromAgentInventoryFlightDate(declaration);
        if (String.IsNullOrEmpty(aiStatementTextFromAgentInventoryFlightDate))
        {
          return GetGen53AiStatementTextFromAssociatedShipmentShipmentDate(declaration);
        }
        return aiStatementTextFromAgentInventoryFlightDate;
      }
    }

    /// <summary>
    /// Each link in Declaration → JobHeader → Shipment → ShipmentDate is checked, so any missing
    /// step yields null rather than an exception.
    /// </summary>
    private string GetGen53AiStatementTextFromAssociatedShipmentShipmentDate(Declaration declaration)
    {
      if (declaration.JobHeader == null)
      {
        return null;
      }
      Shipment shipment = declaration.JobHeader.Shipment;
      if (shipment == null)
      {
        return null;
      }
      DateTime? shipmentDate = shipment.ShipmentDate;
      if (shipmentDate == null)
      {
        return null;
      }
      return shipmentDate.Value.ToString("d");
    }

    private string GetGen53AiStatementTextFromAgentInventoryFlightDate(Declaration declaration)
    {
      AgentInventory agentInventory = declaration.AgentInventory;
      if (agentInventory == null)
      {
        return null;
      }
      DateTime? flightDate = agentInventory.FlightDate;
      if (flightDate == null)
      {
        return null;
      }
      return flightDate.Value.ToString("d");
    }
  }
}
