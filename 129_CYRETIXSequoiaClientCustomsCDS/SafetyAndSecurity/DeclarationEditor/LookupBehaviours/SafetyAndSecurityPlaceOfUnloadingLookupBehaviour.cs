/*
 * Lets the editor fill the declaration-level place of unloading from a location lookup dialog.
 * LookupCommand runs the handler, which opens the default entity lookup dialog through
 * LookupLocation with the typed filter. The handler writes the chosen location straight onto the
 * declaration view object and does not consult the items binding source. SetViewObject must have
 * been called before the command runs.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.LookupBehaviours
{
    public class SafetyAndSecurityPlaceOfUnloadingLookupBehaviour : ILookupBehaviour<SafetyAndSecurityDeclarationViewObject>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;

        private SafetyAndSecurityDeclarationViewObject m_ViewObject;

        public ICommand LookupCommand { get; private set; }

        public SafetyAndSecurityPlaceOfUnloadingLookupBehaviour(ISequoiaEntityLookupService lookupService,
                                                                IDelegateCommandFactory commandFactory,
                                                                ILookupDialogService lookupDialogService)
        {
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;

            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        public void SetViewObject(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void LookupCommandHandler(string filter)
        {
            var entity = LookupLocation(filter);
            // Code ABCDE with name Harbour becomes AB Harbour. When the dialog returns nothing of
            // the location type, the declaration's place of unloading is set to null.
            m_ViewObject.PlaceOfUnLoading = entity != null ? entity.Code.Substring(0, 2) + " " + entity.Name : null;
        }

        private IUnLocationLookup LookupLocation(string filter)
        {
            // The parameters are passed by key name and match the loading lookup except for the
            // unloading title resource. The query template matches its {0} placeholder against
            // Code or Name, the filter columns are Code and Name, and the dialog is 400 by 600.
            var dialogParameters = new Dictionary<string, object>
            {
                {"LookupText", filter},
                {"Title", Resources.LookupLocationUnloadingTitle},
                {"Description", Resources.LookupLocationDescription},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", new SequoiaQuery("[Code] Like '%{0}%' OR [Name] Like '%{0}%'")},
                {"SequoiaEntityType", typeof (IUnLocationLookup)},
                {"FilterColumns", new[] {"Code", "Name"}},
                {"GridBuilderName", "grid://deliveryTermsUnLocodeLookupGridBuilder"},
                {"Width", 400},
                {"Height", 600}
            };

            var resourceUri = "lookupDialog://sequoiaEntityLookupDefault";
            return m_LookupDialogService.Lookup(resourceUri, dialogParameters) as IUnLocationLookup;
        }
    }
}
