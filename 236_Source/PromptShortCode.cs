// Written for the build: the short-code prompt that CrmModule registers for 188's IPromptShortCodePresenter/IPromptShortCodeView
// (the account edit control and 046's static-data toolbars resolve it when an account has no short code). The presenter shows the
// view through the modal dialog service and asks again until the code entered passes the caller's check, or the user cancels.
namespace CYRETIX.Sequoia.Client.Crm
{
    using System;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// This lets the presenter read the entered code without depending on the concrete view type.
    /// </summary>
    public interface IPromptShortCodeInput
    {
        string ShortCode { get; }
    }

    /// <summary>
    /// This asks for an account short code in a modal dialog. It keeps asking until a non-blank
    /// code passes the caller's uniqueness check, and returns null if the user leaves without
    /// confirming.
    /// </summary>
    public class PromptShortCodePresenter : IPromptShortCodePresenter, IModalDialogPresenter
    {
        public PromptShortCodePresenter(IPromptShortCodeView view)
        {
            AccountAddToCrmView = view;
        }

        public IPromptShortCodeView AccountAddToCrmView { get; private set; }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public object View
        {
            get { return AccountAddToCrmView; }
        }

        public object GetDialogOutput()
        {
            // A view that does not implement IPromptShortCodeInput yields null, and the prompt
            // loop treats null as an empty entry.
            var input = AccountAddToCrmView as IPromptShortCodeInput;
            return input == null ? null : input.ShortCode;
        }

        public string PromptForShortCode(IModalDialogService modalDialogService, Func<string, bool> isUniqueShortCode, IValidationDialogService validationDialogService)
        {
            // The loop ends only on a result other than Ok, which returns null, or on a valid
            // code.
            while (true)
            {
                object output;
                if (modalDialogService.ShowDialog(this, out output) != MessageDialogResult.Ok)
                    return null;

                // The entry is trimmed before it is checked. For example, " AB1 " becomes "AB1",
                // is passed to isUniqueShortCode, and is returned if that check is true. An entry
                // of only spaces becomes empty.
                var shortCode = ((string)output ?? string.Empty).Trim();
                string error = null;
                if (shortCode.Length == 0)
                    error = "Please enter a short code.";
                else if (!isUniqueShortCode(shortCode))
                    error = string.Format("The short code '{0}' is already used by another account.", shortCode);

                if (error == null)
                    return shortCode;

                // The error is reported through the validation dialog service, and then the loop
                // shows the prompt again.
                validationDialogService.CheckAndNotify(new IFailedValidationResult[]
                    {
                        new FailedValidationResult { ErrorMessage = error, ErrorType = FailedValidationType.Error, RuleName = "ShortCode" }
                    });
            }
        }
    }

    /// <summary>
    /// This is the short code prompt view. OK and Cancel close the dialog through their
    /// DialogResult values.
    /// </summary>
    public class PromptShortCodeView : UserControl, IPromptShortCodeView, IPromptShortCodeInput
    {
        private readonly TextEdit txtShortCode;

        public PromptShortCodeView()
        {
            var lblShortCode = new LabelControl { Text = "Short code:", Location = new System.Drawing.Point(8, 11), AutoSize = true };
            txtShortCode = new TextEdit { Location = new System.Drawing.Point(80, 8), Width = 160, Name = "txtShortCode" };
            var btnOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(84, 40), Width = 75 };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(165, 40), Width = 75 };
            Controls.AddRange(new Control[] { lblShortCode, txtShortCode, btnOk, btnCancel });
            Size = new System.Drawing.Size(250, 72);
            Text = "Short Code";
        }

        public IPromptShortCodePresenter Presenter { get; set; }

        public string ShortCode
        {
            // This returns the raw text. Trimming and checking happen in PromptForShortCode.
            get { return txtShortCode.Text; }
        }
    }
}
