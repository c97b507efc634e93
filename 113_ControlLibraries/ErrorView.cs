/*
 * Shows an error panel for a failed activity. Setting ActivityName or ErrorCode stores the value
 * and formats it into a resource string on one of two labels, while ErrorMessage reads and writes
 * the grey footer label directly. Assigning RetryCommand shows or hides the retry button, and a
 * click runs that command with a null parameter.
 */
using System;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace CYRETIX.Sequoia.Controls.WinForms
{
  public partial class ErrorView : UserControl, IErrorView
  {
    private ICommand m_RetryCommand;
    private string m_ErrorCode;
    private string m_ActivityName;

    public ErrorView()
    {
      InitializeComponent();
      // The button text comes from resources at construction and can be replaced later through
      // ButtonText.
      btnQuery.Text = Resources.DefaultRetryButtonText;
    }

    #region IErrorView Members

    public string ActivityName
    {
      get { return m_ActivityName; }
      set
      {
        m_ActivityName = value;
        // The label text is rebuilt only in this setter, so the label changes only when
        // ActivityName is assigned again.
        labelErrorMessage.Text = string.Format(Resources.ErrorEncounteredText, value);
      }
    }

    public string ButtonText
    {
      get { return btnQuery.Text; }
      set { btnQuery.Text = value; }
    }

    public string ErrorCode
    {
      get
      {
        return m_ErrorCode;
      }
      set
      {
        m_ErrorCode = value;
        lblRetry.Text = string.Format(Resources.ErrorRetryText, value);
      }
    }

    public string ErrorMessage
    {
      get { return lblErrorMessage.Text; }
      set { lblErrorMessage.Text = value; }
    }

    public ICommand RetryCommand
    {
      get { return m_RetryCommand; }
      set
      {
        m_RetryCommand = value;
        // Assigning null hides the button, so the retry option is offered only while a command is
        // attached.
        btnQuery.Visible = m_RetryCommand != null;
      }
    }

    #endregion IErrorView Members

    private void btnQuery_Click(object sender, EventArgs e)
    {
      if (m_RetryCommand != null)
      {
      	m_RetryCommand.Execute(null);
      }
    }
    
  }
}
