/*
 * A resizable message box form that shows an icon, a title, an explanation and a read-only list of
 * lines, all filled in by SetUpView after construction. The user closes it with the OK button,
 * which returns DialogResult.OK, or with Escape.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
  public class CustomMessageBoxDialog : Form
  {
    public CustomMessageBoxDialog()
    {
      InitializeComponent();
      // KeyPreview lets the form receive Escape before the focused control, such as the list, can
      // consume it.
      KeyPreview = true;
    }

    public void SetUpView(Bitmap iconToDisplay, string caption, string explanation, string[] listToDisplay)
    {
      iconType.Image = iconToDisplay;
      Text = caption;
      lblExplanation.Text = explanation;
      // Each array element shows as one line of the list.
      memoEdit1.Lines = listToDisplay;
    }

    private void CustomMessageBoxDialog_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        Close();
      }
    }

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
      btnDontQuit = new System.Windows.Forms.Button();
      iconType = new PictureBox();
      lblExplanation = new Label();
      ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)iconType).BeginInit();
      SuspendLayout();
      //
      // memoEdit1
      //
      memoEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      memoEdit1.Location = new Point(7, 58);
      memoEdit1.Name = "memoEdit1";
      memoEdit1.Properties.ReadOnly = true;
      memoEdit1.Size = new Size(416, 109);
      memoEdit1.TabIndex = 13;
      //
      // btnDontQuit
      //
      btnDontQuit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnDontQuit.DialogResult = DialogResult.OK;
      btnDontQuit.Location = new Point(335, 179);
      btnDontQuit.Margin = new Padding(2, 2, 2, 2);
      btnDontQuit.Name = "btnDontQuit";
      btnDontQuit.Size = new Size(88, 23);
      btnDontQuit.TabIndex = 12;
      btnDontQuit.Text = @"OK";
      btnDontQuit.UseVisualStyleBackColor = true;
      //
      // iconType
      //
      iconType.Location = new Point(7, 11);
      iconType.Margin = new Padding(2, 2, 2, 2);
      iconType.Name = "iconType";
      iconType.Size = new Size(50, 30);
      iconType.SizeMode = PictureBoxSizeMode.AutoSize;
      iconType.TabIndex = 11;
      iconType.TabStop = false;
      //
      // lblExplanation
      //
      lblExplanation.BackColor = Color.Transparent;
      lblExplanation.Font = new Font("Segoe UI", 9F);
      lblExplanation.ImageAlign = ContentAlignment.MiddleLeft;
      lblExplanation.Location = new Point(62, 11);
      lblExplanation.Margin = new Padding(2, 2, 2, 2);
      lblExplanation.Name = "lblExplanation";
      lblExplanation.Size = new Size(361, 32);
      lblExplanation.TabIndex = 14;
      lblExplanation.TextAlign = ContentAlignment.MiddleLeft;
      lblExplanation.UseMnemonic = false;

      //
      // CustomMessageBoxDialog
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(431, 211);
      Controls.Add(lblExplanation);
      Controls.Add(memoEdit1);
      Controls.Add(btnDontQuit);
      Controls.Add(iconType);
      MaximizeBox = false;
      MinimizeBox = false;
      MinimumSize = new Size(447, 250);
      Name = "CustomMessageBoxDialog";
      StartPosition = FormStartPosition.CenterParent;
      KeyDown += CustomMessageBoxDialog_KeyDown;
      ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)iconType).EndInit();
      ResumeLayout(false);
      PerformLayout();

    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.MemoEdit memoEdit1;
    private System.Windows.Forms.Button btnDontQuit;
    private PictureBox iconType;
    private Label lblExplanation;
  }
}
