/*
 * Shows a drop-down list of RegexLibrary field names in the property grid and returns the one the
 * user clicks. EditValue opens the list through the editor service and blocks until the click
 * handler closes it; the service is held in a field only for that span.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders
{
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public class RegExMaskUiTypeEditor : UITypeEditor
    {

        #region Public Methods

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, instance or provider, the value is returned unchanged.
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
                try
                {
                    m_WindowsFormsEditorService = (IWindowsFormsEditorService) provider.GetService(typeof (IWindowsFormsEditorService));

                    var listBox = new System.Windows.Forms.ListBox();
                    listBox.Click += new EventHandler(ListBox_ClickHandler);
                    PopulateList(listBox);

                    // Preselects the current value when it matches a name; the result is whatever
                    // item is selected when the drop-down closes, which may be null if nothing was
                    // picked.
                    listBox.SelectedItem = value;
                    m_WindowsFormsEditorService.DropDownControl(listBox);
                    return listBox.SelectedItem;
                }
                finally
                {
                    // Cleared so the handler cannot reach a stale service after the drop-down
                    // returns.
                    m_WindowsFormsEditorService = null;
                }
            }
            return value;
        }

        #endregion

        #region Private Methods


        private void ListBox_ClickHandler(object sender, EventArgs e)
        {
            m_WindowsFormsEditorService.CloseDropDown();
        }

        #endregion

        #region private static methods

        private static void PopulateList(System.Windows.Forms.ListBox listBox)
        {
            listBox.Items.AddRange(RegExMaskHelperFunctions.GetAllRegularExpressionNames());
        }

        #endregion

        #region Private Members

        private IWindowsFormsEditorService m_WindowsFormsEditorService;

        #endregion
    }
}
