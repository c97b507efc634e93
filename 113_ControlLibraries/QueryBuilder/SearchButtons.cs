/*
 * Row of Search, Clear, Save and Delete buttons whose clicks are bound to an IQueryHostPresenter's
 * commands each time Presenter is assigned. RemoveSearchButton hides Search, slides the other
 * three buttons into its space, and marks Search as not to be bound. It must therefore be called
 * before Presenter is assigned to keep Search unbound. UnbindCommands detaches all four buttons.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class SearchButtons : XtraUserControl, ISearchButtons
    {
        private IQueryHostPresenter m_Presenter;
        /// <summary>
        /// Set by RemoveSearchButton and read by OnPresenterSet to skip binding Search.
        /// </summary>
        private bool m_SearchDisabled;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnClearAll;
        private SimpleButton btnSearch;
        private LabelControl label1;
        private SimpleButton btnSave;
        private SimpleButton btnDelete;

        public IQueryHostPresenter Presenter
        {
            get { return m_Presenter; }
            // Every assignment binds the buttons to the new presenter's commands. A null value
            // throws in OnPresenterSet when it reads Presenter.ClearAll.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public SearchButtons()
        {
            InitializeComponent();
        }

        public void RemoveSearchButton()
        {
            btnSearch.Visible = false;
            m_SearchDisabled = true;
            OffsetRemainingButtons();
        }

        /// <summary>
        /// 101 is the gap between Search (x 103) and Clear (x 204). Clear moves 204→103, Save
        /// 305→204 and Delete 404→303. Each call shifts them another 101.
        /// </summary>
        private void OffsetRemainingButtons()
        {
            btnClearAll.Location = new System.Drawing.Point(btnClearAll.Location.X - 101, btnClearAll.Location.Y);
            btnSave.Location = new System.Drawing.Point(btnSave.Location.X - 101, btnSave.Location.Y);
            btnDelete.Location = new System.Drawing.Point(btnDelete.Location.X - 101, btnDelete.Location.Y);
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.ClearAll, btnClearAll);
            SimpleButtonClickCommandBinder.Bind(Presenter.SaveSearchCriteria, btnSave);
            SimpleButtonClickCommandBinder.Bind(Presenter.DeleteSearchCriteria, btnDelete);

            if (!m_SearchDisabled)
            {
                SimpleButtonClickCommandBinder.Bind(Presenter.Search, btnSearch);
            }
        }

        public void ToggleSearchEnabled(bool enabled)
        {
            // Changes only whether Search can be clicked. Its visibility and binding stay as they
            // are.
            btnSearch.Enabled = enabled;
        }

        public void UnbindCommands()
        {
            // Search is unbound here regardless of m_SearchDisabled.
            SimpleButtonClickCommandBinder.Unbind(btnClearAll);
            SimpleButtonClickCommandBinder.Unbind(btnSearch);
            SimpleButtonClickCommandBinder.Unbind(btnSave);
            SimpleButtonClickCommandBinder.Unbind(btnDelete);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClearAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnClearAll
            // 
            this.btnClearAll.Anchor = AnchorStyles.Top;
            this.btnClearAll.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.NewSearch;
            this.btnClearAll.Location = new System.Drawing.Point(204, 7);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(75, 23);
            this.btnClearAll.TabIndex = 2;
            this.btnClearAll.Text = "Clear";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top;
            this.btnSearch.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.search;
            this.btnSearch.Location = new System.Drawing.Point(103, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            // 
            // label1
            // 
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.label1.Location = new System.Drawing.Point(0, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top;
            this.btnSave.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.save;
            this.btnSave.Location = new System.Drawing.Point(305, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top;
            this.btnDelete.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.bullet_cross;
            this.btnDelete.Location = new System.Drawing.Point(404, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Delete";
            // 
            // SearchButtons
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnClearAll);
            this.Name = "SearchButtons";
            this.Size = new System.Drawing.Size(482, 37);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
