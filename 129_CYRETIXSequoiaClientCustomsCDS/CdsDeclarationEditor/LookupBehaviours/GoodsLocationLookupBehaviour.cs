/*
 * Runs a goods-location search dialog and copies the picked location's country, detail, qualifier
 * and type onto the declaration view object, adding the identifier only for export declaration
 * types. The command handler builds a string-keyed argument set and passes it to the lookup dialog
 * service under a named dialog. It acts only when an ICdsGoodsLocationLookup comes back.
 * SetViewObject must be called before the command runs.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class GoodsLocationLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;

        private CdsDeclarationViewObject m_ViewObject;

        public ICommand LookupCommand { get; private set; }

        public GoodsLocationLookupBehaviour(IDelegateCommandFactory commandFactory,
                                            ISequoiaEntityLookupService lookupService,
                                            ILookupDialogService lookupDialogService)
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
            // The command parameter is typed object and is ignored, so unlike the string-filter
            // behaviours no typed text reaches the dialog.
            LookupCommand = commandFactory.CreateDelegateCommand<object>(LookupCommandHandler);
        }

        private void LookupCommandHandler(object obj)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each argument name
            // must be added only once.
            Dictionary<string, object> args = new Dictionary<string, object>();

            args.Add("AutoFetchRecords", true);
            args.Add("Title", "Goods Locations");
            args.Add("Description", "Search for a Goods Location by description or location");
            args.Add("ClientLookupService", m_LookupService);
            args.Add("SequoiaEntityType", typeof(ICdsGoodsLocationLookup));
            args.Add("FilterColumns", new string[] { "Description" });
            // Both Like clauses share the {0} placeholder, so one substituted value is matched
            // against FormattedGoodsLocation or Description.
            args.Add("SequoiaQuery", new SequoiaQuery("([FormattedGoodsLocation] Like '%{0}%' or [Description] Like '%{0}%')"));
            args.Add("GridBuilderName", "grid://GoodsLocationLookupGridBuilder");
            args.Add("Width", 292);
            args.Add("Height", 470);

            object result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", args);

            ICdsGoodsLocationLookup lookup = result as ICdsGoodsLocationLookup;

            // This covers a cancelled dialog or a result of any other type, and in either case the
            // view object is left unchanged.
            if (lookup == null)
            {
                return;
            }
            
            m_ViewObject.GoodsLocationCountry = lookup.GoodsLocationCountry;
            m_ViewObject.GoodsLocationDetail = lookup.GoodsLocation;
            m_ViewObject.GoodsLocationQualifier = lookup.GoodsLocationQualifier;
            m_ViewObject.GoodsLocationType = lookup.GoodsLocationType;
            // GoodsLocationIdentifier is overwritten only for export types. For other types it
            // keeps its previous value.
            if (CdsDeclarationTypeFunctions.IsDeclarationExportType(m_ViewObject.InternalDeclarationType.Id))
            {
                m_ViewObject.GoodsLocationIdentifier = lookup.GoodsLocationIdentifier;
            }
        }
    }
}
