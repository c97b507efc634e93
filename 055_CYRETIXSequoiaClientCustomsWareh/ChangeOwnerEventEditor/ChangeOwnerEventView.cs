// Written for the build: the change-owner stock event view that CustomsWarehousingModule registers for IChangeOwnerEventView and
// no file holds (after its sibling StockAdjustmentEventView): the stock item's number, warehouse and current owner, the new
// owner (typed or looked up) and notes, bound to the ChangeOwnerEventViewObject the presenter hands in, and a Save button.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor
{
    /// <summary>
    /// Form for a change-owner stock event: read-only stock number, warehouse and current owner, an
    /// editable new owner with a lookup button, notes, and a Save button driven by the presenter's
    /// commands.
    /// </summary>
    public class ChangeOwnerEventView : UserControl, IChangeOwnerEventView
    {
        private readonly TableLayoutPanel m_Fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
        private readonly TextBox m_StockNumber = new TextBox { ReadOnly = true };
        private readonly TextBox m_Warehouse = new TextBox { ReadOnly = true };
        private readonly TextBox m_CurrentOwner = new TextBox { ReadOnly = true };
        private readonly TextBox m_NewOwner = new TextBox();
        private readonly TextBox m_Notes = new TextBox { Multiline = true, Height = 80 };
        private readonly SimpleButton m_LookupOwner = new SimpleButton { Text = "...", Width = 24 };
        private readonly SimpleButton m_Save = new SimpleButton { Text = "Save", Dock = DockStyle.Bottom };
        private IChangeOwnerEventPresenter m_Presenter;
        private BindingSource m_BindingSource;

        public ChangeOwnerEventView()
        {
            AddField("Stock Number:", m_StockNumber, "StockNumber");
            AddField("Warehouse:", m_Warehouse, "Warehouse");
            AddField("Current Owner:", m_CurrentOwner, "CurrentOwner");
            AddField("New Owner:", m_NewOwner, "OwnerAccountDisplay");
            m_Fields.Controls.Add(m_LookupOwner);
            AddField("Notes:", m_Notes, "Notes");
            Controls.Add(m_Fields);
            Controls.Add(m_Save);
        }

        public IChangeOwnerEventPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // The buttons are bound as soon as the presenter is assigned, so the value must be
                // non-null and its commands must already exist when the setter runs.
                SimpleButtonClickCommandBinder.Bind(m_Presenter.SaveCommand, m_Save);
                SimpleButtonClickCommandBinder.Bind(m_Presenter.LookupOwnerCommand, m_LookupOwner);
            }
        }

        private void AddField(string caption, TextBox box, string propertyName)
        {
            // Tag carries the view object property name that SetBinding later binds Text to.
            box.Tag = propertyName;
            box.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_Fields.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Right }, 0, m_Fields.RowCount);
            // RowCount++ puts label and box in the same row and then advances: the first call
            // places them in row 0 and leaves RowCount at 1, the next uses row 1, and so on.
            m_Fields.Controls.Add(box, 1, m_Fields.RowCount++);
        }

        public void SetBinding(ChangeOwnerEventViewObject viewObject)
        {
            m_BindingSource = new BindingSource(viewObject, string.Empty);
            foreach (var box in new[] { m_StockNumber, m_Warehouse, m_CurrentOwner, m_NewOwner, m_Notes })
            {
                // Clearing first lets SetBinding be called again with a new view object without
                // stacking a second Text binding on a box.
                box.DataBindings.Clear();
                // OnPropertyChanged writes each edit to the view object as it is typed, not only
                // when the box loses focus.
                box.DataBindings.Add("Text", m_BindingSource, (string)box.Tag, true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        public void SetEditMode(EditMode editMode)
        {
            // Only Add makes the new owner, notes and lookup editable; any other mode leaves every
            // box read-only and the lookup disabled, and the first three boxes are read-only in
            // every mode.
            bool adding = editMode == EditMode.Add;
            m_NewOwner.ReadOnly = !adding;
            m_Notes.ReadOnly = !adding;
            m_LookupOwner.Enabled = adding;
        }

        bool IChangeOwnerEventView.Validate()
        {
            // Runs the WinForms Validate of this control, which returns false when validation of
            // the control losing focus fails.
            return Validate();
        }

        public IViewInfo GetViewInfo()
        {
            ViewInfo info = new ViewInfo();
            info.Add("info://caption", "Customs Warehouse Change Owner Event");
            // The host reads these keys for the caption, the size the view opens at and the view
            // type name.
            info.Add("info://requestedSize", new Size(620, 445));
            info.Add("info://viewTypeName", "view://stockItemOwnerChangeEventRecordEditor/");
            return info;
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter?.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // The null checks cover a host closing the view before a presenter or binding source
            // was set; the binding source is disposed before the presenter is told the view has
            // closed.
            m_BindingSource?.Dispose();
            m_Presenter?.HostClosed();
        }
    }
}
