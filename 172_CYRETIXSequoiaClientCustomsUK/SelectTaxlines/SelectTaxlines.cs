// Written for the build: the "select taxlines" dialog the module registers (ITaxlinesSelectorView/Presenter) and its grid row
// (SelectTaxlinesViewObject, the columns SelectTaxlinesGridBuilder shows); no file of the first commit holds them. When tariff
// gives several taxlines of one tax type, DeclarationItemPresenter shows them here; the user ticks the ones to keep and the
// dialog output is the ticked taxlines.
namespace CYRETIX.Sequoia.Client.Customs.UK.SelectTaxlines
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Wraps one taxline as one grid row. IsSelected is the row's tick state, false until the user
    /// ticks it, and GetDialogOutput filters on it.
    /// </summary>
    public class SelectTaxlinesViewObject
    {
        public SelectTaxlinesViewObject(IGbDeclarationTaxline taxline)
        {
            Taxline = taxline;
        }

        public IGbDeclarationTaxline Taxline { get; private set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// TaxType and TaxRate return null when the taxline has no such reference, so a row without
        /// a tax type gives a null cell value instead of throwing.
        /// </summary>
        public string TaxType { get { return Taxline.TaxType == null ? null : Taxline.TaxType.Code; } }

        public string TaxRate { get { return Taxline.TaxRate == null ? null : Taxline.TaxRate.Code; } }
    }

    public class TaxlinesSelectorView : UserControl, ITaxlinesSelectorView, IViewInfoProvider
    {
        private readonly Panel m_GridPanel = new Panel { Dock = DockStyle.Fill };
        private readonly Button m_OkButton = new Button { Text = "OK", Dock = DockStyle.Right };
        private readonly Button m_CancelButton = new Button { Text = "Cancel", Dock = DockStyle.Right };
        private ITaxlinesSelectorPresenter m_Presenter;

        /// <summary>
        /// The grid panel is added before the button bar, so the bar, later in the collection, is
        /// docked first and the Fill panel takes only the space above it. For the same reason
        /// Cancel ends up rightmost, with OK to its left.
        /// </summary>
        public TaxlinesSelectorView()
        {
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(m_OkButton);
            buttons.Controls.Add(m_CancelButton);
            Controls.Add(m_GridPanel);
            Controls.Add(buttons);
            // These handlers dereference m_Presenter, so SetPresenter must run before any click;
            // the presenter's constructor calls it.
            m_OkButton.Click += (s, e) => m_Presenter.AcceptChangesCommand.Execute(null);
            m_CancelButton.Click += (s, e) => m_Presenter.CancelChangesCommand.Execute(null);
        }

        public void SetPresenter(ITaxlinesSelectorPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Throws InvalidCastException for anything that is not a Control. Clearing first means
        /// that a repeated Setup replaces the grid rather than stacking a second one.
        /// </summary>
        public void HostControl(object controlToHost)
        {
            var control = (Control)controlToHost;
            m_GridPanel.Controls.Clear();
            control.Dock = DockStyle.Fill;
            m_GridPanel.Controls.Add(control);
        }

        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();
            info["info://viewTypeName"] = "view://selectTaxlines";
            info["info://caption"] = "Select taxlines";
            info["info://requestedSize"] = new Size(320, 260);
            info["info://showMaximiseBox"] = false;
            info["info://showMinimiseBox"] = false;
            return info;
        }
    }

    public class TaxlinesSelectorPresenter : ITaxlinesSelectorPresenter
    {
        private readonly ISequoiaEntityGridPresenter<SelectTaxlinesViewObject> m_GridPresenter;
        private readonly BindingList<SelectTaxlinesViewObject> m_Rows = new BindingList<SelectTaxlinesViewObject>();

        public TaxlinesSelectorPresenter(ITaxlinesSelectorView view, ISequoiaEntityGridPresenter<SelectTaxlinesViewObject> gridPresenter, IDelegateCommandFactory commandFactory)
        {
            SelectorView = view;
            m_GridPresenter = gridPresenter;
            // OK goes through the validating handler, while Cancel forwards straight to
            // CancelCommand. AcceptCommand and CancelCommand are not set here, so they must be
            // assigned before either button is pressed.
            AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = commandFactory.CreateDelegateCommand<object>(o => CancelCommand.Execute(null));
            SelectorView.SetPresenter(this);
        }

        protected ITaxlinesSelectorView SelectorView { get; private set; }

        public ICommand AcceptChangesCommand { get; private set; }
        public ICommand CancelChangesCommand { get; private set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public IRegionManager RegionManager { get; set; }
        public object View { get { return SelectorView; } }

        /// <summary>
        /// Rows are rebuilt from scratch on each call, all unticked; an empty input list gives an
        /// empty grid and an empty output.
        /// </summary>
        public void Setup(IList<IGbDeclarationTaxline> declarationTaxlines)
        {
            m_Rows.Clear();
            foreach (var taxline in declarationTaxlines)
                m_Rows.Add(new SelectTaxlinesViewObject(taxline));

            m_GridPresenter.BuildGrid("grid://selectTaxlinesGrid");
            m_GridPresenter.DataSource = m_Rows;
            SelectorView.HostControl(m_GridPresenter.View);
        }

        public object GetDialogOutput()
        {
            // Builds a new List of the ticked taxlines in row order, typed as object. For example,
            // with three rows and the first and third ticked, the output holds those two taxlines
            // in that order.
            return m_Rows.Where(row => row.IsSelected).Select(row => row.Taxline).ToList();
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // ContainerControl.Validate returns false when a Validating handler cancels, and then
            // AcceptCommand is not run.
            if (SelectorView.Validate())
                AcceptCommand.Execute(null);
        }
    }
}
