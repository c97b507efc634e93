/*
 * A user control that stores its presenter and its bound list, and runs a hook after each
 * assignment. It also draws a one-pixel blue line across itself, 37 pixels from the top.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList {
   public partial class SalesInvoiceListSummaryView : UserControl, ISalesInvoiceListSummaryView {
      private ISalesInvoiceListSummaryPresenter m_Presenter;
      private IBindingList m_DataSource;

      public ISalesInvoiceListSummaryPresenter Presenter {
         get { return m_Presenter; }
         set {
            m_Presenter = value;
            OnPresenterSet();
         }
      }

      public IBindingList DataSource {
         get { return m_DataSource; }
         set {
            m_DataSource = value;
            BindControls();
         }
      }

      private void OnPresenterSet() {
         
      }

      private void BindControls() {
         
      }

      public SalesInvoiceListSummaryView() {
         InitializeComponent();

         // Turning TabStop off keeps the control out of keyboard tab navigation.
         TabStop = false;

         Paint += OnPaint;
      }

      private void OnPaint(object sender, PaintEventArgs e) {
         using (Pen myPen = new Pen(Color.CornflowerBlue, 1)) {
            Point p1 = new Point(8, 37);
            // The end point uses the current Width on every paint, which leaves an 8-pixel margin
            // on each side. At width 300 the line runs from x 8 to x 292.
            Point p2 = new Point(Width - 8, 37);
            e.Graphics.DrawLine(myPen, p1, p2);
         }
      }
   }
}
