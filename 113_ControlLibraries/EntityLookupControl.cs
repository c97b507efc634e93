/*
 * A Windows Forms user control that pairs a code text box with a read-only description box. The
 * description box's button, or typing '?', raises ShowLookupClicked. All lookup logic lives in
 * EntityLookupBehaviour, which is created with this control as its IEntityLookupControl.
 * LookupDescriptor and DataSource pass straight through to it, and it calls back through the
 * interface methods. Validation runs when the code box raises Validating, and a failed lookup
 * cancels that event.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public partial class EntityLookupControl : UserControl, IEntityLookupControl
    {
        #region Class Constructors and Fields

        private readonly EntityLookupBehaviour m_LookupBehaviour;
        
        public EntityLookupControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the behaviour writes to txtCode and
            // txtDescription through this control.
            m_LookupBehaviour = new EntityLookupBehaviour(this);
        }

        public void SetCustomActionForMultipleResults(IEntityLookupDelegate lookupDelegate)
        {
            m_LookupBehaviour.LookupDelegate = lookupDelegate;
        }
        #endregion

        #region Public Properties

        public bool ReadOnly
        {
            get
            {
                // Reports only the code box's state, although the setter also toggles the
                // description buttons.
                return txtCode.Properties.ReadOnly;
            }
            set
            {
                txtCode.Properties.ReadOnly = value;
                // Disabling every description button also blocks the lookup button while the
                // control is read-only.
                foreach (EditorButton editorButton in txtDescription.Properties.Buttons)
                {
                    editorButton.Enabled = !value;
                }
            }
        }


        [Browsable(false)]
        public RdbQuery LookupQuery { get; set; }

        [Editor(typeof(LookupDescriptorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string LookupDescriptor
        {
            get { return m_LookupBehaviour.LookupDescriptor; }
            set { m_LookupBehaviour.LookupDescriptor = value; }
        }

        public FensaFen.Persistence.Entity DataSource
        {
            get { return m_LookupBehaviour.DataSource; }
            set { m_LookupBehaviour.DataSource = value; }
        }

        public int MaxLength
        {
            get { return txtCode.Properties.MaxLength; }
            set { txtCode.Properties.MaxLength = value; }
        }

        public string CustomErrorText { get; set; }
        #endregion

        #region Public Methods
        public void SetCodeBoxWidth(int width)
        {
            // Places the description box 5 pixels right of the code box and fills the remaining
            // width; at a control width of 275, a code width of 45 gives Left 50 and width 225,
            // the designer layout.
            txtCode.Width = width;
            txtDescription.Left = txtCode.Width + 5;
            txtDescription.Width = Width - txtDescription.Left;
        }
        #endregion

        #region Implementation of IEntityLookupControl

        public void ClearErrors()
        {
            txtCode.ErrorText = string.Empty;
            txtCode.ErrorIcon = null;
        }

        public void SetMask(string expression)
        {
            RegExMaskExtenderProvider.ApplyMaskToControl(txtCode, expression);
        }

        public void DisplayResults(string entityCode, string entityDescription)
        {
            txtCode.Text = entityCode;
            txtDescription.Text = entityDescription;
        }

        public void DisplayNullDataSource()
        {
            txtCode.Text = string.Empty;
            txtDescription.Text = string.Empty;
        }

        public void RefreshSameDataSource()
        {
            // Validation lookup is detached while UpdateDisplayedData rewrites the text and is
            // reattached afterwards.
            txtCode.Validating -= OnCodeTextboxValidating;
            m_LookupBehaviour.UpdateDisplayedData();
            txtCode.Validating += OnCodeTextboxValidating;
        }

        #endregion

        #region Events

        public event EventHandler<EventArgs<string>> ShowLookupClicked;

        protected virtual void OnShowLookupClicked(string currentText)
        {
            if (ShowLookupClicked != null)
            {
                ShowLookupClicked(this, new EventArgs<string>(currentText));
            }
        }

        private void OnCodeTextboxValidating(object sender, CancelEventArgs e)
        {
            // Input is trimmed first, so entries made only of spaces count as blank and are
            // accepted.
            bool validateInput = m_LookupBehaviour.ValidateInput(txtCode.Text.Trim());
            if (!validateInput && !string.IsNullOrEmpty(CustomErrorText))
            {
                // A failed lookup shows CustomErrorText only if it is set; ClearErrors inside
                // ValidateInput has already removed earlier errors.
                txtCode.ErrorText = CustomErrorText;
            }
            // Setting Cancel on failure keeps focus in the code box until the entry validates.
            e.Cancel = !validateInput;
        }

        private void OnCodeTextboxKeyPress(object sender, KeyPressEventArgs e)
        {
            // '?' is typed as a normal character when nobody listens to ShowLookupClicked.
            if (e.KeyChar != '?' || ShowLookupClicked == null)
            {
                return;
            }

            // Marking the key handled keeps the '?' out of the text before the event is raised.
            e.Handled = true;
            OnShowLookupClicked(txtCode.Text.Trim());
        }

        private void OnDescriptionButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            txtCode.Select();
            OnShowLookupClicked(txtCode.Text.Trim());
        }

        public void UnbindEvents()
        {
            try
            {
                if (ShowLookupClicked == null)
                {
                    return;
                }
                Delegate[] invocationList = ShowLookupClicked.GetInvocationList();
                foreach (Delegate showLookupClick in invocationList)
                {
                    // Each handler is removed through the component's event descriptor; any
                    // exception is only written to the console.
                    TypeDescriptor.GetEvents(this).Find("ShowLookupClicked", true).RemoveEventHandler(this,
                                                                                                      showLookupClick);
                }
            }
            catch (Exception)
            {
                Console.WriteLine(@"Unable to unbind entity lookup control");
            }
        }
        #endregion
    }
}
