/*
 * Binds a commodity code control to the host items view object and decides which additional
 * commodity code inputs the view enables for the item that is current in ItemsBindingSource.
 * SetupPresenter must run before any handler, because every handler reads m_ViewObject and the
 * current item from it. When the declaration switches from import to export, a 10-character code
 * is cut to 8 characters and the full code is kept so that switching back can restore it. Changes
 * to the current item's properties, a change of current item and the validated command all lead to
 * ToggleAdditionalCommodityCodeControls, which converts the filled additional code slots into
 * enable flags for the view.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.TagableControl;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode
{
    /// <summary>
    /// Holds the data for LookupAdditionalCommodityCodeCommand: the item being edited, the name of
    /// the property the chosen code goes into, and the filter text typed by the user.
    /// </summary>
    public class AdditionalCommodityCodeArg
    {
        public AdditionalCommodityCodeArg(CdsDeclarationItemViewObject currentItemViewObject, string propertyNameToSet, string filter)
        {
            CurrentItemViewObject = currentItemViewObject;
            PropertyNameToSet = propertyNameToSet;
            Filter = filter;
        }

        public CdsDeclarationItemViewObject CurrentItemViewObject { get; }
        public string PropertyNameToSet { get; }
        public string Filter { get; }
    }

    public class CommodityCodesPresenter : ICommodityCodesPresenter, ICdsToggleableControl, ITagableControl
    {
        #region Fields

        /// <summary>
        /// Assigned in SetupPresenter and null before it, so any handler that runs earlier would
        /// dereference null.
        /// </summary>
        private IHostImportExportItemsViewObject m_ViewObject;
        private readonly ILookupBehaviour<IHostImportExportItemsViewObject> m_CommodityCodeLookupHandler;
        /// <summary>
        /// Set to 10 for import and 8 for export. A CommodityCode change only re-evaluates the
        /// additional controls when the code reaches exactly this length.
        /// </summary>
        private int m_ValidCommodityCodeLength;
        /// <summary>
        /// Holds the full 10-character import code while the declaration is in export mode. It is
        /// cleared on the switch back to import and whenever the current item changes, so a saved
        /// code is never restored onto a different item.
        /// </summary>
        private string m_PreviousImportCommodity;

        #endregion

        #region Properties

        public ICommodityCodesControl View { get; }
        public ICommand LookupCommodityCodeCommand { get; private set; }
        public ICommand LookupAdditionalCommodityCodeCommand { get; private set; }
        public ICommand CommodityCodeValidatedCommand { get; set; }

        #endregion

        #region Constructors

        public CommodityCodesPresenter(
            ICommodityCodesControl commodityCodesControl,
            IDelegateCommandFactory commandFactory, 
            ILookupBehaviourFactory<IHostImportExportItemsViewObject> lookupBehaviourFactory)
        {
            View = commodityCodesControl;
            // The behaviour is resolved by the key "CommodityCode". It must exist before
            // CreateCommands runs, because CreateCommands reads its LookupCommand.
            m_CommodityCodeLookupHandler = lookupBehaviourFactory.Resolve("CommodityCode");
            CreateCommands(commandFactory);
        }

        #endregion

        #region Methods

        public void SetupPresenter (IHostImportExportItemsViewObject viewObject)
        {
            m_ViewObject = viewObject;
            View.SetViewDeclarationType(viewObject.IsImport);
            View.SetBindingSource(viewObject);
            View.SetPresenter(this);
            m_CommodityCodeLookupHandler.SetViewObject(viewObject);
            // This is the same rule that HandleDeclarationTypeChange applies later when IsImport
            // changes.
            m_ValidCommodityCodeLength = m_ViewObject.IsImport ? 10 : 8;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // Current is null when the list is empty. ToggleAdditionalCommodityCodeControls
            // accepts null and disables every additional control.
            var item = (ICommodityCodeItemViewObject) viewObject.ItemsBindingSource.Current;
            ToggleAdditionalCommodityCodeControls(item);
            if (item != null)
            {
                // Removing the handler before adding it leaves at most one handler on the item if
                // SetupPresenter runs again for the same item.
                item.PropertyChanged -= OnItemViewObjectProperyChanged;
                item.PropertyChanged += OnItemViewObjectProperyChanged;
            }

            viewObject.ItemsBindingSource.CurrentChanged -= OnCurrentItemChanged;
            viewObject.ItemsBindingSource.CurrentChanged += OnCurrentItemChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IHostImportExportItemsViewObject.IsImport))
            {
                HandleDeclarationTypeChange();
            }
        }

        private void HandleDeclarationTypeChange()
        {
            var currentItemViewObject = (ICommodityCodeItemViewObject) m_ViewObject.ItemsBindingSource.Current;

            if (m_ViewObject.IsImport)
            {
                // The saved code is restored only if the current code still equals its first 8
                // characters. For example, if "1234567890" was saved and the item still shows
                // "12345678", the full code comes back. If the user edited the code while in
                // export mode, the edit is kept.
                if (!string.IsNullOrEmpty(m_PreviousImportCommodity) && m_PreviousImportCommodity.Substring(0, 8) == currentItemViewObject.CommodityCode)
                {
                    currentItemViewObject.CommodityCode = m_PreviousImportCommodity;
                }

                m_PreviousImportCommodity = null;
                m_ValidCommodityCodeLength = 10;
                View.SetViewDeclarationType(true);
            }
            else
            {
                // Only codes of exactly 10 characters are trimmed and saved. A shorter code is
                // left unchanged and nothing is saved for restoring later.
                if (!string.IsNullOrEmpty(currentItemViewObject.CommodityCode) && currentItemViewObject.CommodityCode.Length == 10)
                {
                    m_PreviousImportCommodity = currentItemViewObject.CommodityCode;
                    currentItemViewObject.CommodityCode = currentItemViewObject.CommodityCode.Substring(0, 8);
                 }

                m_ValidCommodityCodeLength = 8;
                View.SetViewDeclarationType(false);
            }
        }

        public void SetReadOnly(bool readOnly)
        {
        }

        public void TearDown()
        {
            if (m_ViewObject != null) m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            View?.TearDown();
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommodityCodeCommand = m_CommodityCodeLookupHandler.LookupCommand;
            LookupAdditionalCommodityCodeCommand = commandFactory.CreateDelegateCommand<AdditionalCommodityCodeArg>(LookupAdditionalCommodityCodeCommandHandler);
            CommodityCodeValidatedCommand = commandFactory.CreateDelegateCommand<object>(CommodityCodeValidatedCommandHandler);
        }

        /// <summary>
        /// When validation leaves the commodity code empty, the additional codes are wiped first.
        /// The toggle then sees an empty code and sends None to the view.
        /// </summary>
        private void CommodityCodeValidatedCommandHandler(object obj)
        {
            var viewObject = (ICommodityCodeItemViewObject) m_ViewObject.ItemsBindingSource.Current;
            if (string.IsNullOrEmpty(viewObject.CommodityCode))
            {
                RemoveExistingAdditionalCodes(viewObject);
                ToggleAdditionalCommodityCodeControls(viewObject);
            }
        }

        private void LookupAdditionalCommodityCodeCommandHandler(AdditionalCommodityCodeArg obj)
        {
        }

        /// <summary>
        /// The first slot is enabled once a commodity code exists, and each filled slot enables the
        /// next one. For example, with only CommodityAdditionalCode1 filled, the flags are
        /// AdditionalCommodityCode1 | AdditionalCommodityCode2.
        /// </summary>
        private void ToggleAdditionalCommodityCodeControls(ICommodityCodeItemViewObject itemViewObjectViewObject)
        {
            if (string.IsNullOrEmpty(itemViewObjectViewObject?.CommodityCode))
            {
                View.EnableAdditionalCommodityCodeControls(AdditionalCommodityCodeIdentifierEnum.None);
                return;
            }

            // The handler is detached during the update and reattached at the end, so the item
            // ends with exactly one subscription even if it had none before.
            itemViewObjectViewObject.PropertyChanged -= OnItemViewObjectProperyChanged;
            var additionalCommodityCodeIdentifierEnum = AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode1;
            if (!string.IsNullOrEmpty(itemViewObjectViewObject.CommodityAdditionalCode1))
            {
                additionalCommodityCodeIdentifierEnum |= AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode2;
            }

            if (!string.IsNullOrEmpty(itemViewObjectViewObject.CommodityAdditionalCode2))
            {
                additionalCommodityCodeIdentifierEnum |= AdditionalCommodityCodeIdentifierEnum.AdditionalCommodityCode3;
            }

            if (!string.IsNullOrEmpty(itemViewObjectViewObject.CommodityAdditionalCode3))
            {
                // This line assigns rather than ORs, so a filled third slot gives All whatever
                // flags were built above.
                additionalCommodityCodeIdentifierEnum = AdditionalCommodityCodeIdentifierEnum.All;
            }

            View.EnableAdditionalCommodityCodeControls(additionalCommodityCodeIdentifierEnum);
            itemViewObjectViewObject.PropertyChanged += OnItemViewObjectProperyChanged;
        }

        private void RemoveExistingAdditionalCodes(ICommodityCodeItemViewObject itemViewObjectViewObject)
        {
            // While detached, no PropertyChanged raised by the assignments below reaches this
            // presenter.
            itemViewObjectViewObject.PropertyChanged -= OnItemViewObjectProperyChanged;
            itemViewObjectViewObject.CommodityAdditionalCode1 = null;
            itemViewObjectViewObject.CommodityAdditionalCode2 = null;
            itemViewObjectViewObject.CommodityAdditionalCode3 = null;
            itemViewObjectViewObject.CommodityAdditionalCode4 = null;
            itemViewObjectViewObject.ClearCommodityAdditionalCodes();
            itemViewObjectViewObject.PropertyChanged += OnItemViewObjectProperyChanged;
        }

        #endregion

        #region Control Handlers
        /// <summary>
        /// Any property name that contains "CommodityAdditionalCode" recomputes the flags. A
        /// CommodityCode change recomputes them only when the code reaches the valid length, such
        /// as 10 characters in import mode, so a partly typed code leaves the controls as they are.
        /// </summary>
        private void OnItemViewObjectProperyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Contains("CommodityAdditionalCode"))
            {
                ToggleAdditionalCommodityCodeControls((ICommodityCodeItemViewObject)m_ViewObject.ItemsBindingSource.Current);
            }
            else if ("CommodityCode".Equals(e.PropertyName))
            {
                var viewObject = (ICommodityCodeItemViewObject)m_ViewObject.ItemsBindingSource.Current;

                if (!string.IsNullOrEmpty(viewObject.CommodityCode) && viewObject.CommodityCode.Length == m_ValidCommodityCodeLength)
                {
                    ToggleAdditionalCommodityCodeControls(viewObject);
                }
            }
        }

        /// <summary>
        /// Moving to another item drops the saved import code, subscribes the new current item
        /// once, and recomputes its controls. A null current item is ignored.
        /// </summary>
        private void OnCurrentItemChanged(object sender, EventArgs e)
        {
            m_PreviousImportCommodity = null;
            var commodityCodeItemViewObject = (ICommodityCodeItemViewObject) m_ViewObject.ItemsBindingSource.Current;
            if (commodityCodeItemViewObject != null)
            {
                commodityCodeItemViewObject.PropertyChanged -= OnItemViewObjectProperyChanged;
                commodityCodeItemViewObject.PropertyChanged += OnItemViewObjectProperyChanged;
                ToggleAdditionalCommodityCodeControls(commodityCodeItemViewObject);
            }
        }
        #endregion

        #region CdsToggleableControl IMplementation

        /// <summary>
        /// Optional and read-only states are passed straight to the view.
        /// </summary>
        public void ToggleOptionalState(bool isOptional)
        {
            View.ToggleOptionalState(isOptional);
        }

        public void ToggleReadOnlyState(bool isEditable)
        {
            View.ToggleReadOnlyState(isEditable);
        }

        #endregion

        #region ITagableControl Implementation

        /// <summary>
        /// Returns a fixed tag string.
        /// </summary>
        public string Tag => "6/15";

        #endregion
    }
}
