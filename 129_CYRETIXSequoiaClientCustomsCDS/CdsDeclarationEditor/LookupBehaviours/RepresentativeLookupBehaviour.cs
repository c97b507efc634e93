/*
 * Lets the user pick the representative's account and records it on the declaration. The
 * constructor builds LookupCommand, which routes the filter text to LookupCommandHandler. That
 * handler opens the entity lookup dialog through LookupAccount and copies the chosen account into
 * the representative party and its display value. SetViewObject must be called before the command
 * runs, since every write goes through the stored view object.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class RepresentativeLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        private CdsDeclarationViewObject m_ViewObject;

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupCommand { get; private set; }

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;

        public RepresentativeLookupBehaviour(IDelegateCommandFactory commandFactory, ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService)
        {

            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
            CreateCommands(commandFactory);
        }

        public void SetViewObject(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // A cancelled dialog, or a result of another type, comes back as null.
            var selectedValue = LookupAccount(filter);
            if (selectedValue == null)
            {
                // On null, the account id, identifier and display value are cleared together, so
                // no earlier representative remains partly set.
                m_ViewObject.Representative.AssociatedAccountId = null;
                m_ViewObject.Representative.IdentificationNumber = null;
                m_ViewObject.RepresentativeDisplayValue = null;
            }
            else
            {
                m_ViewObject.Representative.AssociatedAccountId = selectedValue.Id;
                m_ViewObject.Representative.IdentificationNumber = selectedValue.Eori;
                // The display value is the identifier, not the account name.
                m_ViewObject.RepresentativeDisplayValue = selectedValue.Eori;
            }
        }

        private IAccountLookup LookupAccount(string filter)
        {
            // The query matches the filter anywhere in the short code, identifier or name.
            // Accounts with a null or empty identifier are excluded. For example, filter "12"
            // matches an identifier "GB0012". The settings travel as string-keyed entries, so
            // renaming a key is not caught at compile time.
            var parameters = new Dictionary<string, object>
            {
                {"LookupText", filter},
                {"Title", Resources.LookupAccountTitle},
                {"Description", Resources.LookupAccountDescription},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", new SequoiaQuery("([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%') AND [Eori] IS NOT NULL AND [Eori] <> ''")},
                {"SequoiaEntityType", typeof(IAccountLookup)},
                {"FilterColumns", new[] { "ShortCode", "Name", "Eori" }},
                {"GridBuilderName", "grid://AccountLookupGridBuilder"},
                {"Width", 400},
                {"Height", 600}
            };
            var dialogUri = "lookupDialog://sequoiaEntityLookupDefault";

            var result = m_LookupDialogService.Lookup(dialogUri, parameters);
            // The as cast converts an unexpected result type to null, which the handler treats as
            // a cleared selection.
            return result as IAccountLookup;
        }
    }
}
