namespace CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
  using CYRETIX.Sequoia.Client.Interface.PartyControl;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Service.Contracts;
  using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
  using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
  using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  using CYRETIX.Sequoia.Common.Query;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// Provides an implementation of <see cref="ICdsPartyLookupManager"/>
  /// </summary>
  internal class CdsPartyLookupManager : ICdsPartyLookupManager
  {
    #region Fields

    /// <summary>
    /// Stores a value representing the default account lookup filter
    /// </summary>
    private const string DefaultLookupFilter = "([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '{0}%')";

    /// <summary>
    /// Stores a reference to the account numbers lookup service.
    /// </summary>
    private readonly ISequoiaEntityLookupService m_LookupService;

    /// <summary>
    /// Stores a reference to the domain entities provider.
    /// </summary>
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    /// <summary>
    /// Stores a reference to the lookup dialog service.
    /// </summary>
    private readonly ILookupDialogService m_LookupDialogService;

    #endregion

    #region Constructors

    /// <summary>
    /// Constructs a new instance of the <see cref="CdsPartyLookupManager"/> class.
    /// </summary>
    public CdsPartyLookupManager(
      IDelegateCommandFactory commandFactory,
      ILookupDialogService lookupDialogService,
      ISequoiaEntityLookupService lookupService,
      IDomainEntitiesProvider domainEntitiesProvider)
    {
      m_LookupDialogService = lookupDialogService;
      m_LookupService = lookupService;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      LookupFilter = DefaultLookupFilter;

      CreateCommands(commandFactory);
    }

    #endregion

    #region Properties

    private string LookupFilter { get; }

    /// <summary>
    /// Stores a reference to the command to perform a declarant lookup operation.
    /// </summary>
    public ICommand LookupAccountCommand { get; set; }
    #endregion

    #region Methods

    /// <summary>
    /// A method to initialise the commands used within this manager.
    /// </summary>
    /// <param name="commandFactory">A <see cref="IDelegateCommandFactory"/> to be used to create commands.</param>
    private void CreateCommands(IDelegateCommandFactory commandFactory)
    {
      LookupAccountCommand = commandFactory.CreateDelegateCommand<object>(LookupAccountCommandHandler);
    }

    /// <summary>
    /// A method to handle the invocation of the lookup account command.
    /// </summary>
    /// <param name="obj">The parameters passed to the command.</param>
    private void LookupAccountCommandHandler(object obj)
    {
      var partyLookupArgs = obj as PartyLookupArgs;
      if (partyLookupArgs == null)
      {
        return;
      }
      if (string.IsNullOrEmpty(partyLookupArgs.FilterText))
      {
        PopulatePartyViewObject(LookupAccount(string.Empty), partyLookupArgs);
        return;
      }
      var filter = string.Format(LookupFilter, partyLookupArgs.FilterText.Replace("'", "''"));

      var matchingAccounts = m_LookupService
        .Lookup(typeof(IAccountLookup), new SequoiaQuery(filter))
        .Cast<IAccountLookup>()
        .ToList();

      if (matchingAccounts.Count == 0 && !partyLookupArgs.IsManualLookup)
      {
        return;
      }
      if (matchingAccounts.Count == 1 && !partyLookupArgs.IsManualLookup)
      {
        PopulatePartyViewObject(matchingAccounts.First(), partyLookupArgs);
        return;
      }
      if (matchingAccounts.Count == 0)
      {
        IAccountLookup accountLookup;
        accountLookup = LookupAccount(partyLookupArgs.FilterText);
        PopulatePartyViewObject(accountLookup, partyLookupArgs);
        return;
      }
      var selectedAccountLookup = LookupAccount(partyLookupArgs.FilterText);
      PopulatePartyViewObject(selectedAccountLookup, partyLookupArgs);
    }

    /// <summary>
    /// A method to populate the specified party view object with values taken from the specified account.
    /// </summary>
    /// <param name="accountToPopulate">The account to take values from.</param>
    /// <param name="partyLookupArgs">The <see cref="PartyLookupArgs"/> containing information about the party that is being populated.</param>
    private void PopulatePartyViewObject(IAccountLookup accountToPopulate, PartyLookupArgs partyLookupArgs)
    {
      if (accountToPopulate == null)
      {
        return;
      }
      var cdsDeclarationParty = accountToPopulate.ConvertToCdsDeclarationParty(m_DomainEntitiesProvider);
      cdsDeclarationParty.Id = accountToPopulate.Id;
      partyLookupArgs.PartyViewObject.IdentificationNumber = cdsDeclarationParty.IdentificationNumber ?? string.Empty;
      partyLookupArgs.PartyViewObject.Name = cdsDeclarationParty.Name;
      partyLookupArgs.PartyViewObject.Street = cdsDeclarationParty.Street;
      partyLookupArgs.PartyViewObject.City = cdsDeclarationParty.City;
      partyLookupArgs.PartyViewObject.PostCode = cdsDeclarationParty.PostCode;
      partyLookupArgs.PartyViewObject.Country = cdsDeclarationParty.Country;
      partyLookupArgs.PartyViewObject.AssociatedAccountId = cdsDeclarationParty.Id;
      partyLookupArgs.PartyViewObject.ShortCode = accountToPopulate.ShortCode;
    }

    /// <summary>
    /// A method to invoke the account lookup dialog.
    /// </summary>
    /// <param name="searchValue">The value to search the dialog for.</param>
    /// <returns></returns>
    private IAccountLookup LookupAccount(string searchValue)
    {
      var lookupParameters = new Dictionary<string, object>
                               {
                                 { "LookupText", searchValue},
                                 { "Title", Resources.LookupAccountTitle },
                                 { "Description", Resources.LookupAccountDescription },
                                 { "ClientLookupService", m_LookupService },
                                 { "SequoiaQuery", new SequoiaQuery(LookupFilter) },
                                 { "SequoiaEntityType", typeof(IAccountLookup) },
                                 { "FilterColumns", new [] { "ShortCode", "Name", "Eori"} },
                                 { "GridBuilderName", @"grid://AccountLookupGridBuilder" },
                                 { "Width", 400 },
                                 { "Height", 600 }
                               };
      return m_LookupDialogService.Lookup(@"lookupDialog://sequoiaEntityLookupDefault", lookupParameters) as IAccountLookup;
    }

    #endregion
  }
}
