/*
 * Binds a procedure code control to the host items view object, tracks the current item, and
 * enables additional procedure code inputs according to which slots are filled. m_CurrentCpcCode
 * remembers the CpcCode whose additional codes are in effect. A complete 4-character CpcCode that
 * differs from it clears the additional codes, while re-entering the same code keeps them. The
 * lookup commands build queries that are restricted by import or export mode and, for additional
 * codes, by the current CpcCode. SetupPresenter must run before the handlers, which all read
 * m_ViewObject.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.TagableControl;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes
{
    public class CdsProcedureCodesPresenter : ICdsProcedureCodesPresenter, ICdsToggleableControl, ITagableControl
    {
        #region Fields

        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly ILookupHandler m_LookupHandler;
        private IHostImportExportItemsViewObject m_ViewObject;
        /// <summary>
        /// Last accepted CpcCode. It is compared in ToggleAdditionalProcedureCodeControls and
        /// RemoveExistingAdditionalCodes to tell a real code change from a repeat, and it is
        /// updated on a current-item change, on validation and on entry of a 4-character code.
        /// </summary>
        private string m_CurrentCpcCode;

        #endregion

        #region Properties

        public ICdsProcedureCodesControl View { get; }
        public ICommand LookupProcedureCodeCommand { get; private set; }
        public ICommand LookupProcedureAdditionalCodeCommand { get; private set; }
        public ICommand ProcedureCodeValidatedCommand { get; private set; }

        #endregion

        #region Constructors

        public CdsProcedureCodesPresenter(ICdsProcedureCodesControl procedureCodesControl, IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_CommandFactory = commandFactory;
            View = procedureCodesControl;
            m_LookupHandler = lookupHandler;
			// CreateCommands reads m_CommandFactory, so the field has to be assigned before this
			// call.
			CreateCommands();
        }

        #endregion

        #region Methods

        public void SetupPresenter(IHostImportExportItemsViewObject viewObject)
        {
            m_ViewObject = viewObject;
            View.SetBindingSource(viewObject);
            View.SetPresenter(this);

            // The pattern match skips a null current item and any object of another type.
            if (m_ViewObject.ItemsBindingSource.Current is IProcedureCodeItemViewObject item)
            {
                ToggleAdditionalProcedureCodeControls(item);
                item.PropertyChanged += OnItemViewObjectProperyChanged;
            }

            viewObject.ItemsBindingSource.CurrentChanged += OnCurrentItemChanged;
        }

        public void SetReadOnly(bool readOnly)
        {
            
        }

        public void TearDown()
        {
            View?.TearDown();
            // If setup never ran there is no binding source, and nothing needs to be detached.
            if (m_ViewObject?.ItemsBindingSource == null)
            {
                return;
            }

            // Every item is visited, not just the current one, because each item that becomes
            // current gets the handler in OnCurrentItemChanged.
            foreach (var objects in m_ViewObject.ItemsBindingSource)
            {
                if (objects is IProcedureCodeItemViewObject itemViewObject)
                {
                    itemViewObject.PropertyChanged -= OnItemViewObjectProperyChanged;
                }
            }
        }

        private void CreateCommands()
        {
            LookupProcedureCodeCommand = m_CommandFactory.CreateDelegateCommand<CpcProcedureCodeArg>(LookupProcedureCodeCommandHandler);
            LookupProcedureAdditionalCodeCommand = m_CommandFactory.CreateDelegateCommand<AdditionalProcedureCodeArg>(LookupProcedureAdditionalCodeCommandHandler);
            ProcedureCodeValidatedCommand = m_CommandFactory.CreateDelegateCommand<object>(ProcedureCodeValidatedCommandHandler);
        }

        /// <summary>
        /// When validation leaves CpcCode empty, RemoveExistingAdditionalCodes does not return
        /// early, so the slots are cleared. The toggle then sends None, and the remembered code
        /// becomes empty.
        /// </summary>
        private void ProcedureCodeValidatedCommandHandler(object obj)
        {
            var viewObject = (IProcedureCodeItemViewObject) m_ViewObject.ItemsBindingSource.Current;
            if (string.IsNullOrEmpty(viewObject.CpcCode))
            {
                RemoveExistingAdditionalCodes(viewObject);
                ToggleAdditionalProcedureCodeControls(viewObject);
                m_CurrentCpcCode = viewObject.CpcCode;
            }
        }

        #endregion

        #region Control Handlers

        private void OnCurrentItemChanged(object sender, System.EventArgs e)
        {
            if (!(m_ViewObject.ItemsBindingSource.Current is IProcedureCodeItemViewObject item))
            {
                return;
            }

            item.PropertyChanged -= OnItemViewObjectProperyChanged;
            item.PropertyChanged += OnItemViewObjectProperyChanged;
            // The remembered code is updated before the toggle, so the toggle sees no change and
            // does not reset the view to None first.
            m_CurrentCpcCode = item.CpcCode;
            ToggleAdditionalProcedureCodeControls(item);
        }

        private void OnItemViewObjectProperyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Contains("AdditionalProcedureCode"))
            {
                ToggleAdditionalProcedureCodeControls(m_ViewObject.ItemsBindingSource.Current as IProcedureCodeItemViewObject);
            }
            else if ("CpcCode".Equals(e.PropertyName))
            {
                var viewObject = (IProcedureCodeItemViewObject) m_ViewObject.ItemsBindingSource.Current;
                // Only a complete 4-character code triggers this path. For example, with "1000"
                // remembered and "2000" entered, the slots are cleared, the view receives None and
                // then the first slot only, and "2000" is remembered. The remembered code is
                // updated last because RemoveExistingAdditionalCodes would return early if it
                // already matched.
                if (!string.IsNullOrEmpty(viewObject.CpcCode) && viewObject.CpcCode.Length == 4)
                {
                    RemoveExistingAdditionalCodes(viewObject);
                    ToggleAdditionalProcedureCodeControls(viewObject);
                    m_CurrentCpcCode = viewObject.CpcCode;
                }
            }
        }

        private void ToggleAdditionalProcedureCodeControls(IProcedureCodeItemViewObject itemViewObject)
        {
            if (string.IsNullOrEmpty(itemViewObject?.CpcCode))
            {
                View.EnableAdditionalProcedureCodeControls(AdditionalProcedureCodeIdentifierEnum.None);
                return;
            }

            // If the code differs from the remembered one, the view is reset to None before the
            // computed flags are sent.
            if (itemViewObject.CpcCode != m_CurrentCpcCode)
            {
                View.EnableAdditionalProcedureCodeControls(AdditionalProcedureCodeIdentifierEnum.None);
            }

            itemViewObject.PropertyChanged -= OnItemViewObjectProperyChanged;
            // Each filled slot enables the next one. For example, with slots 1 and 2 filled, the
            // flags are AdditionalProcedureCode1 | AdditionalProcedureCode2 |
            // AdditionalProcedureCode3.
            var additionalProcedureCodesIdentifierEnum = AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode1;
            if (!string.IsNullOrEmpty(itemViewObject.AdditionalProcedureCode1))
            {
                additionalProcedureCodesIdentifierEnum |= AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode2;
            }

            if (!string.IsNullOrEmpty(itemViewObject.AdditionalProcedureCode2))
            {
                additionalProcedureCodesIdentifierEnum |= AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode3;
            }

            if (!string.IsNullOrEmpty(itemViewObject.AdditionalProcedureCode3))
            {
                additionalProcedureCodesIdentifierEnum |= AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode4;
            }

            if (!string.IsNullOrEmpty(itemViewObject.AdditionalProcedureCode4))
            {
                // This line assigns rather than ORs, so a filled fourth slot gives All.
                additionalProcedureCodesIdentifierEnum = AdditionalProcedureCodeIdentifierEnum.All;
            }

            View.EnableAdditionalProcedureCodeControls(additionalProcedureCodesIdentifierEnum);
            itemViewObject.PropertyChanged += OnItemViewObjectProperyChanged;
        }

        private void RemoveExistingAdditionalCodes(IProcedureCodeItemViewObject itemViewObject)
        {
            // A non-empty code that equals the remembered one keeps its additional codes. An empty
            // code always clears them.
            if (!string.IsNullOrEmpty(itemViewObject.CpcCode) && itemViewObject.CpcCode == m_CurrentCpcCode)
            {
                return;
            }

            // While detached, the presenter does not react to the clearing assignments below.
            itemViewObject.PropertyChanged -= OnItemViewObjectProperyChanged;
            itemViewObject.AdditionalProcedureCode1 = null;
            itemViewObject.AdditionalProcedureCode2 = null;
            itemViewObject.AdditionalProcedureCode3 = null;
            itemViewObject.AdditionalProcedureCode4 = null;
            itemViewObject.AdditionalProcedureCode5 = null;
            itemViewObject.ClearAdditonalProcedureCodes();
            itemViewObject.PropertyChanged += OnItemViewObjectProperyChanged;
        }

        
        private void LookupProcedureCodeCommandHandler(CpcProcedureCodeArg arg)
        {
            // The filter limits results to procedure codes flagged for the declaration's
            // direction, import or export.
            var filter = m_ViewObject.IsImport ? "[IsImport] = true" : "[IsExport] = true";

            // The doubled braces in the interpolated string produce a literal {0} placeholder,
            // which is matched against both Code and Description. The selected Code is written
            // into CpcCode.
            m_LookupHandler.HandleLookupWithCustomQuery<Common.Domain.Entities.Lookup.ICdsProcedureCodeLookup>(
                arg.Filter, 
                arg.CurrentItemViewObject, 
                "CpcCode", 
                "Code", 
                new SequoiaQuery($"(Code Like '%{{0}}%' OR Description Like '%{{0}}%') AND {filter}"));
        }

        private void LookupProcedureAdditionalCodeCommandHandler(AdditionalProcedureCodeArg arg)
        {
            if (!string.IsNullOrEmpty(arg.CurrentItemViewObject.CpcCode))
            {
                // Single quotes are doubled so that the code can sit inside the quoted literal of
                // the query text.
                var cpcCode = arg.CurrentItemViewObject.CpcCode.Replace("'", "''");
                m_LookupHandler.HandleLookupWithCustomQuery<Common.Domain.Entities.Lookup.ICdsProcedureAdditionalCodeLookup>(
                arg.Filter,
                arg.CurrentItemViewObject,
                arg.PropertyNameToSet,
                "Code",
                new SequoiaQuery($"ProcedureCode Like '%{cpcCode}%' AND (Code Like '%{{0}}%' OR Description Like '%{{0}}%')"));
            }
            else
            {
                // Without a CpcCode, the lookup runs with no restriction by procedure code.
                m_LookupHandler.HandleLookup<Common.Domain.Entities.Lookup.ICdsProcedureAdditionalCodeLookup>(
                arg.Filter,
                arg.CurrentItemViewObject,
                arg.PropertyNameToSet,
                "Code");
            }
        }

        #endregion

        #region CdsToggleableControl Implementation

        public void ToggleOptionalState(bool isOptional)
        {
            
        }

        /// <summary>
        /// The read-only state is passed straight to the view.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            View.ToggleReadOnlyState(isEditable);
        }

        #endregion

        #region ITagableControl Implenentation

        public string Tag => "1/10";

        #endregion
    }

    /// <summary>
    /// Holds the data for LookupProcedureCodeCommand: the item being edited and the filter text
    /// typed by the user.
    /// </summary>
    public class CpcProcedureCodeArg
    {
        public CpcProcedureCodeArg(IProcedureCodeItemViewObject viewObject, string filter)
        {
            CurrentItemViewObject = viewObject;
            Filter = filter;
        }

        public IProcedureCodeItemViewObject CurrentItemViewObject { get; }
        public string Filter { get; }
    }
}
