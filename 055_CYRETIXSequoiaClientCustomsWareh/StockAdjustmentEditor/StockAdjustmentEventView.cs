/*
 * Shows one stock record event in a form and hands saving and window closing to a presenter. The
 * event is wrapped in a view object, which the binding manager ties to the designer's editors.
 * Setting Presenter wires the Save button to the presenter's SaveCommand. SetBinding attaches the
 * data, and SetEditMode may reduce the form to a read-only notes box. HostClosed releases the
 * bindings and then notifies the presenter.
 */
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockAdjustmentEditor
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    public partial class StockAdjustmentEventView : UserControl, IStockAdjustmentEventView, INotifyWindowClosing, INotifyWindowClosed
    {
        private IStockAdjustmentEventPresenter m_Presenter;
        private BindingSource m_BindingSource;

        public IStockAdjustmentEventPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                // The value must not be null, because SetPresenter reads its SaveCommand straight
                // away.
                m_Presenter = value;
                SetPresenter();
            }
        }

        public StockAdjustmentEventView()
        {
            InitializeComponent();          
        }

        private void SetPresenter()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
        }

        public void HostClosing(ref bool cancel)
        {
            // With no presenter, cancel stays as the host passed it, so closing goes ahead.
            if (m_Presenter != null)
            {
                m_Presenter.HostClosing(ref cancel);
            }
        }

        public void HostClosed()
        {
            if (cbmStockAdjustment != null)
            {
                // The manager is detached from the binding source before both are disposed, so it
                // no longer reads the view object.
                cbmStockAdjustment.BindingSource = null;
                cbmStockAdjustment.Dispose();
            }
            if (m_BindingSource != null)
            {
                m_BindingSource.Dispose();
            }

            BarItemClickedCommandBinder.Unbind(btnSave);

            if (m_Presenter != null)
            {
                Presenter.HostClosed();
            }
        }

        public IViewInfo GetViewInfo()
        {
            // Describes the hosting window; the requested size and the minimum size are both
            // 620×445.
            ViewInfo info = new ViewInfo();
            info.Add("info://caption", "Customs Warehouse Stock Item Event");
            info.Add("info://requestedSize", new Size(620, 445));
            info.Add("info://showMaximiseBox", true);
            info.Add("info://showMinimiseBox", true);
            info.Add("info://showInTaskBar", true);
            info.Add("info://viewTypeName", "view://stockAdjustmentEventRecordEditor/");
            info.Add("info://minimumSize", new Size(620, 445));
            return info;
        }

        public void SetBinding(IStockRecordEvent stockEventToShow)
        {
            StockAdjustmentEventViewObject adjustmentEventViewObject = new StockAdjustmentEventViewObject(stockEventToShow);
            // A binding source over one object with an empty data member; ResetBindings(false)
            // pushes the current values into every bound control.
            m_BindingSource = new BindingSource(adjustmentEventViewObject, string.Empty);
            cbmStockAdjustment.BindingSource = m_BindingSource;
            m_BindingSource.ResetBindings(false);            
        }

        public void SetEditMode(EditMode editMode)
        {
            // Only Created mode keeps the full editable grid; any other mode shows just the notes.
            if (editMode == EditMode.Created)
                return;
            
            // Keeps references to the notes label and memo, since Clear empties the table; only
            // these two are added back, at row 0, with the memo spanning 3 columns and 8 rows.
            LabelControl notesLabel = lblNotes;
            MemoEdit notesMem = memNotes;
            tlpDetails.Controls.Clear();
            tlpDetails.Controls.Add(notesLabel, 0, 0);
            tlpDetails.Controls.Add(notesMem, 1, 0);
            tlpDetails.SetColumnSpan(notesMem, 3);
            tlpDetails.SetRowSpan(notesMem, 8);
            notesMem.Dock = DockStyle.Fill;
            notesMem.TabStop = false;
            // Making the memo's converter read-only stops edits to Notes through the binding.
            cbmStockAdjustment.Descriptors.Get(memNotes).DataConverter.Editability = Editability.ReadOnly;
        }

        bool IStockAdjustmentEventView.Validate()
        {
            return Validate();
        }
    }
}
