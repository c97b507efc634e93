/*
 * Provides the search page's WinForms control: a search box and a panel that holds whatever list
 * control the presenter supplies. Pressing Enter or the find button sends the box's text to the
 * presenter's SearchCommand. The input handlers are attached only when Presenter is assigned, so
 * the presenter must be set before any search can run.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
  #region Dependencies

  using System;
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
  using CYRETIX.Sequoia.Client.Interface.Declaration;
  using DevExpress.XtraEditors.Controls;

  #endregion

  public partial class DeclarationCreationFromCdsTemplateView : UserControl, IDeclarationCreationFromCdsTemplateView
	{
    #region IDeclarationCreationFromCdsTemplateView

    private IDeclarationCreationFromCdsTemplatePresenter m_Presenter;

    public IDeclarationCreationFromCdsTemplatePresenter Presenter
    {
      get
      {
        return m_Presenter;
      }

      set
      {
        m_Presenter = value;
        // The handlers are attached on every assignment, so assigning Presenter a second time
        // attaches them again.
        OnPresenterSet();
      }
    }

    public override string Text
    {
      get { return Resources.DeclarationCreationFromTemplateViewTabName; }
    }

    public DeclarationCreationFromCdsTemplateView()
		{
			InitializeComponent();
		}

    /// <summary>
    /// Any control placed earlier is removed, and the new one is docked to fill the panel.
    /// </summary>
    public void SetListControl(Control control)
    {
      SuspendLayout();
      pnlTemplateList.Controls.Clear();
      pnlTemplateList.Controls.Add(control);
      control.Dock = DockStyle.Fill;
      ResumeLayout();
    }

    #endregion

    #region Methods

    private void OnPresenterSet()
    {
      beSearch.ButtonClick += OnBeSearchButtonClick;
      beSearch.KeyPress += OnBeSearchKeyPress;
    }


    private void OnBeSearchKeyPress(object sender, KeyPressEventArgs e)
    {
      // '\r' is the character produced by the Enter key.
      if (e.KeyChar == '\r')
      {
        Presenter.SearchCommand.Execute(beSearch.Text);
      }
    }

    private void OnBeSearchButtonClick(object sender, ButtonPressedEventArgs e)
    {
      if (e.Button.Index == 0) //search button
      {
        Presenter.SearchCommand.Execute(beSearch.Text);
      }
      else
      {
        // Any other button, here the Delete button, only clears the text and does not start a
        // search.
        beSearch.Text = String.Empty;
      }
    }
    #endregion

    #region Fields
    #endregion
  }
}
