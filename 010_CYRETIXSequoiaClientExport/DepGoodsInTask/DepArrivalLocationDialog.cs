// Written for the build: the DEP arrival location dialog that ExportModule registers for 188's IDepArrivalLocationDialogPresenter
// and DepManager shows when goods arrive at a DEP with more than one badge: the badges to choose from in a list, OK (only with
// a badge chosen) and Cancel; the dialog's output is the badge chosen.
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DepTask;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Export.DepGoodsInTask
{
    /// <summary>
    /// Contract the presenter drives: it hands itself over for button wiring, fills the list and
    /// reads the selection back.
    /// </summary>
    public interface IDepArrivalLocationDialogView
    {
        Badge SelectedBadge { get; }

        void SetPresenter(IDepArrivalLocationDialogPresenter presenter);
        void SetBadges(IList<Badge> badges);
    }

    /// <summary>
    /// Built around its view, it registers itself at once; the host assigns AcceptCommand and
    /// CancelCommand afterwards, and the view looks them up only when a button is clicked.
    /// </summary>
    public class DepArrivalLocationDialogPresenter : IDepArrivalLocationDialogPresenter
    {
        private readonly IDepArrivalLocationDialogView m_View;

        public DepArrivalLocationDialogPresenter(IDepArrivalLocationDialogView view)
        {
            m_View = view;
            m_View.SetPresenter(this);
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public object View { get { return m_View; } }

        public void SetupPresenter(IList<Badge> badges, IMessageBoxService messageBoxService)
        {
            m_View.SetBadges(badges);
        }

        /// <summary>
        /// Reads the selection at call time; OK is enabled only with a badge selected, but when
        /// nothing is selected this returns null.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_View.SelectedBadge;
        }
    }

    public class DepArrivalLocationDialogView : UserControl, IDepArrivalLocationDialogView
    {
        private readonly ListBox lstBadges = new ListBox();
        private readonly SimpleButton btnOk = new SimpleButton { Text = "OK", Enabled = false };
        private readonly SimpleButton btnCancel = new SimpleButton { Text = "Cancel" };

        public DepArrivalLocationDialogView()
        {
            Text = "Arrival location";
            // Layout: the list spans x 12 to 312; Cancel (237 + 75) ends flush with it at 312, and
            // OK (156 + 75 = 231) leaves a 6-pixel gap before Cancel; the 324 × 214 size adds a
            // 12-pixel right margin.
            lstBadges.SetBounds(12, 12, 300, 160);
            btnOk.SetBounds(156, 180, 75, 23);
            btnCancel.SetBounds(237, 180, 75, 23);
            Controls.AddRange(new Control[] { lstBadges, btnOk, btnCancel });
            Size = new System.Drawing.Size(324, 214);
            // Keeps OK enabled exactly while an item is selected, so the OK button cannot fire
            // without a badge.
            lstBadges.SelectedIndexChanged += (sender, e) => btnOk.Enabled = lstBadges.SelectedItem != null;
        }

        public Badge SelectedBadge
        {
            get { return lstBadges.SelectedItem as Badge; }
        }

        public void SetPresenter(IDepArrivalLocationDialogPresenter presenter)
        {
            // Handlers capture the presenter and read its command on each click, so an unset
            // command makes the click a no-op.
            btnOk.Click += (sender, e) => presenter.AcceptCommand?.Execute(null);
            btnCancel.Click += (sender, e) => presenter.CancelCommand?.Execute(null);
        }

        public void SetBadges(IList<Badge> badges)
        {
            // Clearing first makes repeated calls replace rather than append; an empty list leaves
            // nothing to select, so OK cannot be enabled.
            lstBadges.Items.Clear();
            foreach (var badge in badges)
            {
                // With no DisplayMember set, the ListBox shows each badge by its ToString text.
                lstBadges.Items.Add(badge);
            }
        }
    }
}
