/*
 * Dialog that collects a reason for amendment and accepts it only after the OK handler has
 * validated it.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
  public partial class ReasonForAmendmentForm : Sequoia.Controls.WinForms.BaseForm
  {
    public string Reason
    {
      get
      {
        return edtReasonForAmendment.Text;
      }
      set
      {
        edtReasonForAmendment.Text = value;
      }
    }

    public IMessageBoxService MessageBoxService { get; set; }
    /// <summary>
    /// The parameterless constructor leaves MessageBoxService unset, so it must be assigned before
    /// OK is clicked with invalid input.
    /// </summary>
    public ReasonForAmendmentForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// MessageBoxService is assigned before the controls are built, and the caption is applied
    /// afterwards because UpdateCaption writes to controls that InitializeComponent creates.
    /// </summary>
    public ReasonForAmendmentForm(string caption, string description, IMessageBoxService messageBoxService)
    {
      MessageBoxService = messageBoxService;
      InitializeComponent();
      UpdateCaption(caption, description);
    }

    private void UpdateCaption(string caption, string description)
    {
      Text = caption;
      dtbReasonForAmendment.Title = caption;
      dtbReasonForAmendment.Description = description;
    }

    private void OnBtnOkClick(object sender, EventArgs e)
    {
      // The trimmed text is written back into the editor, so Reason later returns it without
      // surrounding whitespace.
      edtReasonForAmendment.Text = edtReasonForAmendment.Text.Trim();
      if (String.IsNullOrEmpty(edtReasonForAmendment.Text))
      {
        MessageBoxService.Alert(Resources.ReasonForAmendmentCaption, Resources.MissingReasonForAmendmentMessage, Resources.ReasonForAmendmentMissingDescription);
        return;
      }
      // The pattern accepts 1 to 512 characters from letters, digits, space and the listed
      // punctuation; it has no newline in its class, so a reason broken over several lines is
      // rejected.
      if (!RegexLibrary.TestValid("^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,512}$", edtReasonForAmendment.Text))
      {
        MessageBoxService.Alert(Resources.ReasonForAmendmentCaption, Resources.ReasonForAmendmentInvalidMessage,
                                Resources.ReasonForAmendmentInvalidDesciption);
        return;
      }
      // The dialog is hidden, not disposed, so a caller can still read Reason after it returns OK.
      DialogResult = DialogResult.OK;
      Hide();
    }
  }
}
