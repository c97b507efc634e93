/*
 * Hosts one declaration editor: a toolbar, a strip of read-only header labels bound to a view
 * object, a tab control whose Header and Items pages take controls supplied from outside, and one
 * pop-over panel shared by a messages view and a declaration state view. SetPresenter has to come
 * before SetBindingSource, because binding the toolbar reads commands from m_Presenter, and
 * SetViewCaption has to come before SetMessageView or SetDeclarationStateView, because both call
 * Equals on the caption. The caption also picks the panel geometry and the fixed window size
 * reported by GetViewInfo. Many toolbar items start hidden in the designer and are shown only
 * through the Show methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public partial class CdsDeclarationEditorHostView : BaseAsynchronousDataView, ICdsDeclarationEditorHostView, IRegimeManageableView
    {
        /// <summary>
        /// Assigned by SetPresenter. Every click handler, key handler and command binding in this
        /// class dereferences it.
        /// </summary>
        private ICdsDeclarationEditorHostPresenter m_Presenter;
        /// <summary>
        /// Null until SetViewCaption runs. It picks the pop-over panel's size and position and the
        /// window size in GetViewInfo.
        /// </summary>
        private string m_ViewCaption;
        /// <summary>
        /// The view object last passed to SetBindingSource. The command-parameter lambdas read this
        /// field each time they run, not a copy taken when they were bound.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Set only in trader dress rehearsal mode. GetViewInfo passes it on only when it is
        /// non-empty.
        /// </summary>
        private string m_SkinName;

        /// <summary>
        /// InitializeComponent builds the designer controls and also wires the click, key, mouse-up
        /// and combo-change handlers defined further down.
        /// </summary>
        public CdsDeclarationEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws if the argument is not a Control. Clearing first replaces the designer's
        /// panel1, so the page holds just this one control, filled edge to edge.
        /// </summary>
        public void SetHeaderPage(object controlToDisplay)
        {
            var control = (Control) controlToDisplay;
            tpgCdsDeclarationHeader.Controls.Clear();
            tpgCdsDeclarationHeader.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Same pattern as SetHeaderPage, applied to the Items tab page.
        /// </summary>
        public void SetItemPage(object controlToDisplay)
        {
            var control = (Control) controlToDisplay;
            tpgCdsDeclarationItem.Controls.Clear();
            tpgCdsDeclarationItem.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }



        /// <summary>
        /// The same instance is stored twice: once typed for this view's commands, and once in the
        /// base class property.
        /// </summary>
        public void SetPresenter(ICdsDeclarationEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
        }

        public void SetViewCaption(string caption)
        {
            m_ViewCaption = caption;
        }

        /// <summary>
        /// Hides the whole regime row and also clears TabStop on the combo and its info button.
        /// </summary>
        public void HideDeclarationRegimeControl()
        {
            tlpDeclarationRegime.Visible = false;
            cboDeclarationRegime.TabStop = false;
            btnDeclarationCategory.TabStop = false;
        }

        /// <summary>
        /// Swaps the tab control for a bordered panel that holds the given control. With the
        /// designer values (tab at 8,79 sized 1004x618) and diff 20, the panel lands at 8,99 sized
        /// 1004x598. It is anchored on all four sides, so it resizes with the view. After this call
        /// the tab control is no longer in Controls, so SetHeaderPage and SetItemPage content is no
        /// longer shown, and the key handler still reads the detached tab control's selected index.
        /// </summary>
        public void SetC21View(object control)
        {
            var diff = 20;

            // Creating the panel above the tabcontrol
            var panelAboveTabControl = new Panel
                                           {
                                               Location = new Point(tabCdsDeclarationDetail.Location.X, tabCdsDeclarationDetail.Location.Y + diff),
                                               Size = new Size(tabCdsDeclarationDetail.Size.Width, tabCdsDeclarationDetail.Size.Height - diff),
                                               Anchor = (AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right,
                                               BorderStyle = BorderStyle.FixedSingle
                                           };
            var c21Panel = panelAboveTabControl;
            c21Panel.Controls.Clear();
            var c21View = (Control)control;
            c21Panel.Controls.Add(c21View);
            c21View.Dock = DockStyle.Fill;

            Controls.Remove(tabCdsDeclarationDetail);
            Controls.Add(c21Panel);
        }

        /// <summary>
        /// Only the regime combo follows the editable state here. The toolbar items are left as
        /// they are.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            cboDeclarationRegime.Enabled = isEditable;
        }

        /// <summary>
        /// This item and the ones in the next two methods are hidden at design time (Visibility
        /// Never) and can only be shown from here. None of these methods hides them again.
        /// </summary>
        public void ShowWorksheetOptionsControl()
        {
            btnWorksheet.Visibility = BarItemVisibility.Always;
        }

        public void ShowListAssociatedRemovalsControl()
        {
            btnCustomsWarehousing.Visibility = BarItemVisibility.Always;
        }

        public void ShowProhibitionsAndRestrictionsOptionsControl()
        {
            btnValidate.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// Shows the hidden Copy to Test item, renames Copy Declaration to Copy to Live, and stops
        /// the bar controller from using the default look and feel. The skin name reaches the host
        /// window through GetViewInfo.
        /// </summary>
        public void SetupViewForTraderDressRehearsal(string skinName)
        {
            m_SkinName = skinName;
            btnCopyTestDeclaration.Visibility = BarItemVisibility.Always;
            btnCopyDeclaration.Caption = "Copy to Live";
            barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
        }

        public void HideCopyDeclarationToTemplateControl()
        {
            btnCopyToTemplate.Visibility = BarItemVisibility.Never;
        }

        public void HideCopyButton()
        {
            barCopyButton.Visibility = BarItemVisibility.Never;
        }

        public void HideArriveCdsDeclarationButton()
        {
            btnArriveDeclaration.Visibility = BarItemVisibility.Never;
        }

        public void ShowEnsDeclarationButton()
        {
            btnEnsDeclaration.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// This and the next two methods both show and hide their item, unlike the one-way Show and
        /// Hide methods above.
        /// </summary>
        public void ShowNewIcsDeclarationButton(bool show)
        {
            btnNewIcsDeclaration.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowNewIcsDeclarationTemplateButton(bool show)
        {
            btnNewIcsTemplate.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowOpenIcsDeclarationButton(bool show)
        {
            btnOpenIcsDeclaration.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Runs the presenter's command first, then toggles the shared panel. When shown, the panel
        /// must already hold a control, because Controls[0] is read directly. Leave is detached and
        /// then attached again so that repeated clicks never stack handlers; otherwise one focus
        /// loss would hide the panel several times. BringToFront lifts the panel over the tab
        /// control it overlaps.
        /// </summary>
        private void OnViewMessagesButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_Presenter.ViewMessagesCommand.Execute(null);
            SuspendLayout();
            expMessagesAndState.Visible = !expMessagesAndState.Visible;
            if (expMessagesAndState.Visible)
            {
                btnViewMessages.Caption = "Hide Messages";
                expMessagesAndState.Controls[0].Focus();
                expMessagesAndState.Controls[0].Leave -= OnMessagePanelLostFocus;
                expMessagesAndState.Controls[0].Leave += OnMessagePanelLostFocus;
                expMessagesAndState.BringToFront();
            }
            else
            {
                HideMessagesPanel();
            }
            ResumeLayout();
        }

        /// <summary>
        /// Unlike the messages button, this always shows the panel and attaches no Leave handler.
        /// The state view stays open until ToggleDeclarationStateViewOff or a hide through the
        /// messages path.
        /// </summary>
        private void OnShowStateButtonClicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_Presenter.ShowDeclarationStateCommand.Execute(null);
            SuspendLayout();
            expMessagesAndState.Visible = true;
            expMessagesAndState.Controls[0].Focus();
            expMessagesAndState.BringToFront();
            ResumeLayout();
        }

        /// <summary>
        /// Attached to the messages control's Leave event, so moving focus away from the messages
        /// view closes the panel.
        /// </summary>
        private void OnMessagePanelLostFocus(object sender, EventArgs e)
        {
            HideMessagesPanel();
        }

        /// <summary>
        /// Replaces the panel content with the messages view and makes the Show Messages item
        /// visible. Only the height is set: 397 for the EIDR caption, otherwise 450. Width and
        /// location keep whatever value they last had, which may come from SetDeclarationStateView.
        /// </summary>
        public void SetMessageView(object messagesView)
        {
            expMessagesAndState.Controls.Clear();
            btnViewMessages.Visibility = BarItemVisibility.Always;
            var messageView = (Control)messagesView;

            expMessagesAndState.Height = m_ViewCaption.Equals(Properties.Resources.ImportCustomsClearanceRequestEidrCaption, StringComparison.CurrentCultureIgnoreCase) ? 397 : 450;
            messageView.TabStop = false;
            expMessagesAndState.Controls.Add(messageView);
            messageView.Dock = DockStyle.Fill;

        }

        /// <summary>
        /// Chooses the panel's x position from the caption, with y always 30, and then applies the
        /// fixed state size. For example, an export C21 or export supplementary caption gives
        /// 348,30, and any caption not listed gives 352,30. The comparisons ignore case.
        /// </summary>
        public void SetDeclarationStateView(object declarationStateView)
        {
            expMessagesAndState.Controls.Clear();
            var stateView = (Control)declarationStateView;

            // C21 View
            if (m_ViewCaption.Equals(Properties.Resources.ImportCustomsClearanceRequestEidrCaption, StringComparison.CurrentCultureIgnoreCase))
            {
                SetPanelLocation(317, 30);
                SetStateView(stateView);
            }
            else if (m_ViewCaption.Equals(Properties.Resources.ImportSimplifiedDeclarationCaption, StringComparison.CurrentCultureIgnoreCase))
            {
                SetPanelLocation(337, 30);
                SetStateView(stateView);
            }
            else if (m_ViewCaption.Equals(Properties.Resources.CdsExportSimplifiedDeclarationCaption, StringComparison.CurrentCultureIgnoreCase))
            {
                SetPanelLocation(349, 30);
                SetStateView(stateView);
            }
            else if (m_ViewCaption.Equals(Properties.Resources.CdsExportC21DeclarationCaption, StringComparison.CurrentCultureIgnoreCase) || m_ViewCaption.Equals(Properties.Resources.CdsExportSupplementaryDeclarationCaption, StringComparison.CurrentCultureIgnoreCase))
            {
                SetPanelLocation(348, 30);
                SetStateView(stateView);
            }
            else
            {
                SetPanelLocation(352, 30);
                SetStateView(stateView);
            }
        }

        /// <summary>
        /// Fixed at 652x241 whatever the caption. TabStop is turned off on the hosted view before
        /// it is docked.
        /// </summary>
        private void SetStateView(Control view)
        {
            expMessagesAndState.Height = 241;
            expMessagesAndState.Width = 652;
            view.TabStop = false;
            expMessagesAndState.Controls.Add(view);
            view.Dock = DockStyle.Fill;
        }

        private void SetPanelLocation(int xLocation, int yLocation)
        {
            expMessagesAndState.Location = new Point(xLocation, yLocation);
        }

        /// <summary>
        /// Acts only when the panel holds exactly one control, named "CdsDeclarationStateView".
        /// When the messages view or nothing is showing, the call does nothing. After the removal
        /// the count is zero, so the panel is hidden and sent behind the tab control.
        /// </summary>
        public void ToggleDeclarationStateViewOff()
        {
            if (expMessagesAndState.Controls.Count == 0)
                return;
            if (expMessagesAndState.Controls.Count != 1 || !expMessagesAndState.Controls[0].Name.Equals("CdsDeclarationStateView"))
                return;

            Control toggleView = expMessagesAndState.Controls[0];
            expMessagesAndState.Controls.Remove(toggleView);

            if (expMessagesAndState.Controls.Count == 0)
            {
                expMessagesAndState.Visible = false;
                expMessagesAndState.SendToBack();
            }
        }

        /// <summary>
        /// Mirrors ToggleDeclarationStateViewOff for the control named "MessageLogViewerView". It
        /// also resets the toolbar caption to Show Messages so the next click shows the panel
        /// again.
        /// </summary>
        public void ToggleMessagesViewOff()
        {
            if (expMessagesAndState.Controls.Count == 0)
                return;
            if (expMessagesAndState.Controls.Count != 1 || !expMessagesAndState.Controls[0].Name.Equals("MessageLogViewerView"))
                return;

            this.btnViewMessages.Caption = "Show Messages";
            Control toggleView = expMessagesAndState.Controls[0];
            expMessagesAndState.Visible = false;
            expMessagesAndState.Controls.Remove(toggleView);
            expMessagesAndState.SendToBack();
        }

        /// <summary>
        /// Hides the panel without removing its content, so the next Show Messages click can
        /// display the same control again. Detaching Leave stops a later focus change from running
        /// this method a second time.
        /// </summary>
        private void HideMessagesPanel()
        {
            this.expMessagesAndState.Visible = false;
            btnViewMessages.Caption = "Show Messages";
            if (expMessagesAndState.Controls.Count > 0)
                expMessagesAndState.Controls[0].Leave -= OnMessagePanelLostFocus;
            this.expMessagesAndState.SendToBack();
        }


        /// <summary>
        /// Controls only the toolbar item. The panel's visibility is left alone.
        /// </summary>
        public void ToggleViewMessagesButton(bool isVisible)
        {
            btnViewMessages.Visibility = isVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }


        /// <summary>
        /// Runs only when the view sits directly inside a Form. KeyPreview makes the form see key
        /// presses before the focused child does. Detaching before attaching keeps a single
        /// subscription when SetBindingSource is called again. The designer also wires the same
        /// handler to the bar manager's EditorKeyDown.
        /// </summary>
        private void BindKeyDownEvent()
        {
            if (TopLevelControl is Form)
            {
                (TopLevelControl as Form).KeyPreview = true;
                (TopLevelControl as Form).KeyDown -= OnBarManagerKeyDown;
                (TopLevelControl as Form).KeyDown += OnBarManagerKeyDown;

            }
        }

        /// <summary>
        /// Unbinding before binding matters: WinForms throws if a second binding is added to the
        /// same property, and command buttons would otherwise carry duplicate bindings.
        /// m_ViewObject is stored first because BindDeclarationRegime and the command lambdas read
        /// the field rather than the parameter.
        /// </summary>
        public void SetBindingSource(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            BindControls(viewObject);

            UnbindCommandButtons();
            BindCommandButtons();

            BindKeyDownEvent();
        }

        /// <summary>
        /// With formatting disabled, the four header labels show raw property values from
        /// viewObject and update whenever those properties change. When AvailableDeclarationRegimes
        /// is null, the regime combo stays unbound and its existing items are left as they are.
        /// </summary>
        private void BindControls(CdsDeclarationViewObject viewObject)
        {
            dblLrn.DataBindings.Add("EditValue", viewObject, "LocalReferenceNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            dblStatus.DataBindings.Add("EditValue", viewObject, "DeclarationStatusDisplay", false, DataSourceUpdateMode.OnPropertyChanged);
            dblAcceptanceDate.DataBindings.Add("EditValue", viewObject, "CdsAcceptanceDate", false, DataSourceUpdateMode.OnPropertyChanged);
            dblMrn.DataBindings.Add("EditValue", viewObject, "MovementReferenceNumber", false, DataSourceUpdateMode.OnPropertyChanged);

            if (viewObject.AvailableDeclarationRegimes != null)
                BindDeclarationRegime();

        }

        /// <summary>
        /// Clearing the items first keeps repeated SetBindingSource calls from appending
        /// duplicates. Unlike the labels, this binding has formatting enabled. The combo's items
        /// are the display strings of the available regimes, in their enumerated order.
        /// </summary>
        private void BindDeclarationRegime()
        {
            cboDeclarationRegime.Properties.Items.Clear();
            cboDeclarationRegime.DataBindings.Add("EditValue", m_ViewObject, "SelectedDeclarationRegime", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboDeclarationRegime, m_ViewObject.AvailableDeclarationRegimes.Select(x => x.DeclarationRegimeDisplayValue));
        }

        /// <summary>
        /// Adds each string as it comes, duplicates included. An empty sequence adds nothing.
        /// </summary>
        private  void SetupComboBoxEdit(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (string availableOption in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(availableOption);
            }
        }



        /// <summary>
        /// Clears all five bindings, including the combo's even when BindControls never bound it,
        /// so BindControls can always start from nothing.
        /// </summary>
        private void UnbindControls()
        {
            dblLrn.DataBindings.Clear();
            dblMrn.DataBindings.Clear();
            dblAcceptanceDate.DataBindings.Clear();
            dblStatus.DataBindings.Clear();
            cboDeclarationRegime.DataBindings.Clear();
        }

        /// <summary>
        /// Falls back to a default resource caption when none was set. Requested, minimum and
        /// maximum sizes are all the same value and the maximise box is hidden, so the host window
        /// has a fixed size. For example, a caption starting with the EIDR caption gives 974x466.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var caption = m_ViewCaption ?? Properties.Resources.CdsDeclarationHostViewDefaultCaption;
            var viewInfo = new ViewInfo { { "info://caption", caption },
                                              { "info://viewTypeName", "view://cds/declarationEditor" },
                                              { "info://requestedSize", new Size(SetHostViewWidth(caption), SetHostViewHeight(caption)) },
                                              { "info://maximumSize", new Size(SetHostViewWidth(caption), SetHostViewHeight(caption)) },
                                              { "info://useMaximumSize", true },
                                              { "info://minimumSize", new Size(SetHostViewWidth(caption), SetHostViewHeight(caption)) },
                                              { "info://showMaximiseBox", false },
                                              { "info://showMinimiseBox", true },
                                              { "info://showInTaskBar", true }
                                          };

            if (!string.IsNullOrEmpty(m_SkinName))
            {
                viewInfo.Add("info://skinName", m_SkinName);
            }
            return viewInfo;
        }

        /// <summary>
        /// The first matching test wins, so order matters. A caption that starts with a listed
        /// import caption gets that height even if it contains "Export". The prefix tests ignore
        /// case, but the "Export" test is case-sensitive. Anything else gets 745.
        /// </summary>
        private int SetHostViewHeight(string caption)
        {
            if (caption.StartsWith(Properties.Resources.ImportSimplifiedDeclarationCaption, StringComparison.CurrentCultureIgnoreCase)) return 708;
            if (caption.StartsWith(Properties.Resources.CdsImportClearanceRequestCaption, StringComparison.CurrentCultureIgnoreCase)) return 622;
            if (caption.StartsWith(Properties.Resources.ImportCustomsClearanceRequestEidrCaption, StringComparison.CurrentCultureIgnoreCase)) return 466;
            if (caption.Contains("Export")) return 687;
            return 745;
        }

        /// <summary>
        /// Same first-match order as the height. The export full declaration prefix is tested
        /// before the generic "Export" test, so it gets 1010 instead of 1005.
        /// </summary>
        private int SetHostViewWidth(string caption)
        {
            if (caption.StartsWith(Properties.Resources.ImportSimplifiedDeclarationCaption, StringComparison.CurrentCultureIgnoreCase)) return 995;
            if (caption.StartsWith(Properties.Resources.CdsImportClearanceRequestCaption, StringComparison.CurrentCultureIgnoreCase)) return 1010;
            if (caption.StartsWith(Properties.Resources.CdsExportFullDeclarationCaption, StringComparison.CurrentCultureIgnoreCase)) return 1010;
            if (caption.StartsWith(Properties.Resources.ImportCustomsClearanceRequestEidrCaption, StringComparison.CurrentCultureIgnoreCase)) return 974;
            if (caption.Contains("Export")) return 1005;
            return 1010;
        }

        /// <summary>
        /// Drops the toolbar command bindings before notifying the presenter, and detaches the
        /// messages Leave handler if the panel still has content.
        /// </summary>
        public void HostClosed()
        {
            UnbindCommandButtons();
            m_Presenter.HostClosed();
            if (expMessagesAndState.Controls.Count > 0)
                expMessagesAndState.Controls[0].Leave -= OnMessagePanelLostFocus;
        }

        /// <summary>
        /// The flag is passed by reference, so the presenter can set it to true to keep the host
        /// open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// 23 items get a command here. Those whose lambda returns WrappedEntity pass the current
        /// declaration entity, and the rest pass no parameter. The messages and show-state items
        /// are not in this list; their clicks go through the designer-wired handlers.
        /// </summary>
        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.SendCommand, btnSend, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete, x => m_ViewObject.WrappedEntity);

            BarItemClickedCommandBinder.Bind(m_Presenter.CopyToLiveCommand, btnCopyDeclaration, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyToTraderDressRehearsalCommand, btnCopyTestDeclaration, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.ImportWorksheetIntoDeclarationCommand, btnImportWorksheet);
            BarItemClickedCommandBinder.Bind(m_Presenter.ViewTransitionalDataCommand, btnViewTransitionalData);
            BarItemClickedCommandBinder.Bind(m_Presenter.DisplayReportsCommand, btnReports);
            BarItemClickedCommandBinder.Bind(m_Presenter.DisplayRevenueDetailsCommand, btnRevenue);
            BarItemClickedCommandBinder.Bind(m_Presenter.UnlockDeclarationCommand, btnUnLock, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowErrorsCommand, btnError);
            BarItemClickedCommandBinder.Bind(m_Presenter.ValidateCommand, btnValidate);
            BarItemClickedCommandBinder.Bind(m_Presenter.CopyDeclarationToTemplateCommand, btnCopyToTemplate, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.ValidateDeclarationCommand, btnValidateDeclaration, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowCdsDeclarationDocumentsUploadCommand, btnFileUpload, x => m_ViewObject.WrappedEntity);

            BarItemClickedCommandBinder.Bind(m_Presenter.ArriveCdsDeclarationCommand, btnArriveDeclaration, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowListAssociatedRemovalsCommand, btnListAssociatedRemovals, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.ToggleLabelsCommand, btnToggleLabels);
            BarItemClickedCommandBinder.Bind(m_Presenter.RevertDeclarationToPreviouslyAcceptedCommand, btnRevert);
            BarItemClickedCommandBinder.Bind(m_Presenter.EnsDeclarationCommand, btnEnsDeclaration);
            BarItemClickedCommandBinder.Bind(m_Presenter.NewIcsDeclarationCommand, btnNewIcsDeclaration);
            BarItemClickedCommandBinder.Bind(m_Presenter.NewIcsDeclarationFromTemplateCommand, btnNewIcsTemplate);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenIcsDeclarationCommand, btnOpenIcsDeclaration);
        }

        /// <summary>
        /// Covers the same 23 items as BindCommandButtons. Any new binding added there needs a
        /// matching line here, or rebinding will stack a second binding.
        /// </summary>
        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnSend);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnCopyDeclaration);
            BarItemClickedCommandBinder.Unbind(btnCopyTestDeclaration);
            BarItemClickedCommandBinder.Unbind(btnImportWorksheet);
            BarItemClickedCommandBinder.Unbind(btnViewTransitionalData);
            BarItemClickedCommandBinder.Unbind(btnReports);
            BarItemClickedCommandBinder.Unbind(btnRevenue);
            BarItemClickedCommandBinder.Unbind(btnError);
            BarItemClickedCommandBinder.Unbind(btnUnLock);
            BarItemClickedCommandBinder.Unbind(btnValidate);
            BarItemClickedCommandBinder.Unbind(btnCopyToTemplate);
            BarItemClickedCommandBinder.Unbind(btnValidateDeclaration);
            BarItemClickedCommandBinder.Unbind(btnFileUpload);
            BarItemClickedCommandBinder.Unbind(btnArriveDeclaration);
            BarItemClickedCommandBinder.Unbind(btnListAssociatedRemovals);
            BarItemClickedCommandBinder.Unbind(btnToggleLabels);
            BarItemClickedCommandBinder.Unbind(btnRevert);
            BarItemClickedCommandBinder.Unbind(btnEnsDeclaration);
            BarItemClickedCommandBinder.Unbind(btnNewIcsDeclaration);
            BarItemClickedCommandBinder.Unbind(btnNewIcsTemplate);
            BarItemClickedCommandBinder.Unbind(btnOpenIcsDeclaration);
        }

        /// <summary>
        /// Runs the presenter's data-elements command with no parameter. The button's click is
        /// wired in the designer.
        /// </summary>
        private void OnDataElementsButtonClick(object sender, EventArgs e)
        {
            m_Presenter.ShowDeclarationDataElementsCommand.Execute(null);
        }

        /// <summary>
        /// Attached to the info button beside the regime combo. Runs the presenter's command with
        /// no parameter.
        /// </summary>
        private void OnShowDeclarationRegimeInformationButtonClick(object sender, EventArgs e)
        {
            m_Presenter.ShowDeclarationRegimeInformationCommand.Execute(null);
        }

        /// <summary>
        /// Wired in the designer to the combo's SelectedValueChanged event. It passes the whole
        /// view object, not the selected string.
        /// </summary>
        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            m_Presenter.SetDeclarationRegimeCommand.Execute(m_ViewObject);
        }

        /// <summary>
        /// Wired only to the LRN and MRN labels. A click that selects nothing selects all the text,
        /// so the whole reference can be copied at once. A click that selected part of the text
        /// leaves that selection as it is.
        /// </summary>
        private void OnDataBoundLabelMouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as DevExpress.XtraEditors.TextEdit).SelectedText == "")
            {
                (sender as DevExpress.XtraEditors.TextEdit).SelectAll();
            }
        }

        #region Key Command Support

        /// <summary>
        /// Only Alt combinations without Shift go further. The one-character test rejects any key
        /// whose name is longer than one character: Alt+S passes as "S", but Alt+D1 ("D1") and
        /// Alt+F5 ("F5") return early. Validate runs before the command, so a failed validation on
        /// the focused control stops the shortcut. Tab page index 0 maps to Header and any other
        /// index maps to Item. The first character of the key name, such as 'S', is passed on
        /// together with the Alt flag.
        /// </summary>
        private void OnBarManagerKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift) return;
            if (!e.Alt) return;
            if (e.KeyCode.ToString().ToCharArray().Length > 1) return;
            if (((int)e.KeyCode >= (int)Keys.F1) && ((int)e.KeyCode <= (int)Keys.F24)) return; //F1 to F24 are commonly used for help navigation
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu) return; //don't register only if control key or alt key typed
            if (e.KeyCode < Keys.A & e.KeyCode > Keys.Z) return; //all keyboard keys are from A to Z
            if (!Validate()) return;
            var focusedTab = tabCdsDeclarationDetail.SelectedTabPageIndex == 0 ? FocusedTab.Header : FocusedTab.Item;
            var keyCode = e.KeyCode.ToString().ToCharArray().FirstOrDefault();
            m_Presenter.KeyCombinationPressedCommand.Execute(new KeyCombinationPressedArgs(e.Alt, keyCode, focusedTab));
        }

        #endregion

        /// <summary>
        /// Implements the interface explicitly by forwarding to the inherited container Validate,
        /// which returns false when validation of the active control is cancelled.
        /// </summary>
        bool IRegimeManageableView.Validate()
        {
            return this.Validate();
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's components container, which owns the bar manager and the
        /// bar-and-docking controller, and then the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
