/*
 * Hosts a grid of transitional data in a user control that acts both as the dialog view and as the
 * description of its own window. The presenter registers itself through SetPresenter, then sets
 * the header text and hands over its grid control, which is docked into the panel. OK and Cancel
 * get their dialog results from the designer.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Worksheet.Properties;

namespace CYRETIX.Sequoia.Client.Worksheet.ExistingTransitionalData
{
   public partial class TransitionalDataDialog : UserControl, ITransitionalDataDialog, IViewInfoProvider
   {
      #region Properties Bag

      public object BindingSource { get; set; }
      #endregion

      #region Public Variable
      public ITransitionalDataPresenter Presenter { get; set; }

      #endregion

      #region Constructor

      public TransitionalDataDialog()
      {
         this.InitializeComponent();         
      }

      #endregion

      #region Public Methods

     
      public void SetPresenter(ITransitionalDataPresenter transitionalDataPresenter)
      {
         this.Presenter = transitionalDataPresenter;
      }

      /// <summary>
      /// The panel is cleared first, so a second call swaps the grid rather than stacking a new one
      /// on top. Fill docking makes the grid follow the panel as the dialog resizes.
      /// </summary>
      public void SetRowListView(System.Windows.Forms.Control controlToSet)
      {
         //Remove current controls if any.
         if (pnlGrid.Controls.Count > 0)
         {            
            pnlGrid.Controls.Clear();
         }
         //Add New Control.
         controlToSet.Dock = DockStyle.Fill;
         this.pnlGrid.Controls.Add(controlToSet);
      }

      public void SetTitleAndDescription(string title, string description)
      {
         this.dlgTitle.Title = title;
         this.dlgTitle.Description = description;
      }

      #endregion

      #region GetViewInfo
      /// <summary>
      /// Requested and minimum size are both 800 by 600, so the window opens at its smallest
      /// allowed size, with the maximise and minimise boxes hidden.
      /// </summary>
      public IViewInfo GetViewInfo()
      {
         return new ViewInfo
         {
           { "info://viewTypeName","view://createDeclarationFromWorksheetDialog/"},
            {"info://caption",Resources.ViewTransitionalDataCaption},
            {"info://requestedSize",new Size(800, 600)},
            {"info://minimumSize",new Size(800, 600)},
            {"info://showMaximiseBox",false},
            {"info://showMinimiseBox",false}
         };
      } 
	  #endregion GetViewInfo
   }
}
