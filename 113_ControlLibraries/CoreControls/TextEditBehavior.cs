using DevExpress.XtraEditors;
using DevExpress.Data.Mask;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.CoreControls
{
    /// <summary>
    /// The component class that controls the implementation of the behaviour of the TextEdit
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextEditBehavior : MarshalByValueComponent
    {
        private ContainerControl m_TopLevelContainerControl;
        private readonly TextEdit m_TextEdit;
        private bool m_AlreadyInTextBox;
        private string m_CueBannerText;

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether to automatically
        /// tab out of the control when the MaxLength of the text has been reached
        /// </summary>
        /// <value><c>true</c> if [auto tab enabled]; otherwise, <c>false</c>.</value>
        [Browsable(true)]
        [DisplayName("Auto Tab")]
        [Category("CYRETIX Custom")]
        [Description("Enable Automatic TAB from this control when the maximum length of the text has been reached")]
        [DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AutoTabEnabled{ get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to select all
        /// of the current text in the control when it is initially clicked into.
        /// </summary>
        /// <value><c>true</c> if [select all on enter]; otherwise, <c>false</c>.</value>
        [Browsable(true)]
        [DisplayName("Select All OnEnter")]
        [Category("CYRETIX Custom")]
        [Description("Selects all text in the control on control enter")]
        [DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool SelectAllOnEnter { get; set; }

        /// <summary>
        /// Gets or sets the cue banner text.
        /// </summary>
        /// <value>The cue banner text.</value>
        [Browsable(true)]
        [DisplayName("Cue Banner Text")]
        [Category("CYRETIX Custom")]
        [Description("Sets or Gets the Cue text for the control")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string CueBannerText
        {
            get { return m_CueBannerText; }
            set
            {
                m_CueBannerText = value;
                m_TextEdit.SetCueBannerText(value);
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TextEditBehavior"/> class.
        /// </summary>
        /// <param name="textEdit">The text edit to which this behaviour is attached.</param>
        public TextEditBehavior(TextEdit textEdit)
        {
            this.m_TextEdit = textEdit;
            this.m_TextEdit.TextChanged += SetFocusToNextControl;
        }

        /// <summary>
        /// Wire up to the control's own events.
        /// </summary>
        public void OnLoaded()
        {
            m_TextEdit.MaskBox.Click += new System.EventHandler(this.MaskBoxClickHandler);
            m_TextEdit.MaskBox.Leave += new System.EventHandler(this.MaskBoxLeaveHandler);
            m_TextEdit.MaskBox.Enter += new System.EventHandler(this.MaskBoxEnterHandler);
        }

        #region Event Handlers

        private void MaskBoxClickHandler(object sender, System.EventArgs e)
        {
            this.MaskBoxSelected(sender, e);
        }

        private void MaskBoxLeaveHandler(object sender, System.EventArgs e)
        {
            this.m_AlreadyInTextBox = false;
        }

        private void MaskBoxEnterHandler(object sender, System.EventArgs e)
        {
            this.MaskBoxSelected(sender, e);
        }

        #endregion


        /// <summary>
        /// Do the control enter actions here.
        /// </summary>
        /// <param name="sender">object that sent the event.</param>
        /// <param name="e">arguments of the event.</param>
        protected virtual void MaskBoxSelected(object sender, System.EventArgs e)
        {
            if( this.m_AlreadyInTextBox || !SelectAllOnEnter)
            {
                return;
            }
            m_TextEdit.MaskBox.MaskBoxSelectionStart = 0;
            m_TextEdit.MaskBox.MaskBoxSelectionLength = m_TextEdit.Text.Length;
            m_AlreadyInTextBox = true;
        }

        /// <summary>
        /// Sets the focus to next control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SetFocusToNextControl(object sender, System.EventArgs e)
        {
            if(!AutoTabEnabled){return;}

            if (CanAutoTab())
            {
                SelectNextControl(m_TextEdit.Parent);
            }
        }

        /// <summary>
        /// Selects the next control.
        /// </summary>
        /// <param name="startControl">The start control.</param>
        private void SelectNextControl(System.Windows.Forms.Control startControl)
        {
            var parent = FindParentContainerControl(startControl);
            if (parent == null) { return; }

            parent.SelectNextControl(m_TextEdit.MaskBox, true, true, true, true);

        }
 
        /// <summary>
        /// Finds the parent container control of the given parent control.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        ContainerControl FindParentContainerControl(System.Windows.Forms.Control parent)
        {
            if (m_TopLevelContainerControl == null && parent != null)
            {
                if (parent is ContainerControl && parent.Parent == null)
                {
                    m_TopLevelContainerControl = parent as ContainerControl;
                } else
                {
                    return FindParentContainerControl(parent.Parent);
                }
            }

            return m_TopLevelContainerControl;
        }


        /// <summary>
        /// Determines whether this instance can auto tab.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance can auto tab; otherwise, <c>false</c>.
        /// </returns>
        private bool CanAutoTab()
        {
            string editValue = m_TextEdit.EditValue as string;
            if (m_TextEdit.Properties.MaxLength == 0 || string.IsNullOrEmpty(editValue))
            {
                return false;
            }

            if (m_TextEdit.SelectionStart == m_TextEdit.Properties.MaxLength &&
                m_TextEdit.Properties.Mask != null && !string.IsNullOrEmpty(m_TextEdit.Properties.Mask.EditMask))
            {
                MaskManager maskManager = m_TextEdit.Properties.Mask.CreateDefaultMaskManager();
                maskManager.SetInitialEditValue(editValue);

                return maskManager.IsMatch;
            }
          
            return (editValue.Length == m_TextEdit.Properties.MaxLength) && (m_TextEdit.SelectionStart == m_TextEdit.Properties.MaxLength);
        }

        /// <summary>
        /// Convert to string.
        /// </summary>
        /// <returns>A <see cref="T:System.String">String</see> that represents the current <see cref="T:System.Object">Object</see>.</returns>
        public override string ToString()
        {
            return "Text Behavior";
        }
    }
}
