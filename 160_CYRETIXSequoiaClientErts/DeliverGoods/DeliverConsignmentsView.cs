/*
 * Hosts the goods-out delivery form and defers its behaviour to a presenter, which supplies
 * commands, binding sources, the shed list and a list view. Assigning Presenter wires the Deliver,
 * Cancel and Add buttons to its commands. Delivery and proof-of-delivery fields bind through one
 * binding manager, release note search fields through another. Window closing notices go to the
 * presenter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Erts.DeliverGoods
{
  public partial class DeliverConsignmentsView : UserControl, IDeliverConsignmentsView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
  {
    private IDeliverConsignmentsPresenter m_Presenter;

    public IDeliverConsignmentsPresenter Presenter
    {
      get { return m_Presenter; }
      set
      {
        m_Presenter = value;
        // Binding runs on every assignment and reads three commands from the value, so it must not
        // be null.
        OnPresenterSet();
      }
    }

    public DeliverConsignmentsView()
    {
      InitializeComponent();
    }

    private void OnPresenterSet()
    {
      SimpleButtonClickCommandBinder.Bind( Presenter.DeliverCommand, btnDeliver );
      SimpleButtonClickCommandBinder.Bind( Presenter.CancelDeliverCommand, btnCancel );
      SimpleButtonClickCommandBinder.Bind( Presenter.AddReleaseNoteCommand, btnAdd );
    }

    public void SetReleaseNoteSearchBindingSource( BindingSource bindingSource )
    {
      cbmReleaseNoteDetail.BindingSource = bindingSource;
    }

    public void SetDeliveryBindingSource( BindingSource bindingSource )
    {
      cbmDelivery.BindingSource = bindingSource;
    }

    public void SetListView( Control control )
    {
      this.SuspendLayout();
      // Clearing first keeps a single list view in the panel, and Fill makes it take the panel's
      // whole area.
      pnlReleaseInformation.Controls.Clear();
      pnlReleaseInformation.Controls.Add( control );
      control.Dock = DockStyle.Fill;
      this.ResumeLayout( false );
    }

    public void SetupShedList( IList<Badge> badgeList )
    {
      Badge currentShed;
      foreach( Badge badge in badgeList )
      {
        lueShed.Properties.Items.Add( badge );
      }
      // The cast needs SetReleaseNoteSearchBindingSource to have run with a ReleaseNoteSearchData
      // current item. Badges above are appended to any items already present.
      currentShed = ((ReleaseNoteSearchData)cbmReleaseNoteDetail.BindingSource.Current).Shed;
      // An empty list leaves the combo without a selection.
      if( badgeList.Count > 0 )
      {
        lueShed.SelectedItem = currentShed;
      }
    }

    public void HostClosing( ref bool cancel )
    {
      // Cancel is passed by reference, so the presenter decides whether closing goes ahead.
      Presenter.HostClosing( ref cancel );
    }

    public void HostClosed()
    {
      Presenter.HostClosed();
    }

    public IViewInfo GetViewInfo()
    {
      IViewInfo viewInfo = new ViewInfo();
      viewInfo.Add( "info://viewTypeName", "view://deliverGoodsView/" );
      viewInfo.Add( "info://caption", Resources.GoodsOutCaption );
      viewInfo.Add( "info://requestedSize", new Size( 820, 461 ) );
      viewInfo.Add( "info://showMinimiseBox", false );
      viewInfo.Add( "info://showMaximiseBox", false );
      return viewInfo;
    }

    public void ApplyProofOfDeliveryIdentityListBuilder( IListBuilder listBuilder )
    {
      // This manager holds the identification type lookup, while the shed builder below targets
      // the manager holding the shed combo.
      listBuilder.BuildList( cbmDelivery );
    }

    public void ApplyShedListBuilder( IListBuilder listBuilder )
    {
      listBuilder.BuildList( cbmReleaseNoteDetail );
    }
  }
}
