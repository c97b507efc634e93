/*
 * Adds a GEN53 AI statement to declaration items whose customs procedure code is listed in
 * requirement data, for IFD and ISD declarations only. The requirement data is XML held in a
 * distributed client setting. HandleDeclarationItems must run first: it stores the header and
 * binding source, loads and checks the requirements, and wires handlers so that a later change to
 * an item's customs procedure code triggers the update. AfterWorksheetImported and
 * AfterDeclarationCopied use the stored header to go through every item, caching the statement
 * text while they do.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client.LookupService;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Implementations
{
  public class Gen53AiStatementPopulator : IDeclarationItemPopulator
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly ISequoiaEntityLookupService m_LookupService;
    /// <summary>
    /// Static, so every instance shares the controller created by the most recently constructed
    /// instance; the static FetchDeclarationTypes depends on it.
    /// </summary>
    private static IPersistenceController m_PersistenceController;
    private SadHeader m_SadHeader;

    private BindingSource m_ItemBindingSource;
    private Gen53StatementRequirements m_Gen53Requirements;
    /// <summary>
    /// Set when the requirements are missing or do not apply; the two After methods then do
    /// nothing.
    /// </summary>
    private bool m_HaltProcess;
    /// <summary>
    /// Caches the statement text during the whole-declaration passes so it is worked out once
    /// rather than once per item.
    /// </summary>
    private string m_AiStatementText;

    public Gen53AiStatementPopulator(ISequoiaEntityLookupService lookupService, IPersistenceControllerService persistenceControllerService)
    {
      m_LookupService = lookupService;
      m_PersistenceController = persistenceControllerService.CreatePersistenceController();
      // Must follow the controller assignment above, because FetchDeclarationTypes reads the
      // static field.
      DeclarationTypesOfInterest = FetchDeclarationTypes();
    }

    public DeclarationType[] DeclarationTypesOfInterest { get; private set; }
    public bool SuspendBindings { get; set; }

    public void HandleDeclarationItems(SadHeader sadHeader, BindingSource itemsBindingSource)
    {
      m_SadHeader = sadHeader;
      m_ItemBindingSource = itemsBindingSource;
      m_Gen53Requirements = GetGen35RequirementData();

      // Halting here also skips the handler wiring below, so customs procedure code edits are then
      // ignored.
      if(ShouldHaltProcessIfGen53RequirementsInvalid())
      {
        m_HaltProcess = true;
        return;
      }

      var declarationItem = (DeclarationItem)itemsBindingSource.Current;
      if(declarationItem == null)
        return;

      declarationItem.PropertyChanged += PropertyChangedHandler;
      // OnCurrentItemChanged moves the PropertyChanged subscription to whichever item becomes
      // current.
      m_ItemBindingSource.CurrentItemChanged += OnCurrentItemChanged;
    }

    public void AfterWorksheetImported()
    {
      if(m_HaltProcess)
        return;

      m_AiStatementText = GetAiStatementText();

      foreach(var declarationItem in m_SadHeader.DeclarationItems)
      {
        UpdateAiStatementFromGen53StatementRequirements(declarationItem);
      }
      // Cleared so the next pass recomputes the text from the declaration as it is then.
      m_AiStatementText = null;
    }

    public void AfterDeclarationCopied()
    {
      if(m_HaltProcess)
        return;

      m_AiStatementText = GetAiStatementText();

      foreach(var declarationItem in m_SadHeader.DeclarationItems)
      {
        UpdateAiStatementFromGen53StatementRequirements(declarationItem);
      }
      m_AiStatementText = null;
    }

    private static DeclarationType[] FetchDeclarationTypes()
    {
      // First() throws if either code has no DeclarationType row, which makes the constructor
      // fail.
      var deType_IFD = m_PersistenceController.FetchEntities<DeclarationType>(DeclarationTypeQueries
        .GetDeclarationTypeByCode("IFD")).First();
      var deType_ISD = m_PersistenceController.FetchEntities<DeclarationType>(DeclarationTypeQueries
        .GetDeclarationTypeByCode("ISD")).First();
      return new DeclarationType[] { deType_IFD, deType_ISD };
    }

    private Gen53StatementRequirements GetGen35RequirementData()
    {
      // A missing setting yields null, and HandleDeclarationItems then halts.
      var lookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'Gen53StatementRequirements'");
      if(lookup == null)
        return null;

      try
      {
        return DeserializeXmlFromLookup(lookup.Value);
      }
      catch(Exception e)
      {
        // A bad XML value is logged and treated like a missing setting.
        Logger.Warn(x => x.Message("Unable to deserialize XML data: [{0}]", lookup.Value).Exception(e));
      }
      return null;
    }

    private Gen53StatementRequirements DeserializeXmlFromLookup(string xmlDataToDeserialize)
    {
      var xmlSerializer = new XmlSerialization();
      return xmlSerializer.DeserializeFromXml<Gen53StatementRequirements>(xmlDataToDeserialize);
    }

    private bool ShouldHaltProcessIfGen53RequirementsInvalid()
    {
      if(m_Gen53Requirements == null)
        return true;

      if(!AreDeclarationTypesOfInterest())
        return true;

      if(AreGen53RequirementDatesOutsideValidRange())
        return true;

      return false;
    }

    private bool AreDeclarationTypesOfInterest()
    {
      var declarationTypes = new[]
      {
        DeclarationTypeDataRow.IFD(m_SadHeader.PersistenceManager),
        DeclarationTypeDataRow.ISD(m_SadHeader.PersistenceManager)
      };
      // Compares against the IFD and ISD rows from the header's own persistence manager, not
      // against DeclarationTypesOfInterest.
      return declarationTypes.Contains(m_SadHeader.Declaration.DeclarationType);
    }

    private bool AreGen53RequirementDatesOutsideValidRange()
    {
      var now = DateTime.Now;
      // Both bounds are inclusive and are checked against local time; a ValidTo earlier than
      // ValidFrom is always treated as out of range.
      if(now >= m_Gen53Requirements.ValidFrom && m_Gen53Requirements.ValidTo >= now)
        return false;

      return true;
    }

    private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
    {
      // While bindings are suspended, customs procedure code edits add no statement.
      if(SuspendBindings)
        return;

      if(e.PropertyName.Equals(Utilities.GetMemberName<DeclarationItem>(x => x.CustomsProcedureCode)))
      {
        OnCustomsProcedureCodeChanged();
      }
    }

    private void OnCustomsProcedureCodeChanged()
    {
      UpdateAiStatementFromGen53StatementRequirements((DeclarationItem)m_ItemBindingSource.Current);
    }
    
    private void UpdateAiStatementFromGen53StatementRequirements(DeclarationItem declarationItem)
    {
      if(IsCpcCodeOfInterest(declarationItem.CustomsProcedureCode) == false)
        return;
      
      PopulateAiStatement(declarationItem);
    }

    private bool IsCpcCodeOfInterest(string cpcCode)
    {
      // Assumes HandleDeclarationItems has loaded the requirements, since every caller runs only
      // after that check passed.
      return m_Gen53Requirements.CpcCodes.Contains(cpcCode);
    }

    private void PopulateAiStatement(DeclarationItem declarationItem)
    {
      // An item that already has a GEN53 statement is left unchanged, so repeated passes add no
      // duplicates.
      if(DoesCurrentItemContainExistingGen53AiStatement(declarationItem)) 
        return;

      // During the After passes this returns the cached text; on a single edit it is computed
      // afresh.
      var aiText = GetAiStatementText();
      AddGen53AiStatementToDeclarationItem(declarationItem, aiText);
    }

    private bool DoesCurrentItemContainExistingGen53AiStatement(DeclarationItem declarationItem)
    {
      var aiStatements = declarationItem.AIStatements;

      // ReSharper disable PossibleNullReferenceException
      return aiStatements != null && aiStatements.Any(x => x.AIStatementCode.Code.Equals("GEN53", StringComparison.CurrentCultureIgnoreCase));
      // ReSharper restore PossibleNullReferenceException
    }

    private string GetAiStatementText()
    {
      // A null or empty cache falls through and is recomputed.
      if(!string.IsNullOrEmpty(m_AiStatementText))
        return m_AiStatementText;
      
      //If ISD
      if(m_SadHeader.Declaration.DeclarationType == DeclarationTypeDataRow.ISD(m_SadHeader.PersistenceManager))
      {
        // ISD declarations take their date from the acceptance time only, and return null if it is
        // unset rather than trying the other sources.
        var dutyIncoiceDate = m_SadHeader.Declaration?.AcceptanceTime;
        if(dutyIncoiceDate == null)
          return null;
        // "d" formats the date with the current culture's short date pattern.
        return ((DateTime)dutyIncoiceDate).ToString("d"); // Short Date string
      }

      // For other declaration types, the agent inventory's flight date is used first, when an
      // inventory exists.
      if(BusinessObjectFunctions.IsBusinessObjectNull(m_SadHeader.Declaration.AgentInventory) == false)
      {
        var flightDate = m_SadHeader.Declaration.AgentInventory.FlightDate;
        if(flightDate == null)
          return null;
        return ((DateTime)flightDate).ToString("d"); // Short Date string
      }

      // The shipment date is used only when there is no agent inventory.
      if(BusinessObjectFunctions.IsBusinessObjectNull(m_SadHeader.Declaration.JobHeader.Shipment) == false)
      {
        var shipmentDate = m_SadHeader.Declaration.JobHeader.Shipment.ShipmentDate;
        if(shipmentDate == null)
          return null;
        return ((DateTime)shipmentDate).ToString("d"); // Short Date string
      }
      // With no source date the statement is still added, with null text.
      return null;
    }

    private void AddGen53AiStatementToDeclarationItem(DeclarationItem declarationItem, string aiStatementText)
    {
      var aiStatement = declarationItem.AddNewAiStatement();
      aiStatement.AIStatementCode = GetAiStatementCodeMatchingGen53();
      aiStatement.Text = aiStatementText;
    }

    private AIStatementCode GetAiStatementCodeMatchingGen53()
    {
      // Takes the first import AI statement code whose code is GEN53, ignoring case; if none
      // matches, the statement gets a null code.
      return m_PersistenceController.FetchEntities<AIStatementCode>(AiStatementCodeQueries.GetAllImportAiStatementCodes())
        .FirstOrDefault(x => x.Code.Equals("GEN53", StringComparison.InvariantCultureIgnoreCase));
    }


    private void OnCurrentItemChanged(object sender, EventArgs e)
    {
      var currentItem = m_ItemBindingSource.Current as DeclarationItem;
      if(currentItem == null)
        return;

      // Removing before adding keeps exactly one subscription, because CurrentItemChanged also
      // fires for property changes on the same current item.
      currentItem.PropertyChanged -= PropertyChangedHandler;
      currentItem.PropertyChanged += PropertyChangedHandler;
    }
  }
}
