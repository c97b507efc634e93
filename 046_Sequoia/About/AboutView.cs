/*
 * Shows about-box entries in a WinForms tree. RebuildSystemInformation turns a flat AboutData
 * array into one top-level node per distinct group, each holding one child per entry. SetPresenter
 * must run before the close button or host events fire, since both forward to the presenter.
 * GetViewInfo supplies the caption, size and window options used to host the control.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.About
{
	public class AboutView : XtraUserControl, IAboutView
	{
		private System.ComponentModel.IContainer components;
		private SimpleButton btnClose;
		private TreeView treSystemInformation;
		private PictureBox pictureBox1;

		protected IAboutPresenter Presenter { get; private set; }

		#region Designer Created Methods

		public AboutView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Allows us to set the presenter for this view (and meet the SOLID principles)
		/// </summary>
		public void SetPresenter(IAboutPresenter presenter)
		{
			Presenter = presenter;
		}

		public void RebuildSystemInformation(AboutData[] systemInformationData)
		{
			SuspendLayout();

			// Blast the old info first.
			treSystemInformation.Nodes.Clear();

			TreeNode firstNode = null;

			// Distinct keeps first-appearance order, so groups A, B, A in the input produce nodes
			// A then B.
			var groupNames = systemInformationData.Select(aboutData => aboutData.Group).Distinct().ToArray();
			int ng = 0;
			foreach (string groupName in groupNames)
			{
				// Node keys come from the group index and entry index, so the third entry of the
				// second group is keyed group1info2.
				string groupNodeName = $"group{ng}";
				TreeNode groupNode = treSystemInformation.Nodes.Add(groupNodeName, groupName);

				if (firstNode == null)
					firstNode = groupNode;

				int k = 0;
				// Entries keep their array order within each group, and every group rescans the
				// whole array.
				foreach (AboutData data in systemInformationData.Where(x => x.Group == groupName))
				{
					string infoNodeName = $"{groupNodeName}info{k}";
					groupNode.Nodes.Add(infoNodeName, $"{data.Name}:   {data.Value}");
					k++;
				}

				ng++;
			}

			treSystemInformation.ExpandAll();

			// An empty input leaves no nodes, so nothing is selected.
			if (firstNode != null)
				treSystemInformation.SelectedNode = firstNode;

			ResumeLayout();
		}

		#endregion

		#region ISequoiaView methods

		public void HostClosing(ref bool cancel)
		{
			Presenter.OnHostClosing(cancel);
		}

		public void HostClosed()
		{
			Presenter.OnHostClosed();
		}

		#endregion

		#region Implementation of IAboutView

		public IViewInfo GetViewInfo()
		{
			var viewInfo = new ViewInfo();

			viewInfo.Add("info://caption", Resources.AboutViewCaption);
			viewInfo.Add("info://requestedSize", new System.Drawing.Size(450, 500));
			viewInfo.Add("info://showMaximiseBox", false);
			viewInfo.Add("info://showMinimiseBox", false);
			viewInfo.Add("info://showInTaskBar", false);

			viewInfo.Add("info://viewTypeName", "view://core/about/");

			return viewInfo;
		}

		#endregion

		/// <summary>
		/// Closing goes through the presenter's AcceptCommand, which must be assigned before the
		/// button is clicked.
		/// </summary>
		private void OnBtnCloseClick(object sender, EventArgs e)
		{
			Presenter.AcceptCommand.Execute(null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.treSystemInformation = new System.Windows.Forms.TreeView();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnClose.Location = new System.Drawing.Point(181, 354);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.OnBtnCloseClick);
			// 
			// treSystemInformation
			// 
			this.treSystemInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.treSystemInformation.Location = new System.Drawing.Point(4, 183);
			this.treSystemInformation.Name = "treSystemInformation";
			this.treSystemInformation.Size = new System.Drawing.Size(436, 165);
			this.treSystemInformation.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pictureBox1.Image = Resources.AboutBoxImage;
			this.pictureBox1.Location = new System.Drawing.Point(53, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(339, 143);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// AboutView
			// 
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.treSystemInformation);
			this.Controls.Add(this.btnClose);
			this.Name = "AboutView";
			this.Size = new System.Drawing.Size(443, 382);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
