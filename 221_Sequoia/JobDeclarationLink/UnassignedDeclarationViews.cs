// Written for the build: the "link job to an existing declaration" dialog, which JobEditorHostPresenter opens through the
// lookup dialog service ("lookupDialog://linkToExistingDeclaration", registered by ImportModule) with the dialog's title,
// description, persistence controller, badges, job type and whether declarations linked to an agent inventory are left out.
// The dialog lists the unassigned declarations of one customs system (CDS, CHIEF or ENS, chosen by radio buttons; each list
// is the IUnassignedDeclarationListPresenter that ImportModule registers for it, shown in UnassignedDeclarationListView) and
// returns the row picked.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using DevExpress.XtraEditors;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobDeclarationLink
{
    /// <summary>
    /// DoLookup shows this presenter as a modal dialog. Initialize fills the view and loads the
    /// first list. Each change of customs system swaps in the list presenter registered for that
    /// system, and the row returned is read from whichever list is current.
    /// </summary>
    public class UnassignedDeclarationSelectionPresenter : IUnassignedDeclarationSelectionPresenter
    {
        /// <summary>The list presenter registered for each customs system.</summary>
        internal static readonly Dictionary<CustomsSystemTypeEnum, string> ListPresenterNames = new Dictionary<CustomsSystemTypeEnum, string>
        {
            { CustomsSystemTypeEnum.Chief, "presenter://unassignedListPresenter" },
            { CustomsSystemTypeEnum.Cds, "presenter://unassignedCdsListPresenter" },
            { CustomsSystemTypeEnum.Ens, "presenter://unassignedSafetyAndSecurityListPresenter" },
        };

        private readonly IUnityContainer m_UnityContainer;
        private readonly IUnassignedDeclarationSelectionView m_View;
        private readonly IUserInfoService m_UserInfoService;
        /// <summary>
        /// This is replaced on each change of system and cleared by HostClosed, after which
        /// GetDialogOutput returns null.
        /// </summary>
        private IUnassignedDeclarationListPresenter m_ListPresenter;

        public UnassignedDeclarationSelectionPresenter(IUnityContainer unityContainer, IUnassignedDeclarationSelectionView view,
            IDelegateCommandFactory delegateCommandFactory, IUserInfoService userInfoService)
        {
            m_UnityContainer = unityContainer;
            m_View = view;
            m_UserInfoService = userInfoService;
            DeclarationCustomsSystemChangedCommand = delegateCommandFactory.CreateDelegateCommand<CustomsSystemTypeEnum>(ShowDeclarations);
            // The view's OK and the list's own accept both forward to the AcceptCommand the host
            // set. If none is set, nothing runs.
            OkCommand = delegateCommandFactory.CreateDelegateCommand<object>(obj => AcceptCommand?.Execute(obj));
        }

        /// <summary>
        /// The caller sets this before Initialize. The keys read are Title, Description,
        /// PersistenceController, Badges, JobType and ExcludeDeclarationsLinkedToAgentInventory.
        /// </summary>
        public Dictionary<string, object> NamedParameters { get; set; }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand DeclarationCustomsSystemChangedCommand { get; set; }

        public ICommand OkCommand { get; set; }

        public object View
        {
            get { return m_View; }
        }

        /// <summary>The customs system whose declarations are listed.</summary>
        public CustomsSystemTypeEnum CustomsSystemType { get; private set; }

        public void Initialize()
        {
            m_View.SetPresenter(this);
            m_View.SetTitleAndDescription(GetParameter<string>("Title"), GetParameter<string>("Description"));
            // The ENS button is hidden when the safety and security module is off. CDS is the
            // starting system when its module is on, and CHIEF otherwise.
            if (!m_UserInfoService.IsSafetyAndSecurityDeclarationModuleEnabled())
            {
                m_View.HideEnsDeclarationRadioButton();
            }

            var systemType = m_UserInfoService.IsCdsModuleEnabled() ? CustomsSystemTypeEnum.Cds : CustomsSystemTypeEnum.Chief;
            // The view sets its radio buttons with change events suppressed, so the direct call
            // below loads the list only once.
            m_View.SetInitialCustomsSystemType(systemType);
            ShowDeclarations(systemType);
        }

        public object DoLookup()
        {
            object selectedRow;
            // The selected row is returned only on Ok; cancel or any other result gives null.
            var result = m_UnityContainer.Resolve<IModalDialogService>().ShowDialog(this, out selectedRow);
            return result == MessageDialogResult.Ok ? selectedRow : null;
        }

        public object GetDialogOutput()
        {
            return m_ListPresenter?.GetSelectedRow();
        }

        public void HostClosed()
        {
            m_ListPresenter = null;
        }

        public void Dispose()
        {
            HostClosed();
        }

        private void ShowDeclarations(CustomsSystemTypeEnum systemType)
        {
            CustomsSystemType = systemType;
            // This resolves the list presenter registered under the system's name and hands it the
            // same parameters each time.
            m_ListPresenter = m_UnityContainer.Resolve<IUnassignedDeclarationListPresenter>(ListPresenterNames[systemType]);
            m_ListPresenter.PersistenceController = GetParameter<IPersistenceController>("PersistenceController");
            // A row accepted inside the list goes through OkCommand, just as the dialog's own OK
            // does.
            m_ListPresenter.AcceptCommand = OkCommand;
            // The grid is hosted before Initialise loads the list.
            m_View.SetGridView(m_ListPresenter.View);
            // Missing badges become an empty array, and a missing job type or flag becomes its
            // default.
            m_ListPresenter.Initialise(GetParameter<IEnumerable<Badge>>("Badges") ?? new Badge[0], GetParameter<JobType>("JobType"),
                GetParameter<bool>("ExcludeDeclarationsLinkedToAgentInventory"));
        }

        private T GetParameter<T>(string name)
        {
            object value;
            // A null NamedParameters, a missing key or a value of another type all give
            // default(T). For example, a bool stored as the string "true" reads as false.
            return NamedParameters != null && NamedParameters.TryGetValue(name, out value) && value is T ? (T)value : default(T);
        }
    }

    public class UnassignedDeclarationSelectionView : XtraUserControl, IUnassignedDeclarationSelectionView
    {
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, AutoSize = true, Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Bold) };
        private readonly Label lblDescription = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly FlowLayoutPanel pnlSystems = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly RadioButton rbCds = new RadioButton { Text = "CDS", Tag = CustomsSystemTypeEnum.Cds, AutoSize = true };
        private readonly RadioButton rbChief = new RadioButton { Text = "CHIEF", Tag = CustomsSystemTypeEnum.Chief, AutoSize = true };
        private readonly RadioButton rbEns = new RadioButton { Text = "ENS", Tag = CustomsSystemTypeEnum.Ens, AutoSize = true };
        private readonly Panel pnlGrid = new Panel { Dock = DockStyle.Fill };
        private readonly SimpleButton btnOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        private readonly SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
        private IUnassignedDeclarationSelectionPresenter m_Presenter;
        /// <summary>
        /// This is true while SetInitialCustomsSystemType changes the radio buttons, so
        /// OnCustomsSystemChanged does not report those changes to the presenter.
        /// </summary>
        private bool m_Setting;

        public UnassignedDeclarationSelectionView()
        {
            Size = new System.Drawing.Size(800, 500);
            pnlSystems.Controls.AddRange(new Control[] { rbCds, rbChief, rbEns });
            // Controls added later are docked first. So the title is on top, then the description
            // and the system buttons, with Cancel at the very bottom and OK above it. The grid
            // panel fills the space left over.
            Controls.Add(pnlGrid);
            Controls.Add(pnlSystems);
            Controls.Add(lblDescription);
            Controls.Add(lblTitle);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            foreach (var radioButton in new[] { rbCds, rbChief, rbEns })
            {
                radioButton.CheckedChanged += OnCustomsSystemChanged;
            }
        }

        public void SetGridView(object gridToHost)
        {
            var control = gridToHost as Control;
            // Any earlier grid is removed first, and an argument that is not a control leaves the
            // panel empty.
            pnlGrid.Controls.Clear();
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                pnlGrid.Controls.Add(control);
            }
        }

        public void SetTitleAndDescription(string title, string description)
        {
            lblTitle.Text = title;
            lblDescription.Text = description;
        }

        public void SetInitialCustomsSystemType(CustomsSystemTypeEnum systemType)
        {
            // Unchecking a button also raises CheckedChanged, so the flag covers all three
            // assignments.
            m_Setting = true;
            rbCds.Checked = systemType == CustomsSystemTypeEnum.Cds;
            rbChief.Checked = systemType == CustomsSystemTypeEnum.Chief;
            rbEns.Checked = systemType == CustomsSystemTypeEnum.Ens;
            m_Setting = false;
        }

        public void SetPresenter(IUnassignedDeclarationSelectionPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void HideEnsDeclarationRadioButton()
        {
            rbEns.Visible = false;
        }

        private void OnCustomsSystemChanged(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;
            // A switch raises CheckedChanged on the button losing its check as well, so only the
            // newly checked one is passed on. Its Tag carries the system set in the field
            // initialisers.
            if (!m_Setting && radioButton.Checked && m_Presenter != null)
            {
                m_Presenter.DeclarationCustomsSystemChangedCommand.Execute((CustomsSystemTypeEnum)radioButton.Tag);
            }
        }
    }
}

namespace CYRETIX.Sequoia.Client.Job.JobDeclarationLink
{
    /// <summary>The busy/error host of an unassigned declaration list (its grid is the list presenter's).</summary>
    public class UnassignedDeclarationListView : BaseAsynchronousDataView, IUnassignedDeclarationListView
    {
        public UnassignedDeclarationListView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
        }

        public void SetGridView(object gridView)
        {
            var control = gridView as Control;
            // Unlike the selection view, an argument that is not a control leaves the current
            // contents in place. Otherwise every child control is cleared before the grid is
            // added.
            if (control == null)
            {
                return;
            }

            Controls.Clear();
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
        }

        public void SetPresenter(IBaseAsynchronousDataViewPresenter presenter)
        {
            // The presenter is held in the base class's BaseHostPresenter property.
            BaseHostPresenter = presenter;
        }
    }
}
