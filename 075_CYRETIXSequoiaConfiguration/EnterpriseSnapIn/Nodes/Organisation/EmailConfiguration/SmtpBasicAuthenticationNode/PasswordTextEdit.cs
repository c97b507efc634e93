using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode
{
    using System.ComponentModel;

    /// <summary>
    /// Overrides custom accessibility
    /// </summary>
    /// 
    /// <remarks>
    /// http://onlinehelp.devexpress.com/Xtrareports/DevExpress_AccessibilityTips/Documents/Security_Tips/Security_-_Report_Viewer.htm
    /// </remarks>
    public class PasswordTextEdit : DevExpress.XtraEditors.TextEdit
    {
        private IContainer components;

        public PasswordTextEdit()
        {
            InitializeComponent();
        }

        protected override BaseAccessible CreateAccessibleInstance()
        {
            //  Use modified version of text accessible
           return new CustomTextAccessible(Properties);
        }

        //  Replace default accessibility code
        public class CustomTextAccessible : TextAccessible
        {
            public CustomTextAccessible(RepositoryItemTextEdit item) : base(item)
            {

            }

            //  Do not use default code so as not to display password
            protected override AccessibleStates GetState()
            {
                var state = base.GetState();

                state = UpdateReadonlyState(state);
                if (Edit.ContainsFocus) state |= AccessibleStates.Focused;
                return state;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
