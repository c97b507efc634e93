/*
 * Fills a declaration's TIR holder from an account chosen in a lookup dialog. Unlike the arrival
 * trader lookup, each command opens the dialog straight away with the typed filter and tries no
 * direct match first. A chosen account sets the holder's account id, its identification number
 * from the EORI, and its party short code. A null result clears the id and the identification
 * number.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration
{
    public class TirHolderLookupBehaviour : ILookupBehaviour<CtcDeclarationViewObject>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        /// <summary>
        /// Assigned through SetViewObject. The handler reads TirHolder and TirHolder.Party from it,
        /// so both must exist before the command runs.
        /// </summary>
        private CtcDeclarationViewObject m_ViewObject;
        
        public ICommand LookupCommand { get; private set; }

        public TirHolderLookupBehaviour(IDelegateCommandFactory commandFactory, ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService)
        {
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;

            CreateCommands(commandFactory);
        }

        public void SetViewObject(CtcDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            var account = LookupAccount(filter);

            if (account == null)
            {
                // Only these two fields are cleared, and the party short code keeps its previous
                // value.
                m_ViewObject.TirHolder.AssociatedAccountId = null;
                m_ViewObject.TirHolder.TirHolderIdentificationNumber = null;
                return;
            }
   
            // The account's EORI becomes the identification number, and its short code goes to the
            // holder's party.
            m_ViewObject.TirHolder.AssociatedAccountId = account.Id;
            m_ViewObject.TirHolder.TirHolderIdentificationNumber = account.Eori;
            m_ViewObject.TirHolder.Party.ShortCode = account.ShortCode;
        }

        private IAccountLookup LookupAccount(string filter)
        {
            const string lookupUri = "lookupDialog://sequoiaEntityLookupDefault";

            // Built fresh on each lookup, so the dialog always starts from the current filter.
            var parameters = new Dictionary<string, object>
            {
                {"LookupText", filter},
                {"Title", Resources.LookupAccountTitle},
                {"Description", Resources.LookupAccountDescription},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", new SequoiaQuery("([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%') AND [Eori] IS NOT NULL AND [Eori] <> ''")},
                {"SequoiaEntityType", typeof (IAccountLookup)},
                {"FilterColumns", new[] {"ShortCode", "Name", "Eori"}},
                {"GridBuilderName", GridBuilderNames.AccountLookupGridBuilderName},
                {"Width", 400},
                {"Height", 600}
            };

            // Any result that is not an IAccountLookup becomes null through the as cast, and the
            // handler then clears the holder.
            return m_LookupDialogService.Lookup(lookupUri, parameters) as IAccountLookup;
        }
    }
}
