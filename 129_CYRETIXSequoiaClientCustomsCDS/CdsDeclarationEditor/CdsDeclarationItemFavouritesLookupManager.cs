/*
 * Exposes a command that opens an item-favourite lookup for the declaration item currently
 * selected in the editor, then copies the chosen favourite's values into that item. The lookup is
 * filtered by the importer's account for import declarations or the exporter's account otherwise,
 * plus the matching import or export flag. Setup must run before the command executes, because the
 * handler reads the stored declaration view object. While the lookup call runs, the manager
 * listens to the item's PropertyChanged. An "ItemFavourite" change copies plain fields, then
 * splits comma-separated commodity and procedure additional codes into fixed slots, with any
 * surplus going into collections.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor {
    /// <summary>
    /// Holds one declaration view object at a time, supplied by Setup, and reads its current item
    /// each time the command runs.
    /// </summary>
    public class CdsDeclarationItemFavouritesLookupManager :
        ICdsDeclarationItemFavouritesLookupManger {
        /// <summary>
        /// Shared by all instances and keyed to the declaring type, so log output is grouped under
        /// this class.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Not readonly because Setup assigns it after construction; it stays null until then.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Bound by the view; the object argument passed when it executes is ignored.
        /// </summary>
        public ICommand CdsDeclarationItemFavouritelookupCommand { get; private set; }

        /// <summary>
        /// The command is built here, so it exists as soon as the manager is constructed, before
        /// Setup supplies a view object.
        /// </summary>
        public CdsDeclarationItemFavouritesLookupManager(
            IDelegateCommandFactory delegateCommandFactory, ILookupHandler lookupHandler, IDomainEntitiesProvider domainEntitiesProvider) {
            m_LookupHandler = lookupHandler;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            CreateCommands(delegateCommandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory) {
            CdsDeclarationItemFavouritelookupCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(
                    CdsDeclarationItemFavouritelookupCommandHandler);
        }

        /// <summary>
        /// Picks import or export from the internal declaration type, builds a query for favourites
        /// of the matching party's account, and runs the lookup against the current item.
        /// </summary>
        private void CdsDeclarationItemFavouritelookupCommandHandler(object obj) {
            var isImport =
                CdsDeclarationTypeFunctions.IsDeclarationImportType(
                    m_ViewObject.InternalDeclarationType.Id);

            // Import declarations use the importer's account and all others use the exporter's;
            // the result is a nullable Guid.
            var accountId = isImport
                ? m_ViewObject.Importer.AssociatedAccountId
                : m_ViewObject.Exporter.AssociatedAccountId;

            // A missing account becomes Guid.Empty, so the query still runs and simply matches
            // nothing; the debug message below records that case with the LRN.
            var associatedAccountId = accountId ?? Guid.Empty;

            if (associatedAccountId == Guid.Empty) {
                Logger.Debug(
                    x => x.Message(
                        "Declaration matching LRN: [{0}] does not contain an importer / exporter. About to invoke lookup with no AssociatedAccountId, This will result in an empty list being displayed",
                        m_ViewObject.LocalReferenceNumber));
            }

            // Restricts favourites to the same direction as the declaration, so an import
            // declaration never offers export-only favourites.
            var condition = isImport ? "[IsImport] = true" : "[IsExport] = true";

            // With no item selected, or a selection that is not a declaration item, nothing is
            // looked up and no handler is attached.
            if (!(m_ViewObject.ItemsBindingSource.Current is CdsDeclarationItemViewObject currentItem)) return;

            // Removing before adding keeps at most one subscription of this handler on the item,
            // even if an earlier run left one attached.
            currentItem.PropertyChanged -= OnPropertyChanged;
            currentItem.PropertyChanged += OnPropertyChanged;

            // The lookup writes the chosen favourite into the item's "ItemFavourite" property. The
            // identifier string that selects the lookup configuration differs for import and
            // export.
            m_LookupHandler.HandleLookupWithCustomQuery<
                ICdsDeclarationItemFavouriteLookup>("", currentItem,
                "ItemFavourite", "self",
                new SequoiaQuery($"[AccountID] = '{associatedAccountId}' AND {condition}"),
                null,
                isImport
                    ? "ImportCdsDeclarationItemFavouritesIdentifer"
                    : "ExportCdsDeclarationItemFavouritesIdentifer",
                true);

            // The handler is detached once the lookup call returns, so only changes raised during
            // that call trigger population. Later edits to ItemFavourite do not re-apply a
            // favourite.
            currentItem.PropertyChanged -= OnPropertyChanged;
        }


        /// <summary>
        /// Ignores every property except "ItemFavourite".
        /// </summary>
        private void OnPropertyChanged(object sender,
          System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName != "ItemFavourite") return;
            // Takes the item to fill from DeclarationItemsBindingSource.Current, not from the
            // sender argument.
            PopulateItemFavorites(
                m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject);
        }

        /// <summary>
        /// A null item only produces the debug message. Otherwise, plain fields are copied first,
        /// then commodity additional codes, then procedure additional codes.
        /// </summary>
        private void PopulateItemFavorites(
            CdsDeclarationItemViewObject currentItem) {
            Logger.Debug(x => x.Message(
                "About to populate the CDS declaration matching LRN: [{0}] with item favourite data",
                m_ViewObject.LocalReferenceNumber));

            if (currentItem == null) return;

            // The flag is raised only while the copy runs, so other code can tell these property
            // changes apart from user edits. An exception thrown mid-copy would leave it set.
            currentItem.PopulatingItemFromItemFavourites = true;

            MapSimpleProperties(currentItem);

            //Additional Commodity Codes
            SetAdditionalCommodityCodes(currentItem);

            //Additional Procedure Codes
            SetAddtionalProceduereCodes(currentItem);

            // Reset only after both code lists are written.
            currentItem.PopulatingItemFromItemFavourites = false;
        }

        private void SetAddtionalProceduereCodes(CdsDeclarationItemViewObject currentItem) {
            // Codes come from a single comma-separated string and are not trimmed, so "A, B"
            // yields "A" and " B". When the favourite or its string is null, the item's procedure
            // codes are left unchanged.
            var additionalCodes =
                currentItem.ItemFavourite?.ProcedureAdditionalCodes?.Split(',');

            if (additionalCodes == null || !additionalCodes.Any()) return;


            //Currently their ar no circumstances where somebody would assign a code to the declaration item yet then have no codes in the ItemFavourite such that remaining codes should be removed
            currentItem.ClearAdditonalProcedureCodes();

            // Every fixed slot is blanked before refilling, so a favourite with fewer codes than
            // before leaves no stale values in the higher slots.
            currentItem.AdditionalProcedureCode1 = null;
            currentItem.AdditionalProcedureCode2 = null;
            currentItem.AdditionalProcedureCode3 = null;
            currentItem.AdditionalProcedureCode4 = null;
            currentItem.AdditionalProcedureCode5 = null;

            UpdateProcedureCodes(additionalCodes, currentItem);
        }

        private void UpdateProcedureCodes(string[] additionalCodes,
            CdsDeclarationItemViewObject cdsDeclarationItemViewObject) {
            // Code order is kept. Indices 0 to 4 fill slots 1 to 5, and each later code is
            // appended to AdditionalProcedureCodes. For example, seven codes fill all five slots
            // and add two collection entries.
            for (var i = 0; i < additionalCodes.Length; i++) {
                if (i <= 4) {
                    MapFirstFourAdditionalProcedureCodeProperties(additionalCodes, cdsDeclarationItemViewObject, i);
                } else {
                    MapRemainingExcessAdditionalProcedureCodeProperties(additionalCodes, cdsDeclarationItemViewObject, i);
                }
            }
        }

        private void MapRemainingExcessAdditionalProcedureCodeProperties(string[] additionalCodes,
            CdsDeclarationItemViewObject cdsDeclarationItemViewObject, int indexOfCodeToAdd) {
            var codeToAdd = additionalCodes[indexOfCodeToAdd];

            var commodityAdditionalCodeViewObject = new ProcedureCodeViewObject();

            var commodityAdditionalCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
            // The new code's order is one above the highest Order already in the collection.
            // DefaultIfEmpty supplies the element type's default when the collection is empty, so
            // with an integer Order the first appended code gets 1 and the next gets 2.
            commodityAdditionalCode.Order = cdsDeclarationItemViewObject.AdditionalProcedureCodes.Select(x => x.Order).DefaultIfEmpty()
                .Max() + 1;
            commodityAdditionalCode.Code = codeToAdd;

            commodityAdditionalCodeViewObject.WrapEntity(commodityAdditionalCode);
            cdsDeclarationItemViewObject.AdditionalProcedureCodes.Add(
                commodityAdditionalCodeViewObject);
        }

        private void MapFirstFourAdditionalProcedureCodeProperties(string[] additionalCodes,
            CdsDeclarationItemViewObject cdsDeclarationItemViewObject, int indexOfCodeToAdd) {
            switch (indexOfCodeToAdd) {
                case 0:
                    cdsDeclarationItemViewObject.AdditionalProcedureCode1 = additionalCodes[indexOfCodeToAdd];
                    break;
                case 1:
                    cdsDeclarationItemViewObject.AdditionalProcedureCode2 = additionalCodes[indexOfCodeToAdd];
                    break;
                case 2:
                    cdsDeclarationItemViewObject.AdditionalProcedureCode3 = additionalCodes[indexOfCodeToAdd];
                    break;
                case 3:
                    cdsDeclarationItemViewObject.AdditionalProcedureCode4 = additionalCodes[indexOfCodeToAdd];
                    break;
                case 4:
                    cdsDeclarationItemViewObject.AdditionalProcedureCode5 = additionalCodes[indexOfCodeToAdd];
                    break;
            }
        }

        /// <summary>
        /// Requires ItemFavourite to be non-null, since nothing is checked here. Only non-empty
        /// favourite values overwrite the item, so blank fields in the favourite keep whatever the
        /// item already had.
        /// </summary>
        private static void MapSimpleProperties(
            CdsDeclarationItemViewObject currentItem) {
            if (!string.IsNullOrEmpty(
                currentItem.ItemFavourite.CommodityCode))
                currentItem.CommodityCode =
                    currentItem.ItemFavourite.CommodityCode;

            if (!string.IsNullOrEmpty(
                currentItem.ItemFavourite.GoodsDescription))
                currentItem.GoodsDescription =
                    currentItem.ItemFavourite.GoodsDescription;

            // The favourite's ProcedureCode goes into the item's CpcCode. Likewise, OriginCountry
            // below maps to CountryOfOrigin and CountryOfPreferentialOrigin maps to
            // CountryPreferentialOrigin.
            if (!string.IsNullOrEmpty(
                currentItem.ItemFavourite.ProcedureCode))
                currentItem.CpcCode =
                    currentItem.ItemFavourite.ProcedureCode;

            if (!string.IsNullOrEmpty(
                currentItem.ItemFavourite.Preference))
                currentItem.Preference =
                    currentItem.ItemFavourite.Preference;

            if (!string.IsNullOrEmpty(
                currentItem.ItemFavourite.OriginCountry))
                currentItem.CountryOfOrigin =
                    currentItem.ItemFavourite.OriginCountry;

            if (!string.IsNullOrEmpty(
                currentItem.ItemFavourite.CountryOfPreferentialOrigin))
                currentItem.CountryPreferentialOrigin =
                    currentItem.ItemFavourite
                        .CountryOfPreferentialOrigin;

            if (!string.IsNullOrEmpty(
                currentItem.ItemFavourite.DestinationCountry))
                currentItem.DestinationCountry =
                    currentItem.ItemFavourite.DestinationCountry;

            if (!string.IsNullOrEmpty(
                currentItem.ItemFavourite.DispatchCountry))
                currentItem.DispatchCountry =
                    currentItem.ItemFavourite.DispatchCountry;
        }

        private void SetAdditionalCommodityCodes(
            CdsDeclarationItemViewObject currentItem) {
            // Same splitting rules as for procedure codes. A null favourite or a null code string
            // leaves the item's commodity codes unchanged.
            var additionalCodes =
                currentItem.ItemFavourite?.CommodityAdditionalCodes?.Split(',');

            if (additionalCodes == null || !additionalCodes.Any()) return;


            //Currently their ar no circumstances where somebody would assign a code to the declaration item yet then have no codes in the ItemFavourite such that remaining codes should be removed
            currentItem.ClearCommodityAdditionalCodes();

            // Only four commodity slots exist, compared with five for procedure codes. All four
            // are cleared before refilling.
            currentItem.CommodityAdditionalCode1 = null;
            currentItem.CommodityAdditionalCode2 = null;
            currentItem.CommodityAdditionalCode3 = null;
            currentItem.CommodityAdditionalCode4 = null;

            UpdateCommodityCodes(additionalCodes, currentItem);
        }

        private void UpdateCommodityCodes(string[] additionalCodes,
            CdsDeclarationItemViewObject cdsDeclarationItemViewObject) {
            for (var i = 0; i < additionalCodes.Length; i++) {
                // Indices 0 to 3 fill CommodityAdditionalCode1 to 4, and index 4 onward is
                // appended to CommodityAdditionalCodes. For example, "A,B,C,D,E" puts A to D in
                // the slots and adds E as a collection entry.
                if (i <= 3) {
                    MapFirstFourCommodityAdditionalCodeProperties(additionalCodes, cdsDeclarationItemViewObject, i);
                } else {
                    MapRemainingExcessAdditionalCommodityCodeProperties(additionalCodes, cdsDeclarationItemViewObject, i);
                }
            }
        }

        private void MapRemainingExcessAdditionalCommodityCodeProperties(string[] additionalCodes,
            CdsDeclarationItemViewObject cdsDeclarationItemViewObject, int indexOfCodeToAdd) {
            var codeToAdd = additionalCodes[indexOfCodeToAdd];

            var commodityAdditionalCodeViewObject = new CommodityAdditionalCodeViewObject();

            var commodityAdditionalCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
            // Orders the appended entry after the highest existing Order in
            // CommodityAdditionalCodes, using the same empty-collection default as the procedure
            // code version.
            commodityAdditionalCode.Order = cdsDeclarationItemViewObject.CommodityAdditionalCodes.Select(x => x.Order).DefaultIfEmpty()
                .Max() + 1;
            commodityAdditionalCode.Code = codeToAdd;

            commodityAdditionalCodeViewObject.WrapEntity(commodityAdditionalCode);
            cdsDeclarationItemViewObject.CommodityAdditionalCodes.Add(
                commodityAdditionalCodeViewObject);
        }

        private static void MapFirstFourCommodityAdditionalCodeProperties(string[] additionalCodes,
            CdsDeclarationItemViewObject cdsDeclarationItemViewObject, int indexOfCodeToAdd) {
            switch (indexOfCodeToAdd) {
                case 0:
                    cdsDeclarationItemViewObject.CommodityAdditionalCode1 = additionalCodes[indexOfCodeToAdd];
                    break;
                case 1:
                    cdsDeclarationItemViewObject.CommodityAdditionalCode2 = additionalCodes[indexOfCodeToAdd];
                    break;
                case 2:
                    cdsDeclarationItemViewObject.CommodityAdditionalCode3 = additionalCodes[indexOfCodeToAdd];
                    break;
                case 3:
                    cdsDeclarationItemViewObject.CommodityAdditionalCode4 = additionalCodes[indexOfCodeToAdd];
                    break;
            }
        }

        /// <summary>
        /// Must be called before the lookup command executes. Calling it again switches the manager
        /// to another declaration without detaching anything from the previous one.
        /// </summary>
        public void Setup(CdsDeclarationViewObject viewObject) {
            m_ViewObject = viewObject;
        }

        /// <summary>
        /// Safe to call when Setup never ran, because it returns straight away.
        /// </summary>
        public void TearDown() {
            if (m_ViewObject == null) return;
            // Detaches this handler from the declaration view object itself. Per-item
            // subscriptions are already removed at the end of each lookup run.
            m_ViewObject.PropertyChanged -= OnPropertyChanged;
        }
    }
}
