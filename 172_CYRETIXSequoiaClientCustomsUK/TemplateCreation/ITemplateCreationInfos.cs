/*
 * Defines eleven template creators, one per template type, that a creation dialog can list under a
 * group and sub-group heading. Each creator exposes fixed labels taken from the resources, a type
 * string and the same authorisation key. Its Create method resolves a template editor host and
 * asks it for a new template of the creator's type, built from the given objects. If a template
 * comes back, Create adds the host's view to the child-forms region under a key built from that
 * template's Id. Apart from the services handed to their constructors, the creators keep no state,
 * so one instance can run Create any number of times.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation
{
    /// <summary>
    /// Creator for the "Export Item" type, listed in the export sub-group. It shares the generic
    /// item display text with ImportItemTemplateCreator, and it also keeps a message box service,
    /// which the declaration-type creators do not take.
    /// </summary>
    internal class ExportItemTemplateCreator : ITemplateCreationInfo
    {
        /// <summary>
        /// Container that Create resolves the template editor host from; the constructor sets it
        /// once.
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Stores the injected services as given, without null checks. A null container or region
        /// manager only shows up later, when Create dereferences it.
        /// </summary>
        public ExportItemTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager, IMessageBoxService messageBoxService)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// Top-level heading for this creator. Every creator here returns this same resource, so
        /// all of them fall under one group.
        /// </summary>
        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        /// <summary>
        /// Sub-heading within the group. Creators returning the export label are listed together,
        /// apart from those returning the import label.
        /// </summary>
        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupExportLabel; }
        }

        /// <summary>
        /// Same generic text as the import item creator, so the two are told apart only by their
        /// sub-group.
        /// </summary>
        public string DisplayText
        {
            get { return Resources.TemplateCreatorItemDisplayText; }
        }

        /// <summary>
        /// Type string passed to NewTemplate and switched on by the presenter's authorisation
        /// check. It must match one of that switch's cases exactly, or picking this creator throws
        /// ArgumentException.
        /// </summary>
        public string TemplateType
        {
            get { return "Export Item"; }
        }

        /// <summary>
        /// Authorisation action key. Every creator here returns the same value, and it is the same
        /// literal that the presenter passes to IsAuthorised.
        /// </summary>
        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Returns false when no template was made, and true once the editor view has been added to
        /// the region.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The host is resolved from the container on every call, so each Create works with
            // whatever instance the container's registration supplies.
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            // A null summary means no template was created. Returning here adds nothing to the
            // region, so the UI stays as it was.
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            // Shows the editor by adding the host's view to the region named here, which must
            // already exist in the region manager.
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);

            return true;
        }
    }

    /// <summary>
    /// Creator for the "Import Item" type, listed in the import sub-group. Apart from its type
    /// string and sub-group, it matches ExportItemTemplateCreator member for member.
    /// </summary>
    internal class ImportItemTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        public ImportItemTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager, IMessageBoxService messageBoxService)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            // The import label places this creator beside the other import-side creators in the
            // dialog.
            get { return Resources.TemplateCreationGroupImportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.TemplateCreatorItemDisplayText; }
        }

        /// <summary>
        /// Must match the "Import Item" case in the presenter's authorisation switch.
        /// </summary>
        public string TemplateType
        {
            get { return "Import Item"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Follows the same steps as ExportItemTemplateCreator.Create: resolve the host, request a
        /// template of this type, stop with false on null, and otherwise add the view keyed by the
        /// template Id.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);

            return true;
        }
    }

    /// <summary>
    /// Export-side creator for "EFD". Its display text comes from a declaration-type description
    /// resource rather than the generic item text, and it takes only the container and region
    /// manager.
    /// </summary>
    internal class EfdTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        public EfdTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupExportLabel; }
        }

        public string DisplayText
        {
            // Each declaration-type creator has its own description resource, which distinguishes
            // entries that share a sub-group.
            get { return Resources.DeclarationTypeEfdDescription; }
        }

        public string TemplateType
        {
            get { return "EFD"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            // The source objects are passed through untouched; how they seed the template is up to
            // NewTemplate.
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);

            // On null, Create returns before touching the region manager.
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);

            return true;
        }
    }

    /// <summary>
    /// Export-side creator for "ELP", with the same shape as EfdTemplateCreator.
    /// </summary>
    internal class ElpTemplateCreator : ITemplateCreationInfo
    {
        /// <summary>
        /// This setter is not private, so a derived class could replace the container that Create
        /// resolves from.
        /// </summary>
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public ElpTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupExportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeElpDescription; }
        }

        public string TemplateType
        {
            get { return "ELP"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The host is declared with its interface type here; it behaves the same as the var
            // used in the other creators.
            ITemplateEditorHostPresenter templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            // Adding the view is the only visible effect of a successful Create; the method
            // returns true right after.
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);

            return true;
        }
    }

    /// <summary>
    /// Export-side creator for "ESD", with the same shape as EfdTemplateCreator.
    /// </summary>
    internal class EsdTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public EsdTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupExportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeEsdDescription; }
        }

        public string TemplateType
        {
            get { return "ESD"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Returns false if NewTemplate yields null; otherwise it adds the editor view and returns
        /// true.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);
            return true;
        }
    }

    /// <summary>
    /// Export-side creator for "ESP", with the same shape as EfdTemplateCreator.
    /// </summary>
    internal class EspTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public EspTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupExportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeEspDescription; }
        }

        public string TemplateType
        {
            get { return "ESP"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Same steps as the other creators, using the "ESP" type string.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);
            return true;
        }
    }

    /// <summary>
    /// Import-side creator for "IFD". Like the other declaration-type creators, it uses its own
    /// description resource for its display text.
    /// </summary>
    internal class IfdTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public IfdTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            // The import label groups this creator with the import item creator and the other
            // import declaration types.
            get { return Resources.TemplateCreationGroupImportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeIfdDescription; }
        }

        public string TemplateType
        {
            get { return "IFD"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Returns false if no template summary comes back; otherwise it opens the editor view
        /// keyed by the summary's Id.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);

            return true;
        }
    }

    /// <summary>
    /// Import-side creator for "IFW", with the same shape as IfdTemplateCreator.
    /// </summary>
    internal class IfwTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public IfwTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupImportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeIfwDescription; }
        }

        public string TemplateType
        {
            get { return "IFW"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Same steps as the other creators, using the "IFW" type string.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            ITemplateEditorHostPresenter templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);

            return true;
        }
    }

    /// <summary>
    /// Import-side creator for "ISD", with the same shape as IfdTemplateCreator.
    /// </summary>
    internal class IsdTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public IsdTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupImportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeIsdDescription; }
        }

        public string TemplateType
        {
            get { return "ISD"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Same steps as the other creators, using the "ISD" type string.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);

            return true;
        }
    }

    /// <summary>
    /// Import-side creator for "ISW", with the same shape as IfdTemplateCreator.
    /// </summary>
    internal class IswTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public IswTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupImportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeIswDescription; }
        }

        public string TemplateType
        {
            get { return "ISW"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Same steps as the other creators, using the "ISW" type string.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            if (templateSummary == null) return false;

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);

            return true;
        }
    }

    /// <summary>
    /// Creator for "SFD", listed in the import sub-group.
    /// </summary>
    internal class SfdTemplateCreator : ITemplateCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public SfdTemplateCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public string GroupName
        {
            get { return Resources.TemplateCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.TemplateCreationGroupImportLabel; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeSfdDescription; }
        }

        public string TemplateType
        {
            get { return "SFD"; }
        }

        public string TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        /// <summary>
        /// Same steps as the other creators, using the "SFD" type string.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var templateEditorHost = UnityContainer.Resolve<ITemplateEditorHostPresenter>();
            var templateSummary = templateEditorHost.NewTemplate(TemplateType, objectsToCreateFrom);
            // A null summary ends the call with false, before the region manager is used.
            if (templateSummary == null)
            {
                return false;
            }

            var formKey = "view://templateEditor/" + templateSummary.Id;
            RegionManager.Regions["region://childForms"].Add(templateEditorHost.View, formKey);
            return true;
        }
    }
}
