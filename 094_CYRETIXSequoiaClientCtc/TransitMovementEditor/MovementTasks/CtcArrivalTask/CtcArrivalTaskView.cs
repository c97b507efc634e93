/*
 * User control that shows one task button whose click runs the presenter's
 * CreateCtcArrivalCommand. SetPresenter takes the group caption from the presenter's Title and
 * binds the button. HostClosed releases that binding, so the button stops driving the command once
 * the host closes.
 */
using System.ComponentModel;
using System.Drawing;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcArrivalTask
{
    public class CtcArrivalTaskView : System.Windows.Forms.UserControl, ICtcArrivalTaskView
    {
        /// <summary>
        /// Set by SetPresenter; BindButtonEdits reads its command, so binding has to come after
        /// this assignment.
        /// </summary>
        private ICtcArrivalTaskPresenter m_Presenter;

        #region Windows Form Designer generated code

        private IContainer components;
        private PanelControl panelControl1;
        private GroupControl grcTask;
        private SimpleButton btnCreateCtcArrival;

        #endregion

        #region Constructors

        public CtcArrivalTaskView()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        public void SetPresenter(ICtcArrivalTaskPresenter presenter)
        {
            m_Presenter = presenter;
            grcTask.Text = presenter.Title;

            // The button's existing binding is released before the new one is made, so calling
            // SetPresenter again does not leave the old command attached.
            UnbindButtonEdits();
            BindButtonEdits();
        }

        #endregion

        #region ICtcViewBaseMvp impementation

        public void HostClosed()
        {
            UnbindButtonEdits();
        }

        #endregion

        #region Private methods

        private void BindButtonEdits()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CreateCtcArrivalCommand, btnCreateCtcArrival);
        }

        private void UnbindButtonEdits()
        {
            SimpleButtonClickCommandBinder.Unbind(btnCreateCtcArrival);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a group header across the top and the task button below it, with the image
        /// above the text, inside a panel anchored to the top, left and right.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl1 = new PanelControl();
            grcTask = new GroupControl();
            btnCreateCtcArrival = new SimpleButton();
            panelControl1.BeginInit();
            panelControl1.SuspendLayout();
            grcTask.BeginInit();
            SuspendLayout();
            //
            // panelControl1
            //
            panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            panelControl1.Controls.Add(grcTask);
            panelControl1.Controls.Add(btnCreateCtcArrival);
            panelControl1.Location = new Point(0, 1);
            panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(614, 109);
            panelControl1.TabIndex = 5;
            //
            // grcTask
            //
            grcTask.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            grcTask.Location = new Point(0, 1);
            grcTask.Name = "grcTask";
            grcTask.Size = new Size(613, 22);
            grcTask.TabIndex = 0;
            grcTask.Text = "Task";
            //
            // btnCreateCtcArrival
            //
            btnCreateCtcArrival.Image = Resources.Arrival;
            btnCreateCtcArrival.ImageLocation = ImageLocation.TopCenter;
            btnCreateCtcArrival.Location = new Point(5, 28);
            btnCreateCtcArrival.Name = "btnCreateCtcArrival";
            btnCreateCtcArrival.Size = new Size(105, 76);
            btnCreateCtcArrival.TabIndex = 3;
            btnCreateCtcArrival.Text = "Arrival";
            //
            // CtcArrivalTaskView
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelControl1);
            Name = "CtcArrivalTaskView";
            Size = new Size(614, 115);
            Tag = "1";
            panelControl1.EndInit();
            panelControl1.ResumeLayout(false);
            grcTask.EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
