/*
 * Shows one agent inventory record as a read-only summary panel, with every field filled by the
 * binding manager cbmAgentSummary rather than set by hand. InitializeComponent registers
 * descriptors that map text boxes to single named properties through read-only default or date
 * converters. Assigning Presenter then adds a second group of descriptors, which pass the whole
 * record to custom converters for the header, the status boxes, ports and carrier. Callers supply
 * the record by assigning a BindingSource to DataSource, and a painted divider separates the
 * header from the details.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.TorroVik.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public class AgentSummaryView : UserControl, IAgentSummaryView
	{
		/// <summary>
		/// Kept only so the Presenter getter can return it; the view itself never calls into it.
		/// </summary>
		private IAgentSummaryPresenter m_Presenter;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with the container.
        /// </summary>
        private FensaFen.UI.WinForms.ControlBindingManager cbmAgentSummary;
        private System.Windows.Forms.TextBox txtGoodsDescription;
        private System.Windows.Forms.TextBox txtFlightNumber;
        private System.Windows.Forms.TextBox txtFlightDate;
        private System.Windows.Forms.TextBox txtPiecesExpected;
        private System.Windows.Forms.TextBox txtPiecesReceived;
        private System.Windows.Forms.TextBox txtGrossWeight;
        private System.Windows.Forms.TextBox txtStatus1;
        private System.Windows.Forms.TextBox txtStatus2;
        private System.Windows.Forms.TextBox txtCreation;
        private System.Windows.Forms.TextBox txtSdc;
        private System.Windows.Forms.TableLayoutPanel tlpConsignmentInfo;
        private System.Windows.Forms.Label lblSdc;
        private System.Windows.Forms.Label lblOrigin;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Label lblGoodsDescription;
        private System.Windows.Forms.Label lblCarrier;
        private System.Windows.Forms.Label lblFlightNumber;
        private System.Windows.Forms.Label lblFlightDate;
        private System.Windows.Forms.Label lblNominatedAgent;
        private System.Windows.Forms.TextBox txtOrigin;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.TextBox txtCarrier;
        private System.Windows.Forms.TextBox txtNominatedAgent;
        private System.Windows.Forms.Label lblPiecesExpected;
        private System.Windows.Forms.Label lblPiecesReceived;
        private System.Windows.Forms.Label lblGrossWeight;
        private System.Windows.Forms.Label lblStatus1;
        private System.Windows.Forms.Label lblCreationDate;
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.TextBox txtJobReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignmentStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignmentCategory;
        private System.Windows.Forms.TableLayoutPanel tlpConsignmentStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomsStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblConsignmentInformation;
        private System.Windows.Forms.TextBox txtCcsukCreation;
        private System.Windows.Forms.Label label1;

		/// <summary>
		/// Each assignment runs AddDataConverters again and appends its seven descriptors to the
		/// manager.
		/// </summary>
		public IAgentSummaryPresenter Presenter
		{
			get
			{
				return m_Presenter;
			}
			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		/// <summary>
		/// The setter casts to BindingSource, so any other IBindingList throws
		/// InvalidCastException, while null passes through.
		/// </summary>
		public IBindingList DataSource
		{
            get { return cbmAgentSummary.BindingSource; }
            set { cbmAgentSummary.BindingSource = (BindingSource)value; }
		}

		/// <summary>
		/// TabStop is cleared so focus moves to the child controls rather than to the panel itself.
		/// </summary>
		public AgentSummaryView()
		{
			InitializeComponent();
			this.TabStop = false;

			this.Paint += OnPaint;
		}

		private void OnPresenterSet()
		{
			AddDataConverters();
		}

        /// <summary>
        /// Each descriptor binds to Self, so the converter gets the whole view object and builds
        /// its display text from several members. All but the header label's converter are marked
        /// read-only.
        /// </summary>
        private void AddDataConverters()
        {
            AddBindingDescriptor(
                lblConsignmentInformation,
                Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Self),
                new AgentInventoryConsignmentDetailsDataConverter());

            AddBindingDescriptor(
                txtCustomsStatus,
                Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Self),
                new AgentInventoryCustomsStatusDataConverter{Editability = Editability.ReadOnly});

            AddBindingDescriptor(
                txtConsignmentCategory,
                Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Self),
                new AgentInventorySummaryCategoryDataConverter {Editability = Editability.ReadOnly});

            AddBindingDescriptor(
                txtStatus2,
                Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Self),
                new ListAgentInventoryStatus2DataConverter{Editability = Editability.ReadOnly});

            AddBindingDescriptor(
                txtOrigin,
                Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Self),
                new ListAgentInventoryOriginPortDataConverter {Editability = Editability.ReadOnly});

            AddBindingDescriptor(
                txtDestination,
                Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Self),
                new ListAgentInventoryDestinationPortDataConverter {Editability = Editability.ReadOnly});

            AddBindingDescriptor(
                txtCarrier,
                Utilities.GetMemberName<AgentInventoryListViewObject>(x => x.Self),
                new ListAgentInventoryCarrierDataConverter {Editability = Editability.ReadOnly});
        }

        /// <summary>
        /// Every descriptor added here is typed against AgentInventoryListViewObject, whatever
        /// control is passed.
        /// </summary>
        private void AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter)
	    {
	        cbmAgentSummary.Descriptors.Add(
                new ControlBindingDescriptor(controlToBind, typeof (AgentInventoryListViewObject), propertyPath, 
                    dataConverter)
                );
	    }

        /// <summary>
        /// The line is drawn at y = 37, which lies between the header controls (category box ending
        /// at y = 33) and the status table starting at y = 40. At the designer width of 814 it runs
        /// from x = 8 to x = 806.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.CornflowerBlue, 1))
            {
                var from = new Point(8, 37);
                var to = new Point(Width - 8, 37);
                e.Graphics.DrawLine(pen, from, to);
            }
        }

        /// <summary>
        /// Disposing the container also disposes cbmAgentSummary, which was registered with it.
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
        /// The date converters for the status and creation times use the short "g" format, while
        /// the flight date converter keeps its default. The job reference descriptor alone is typed
        /// against IAgentInventorySummary.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter3 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter4 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.txtGoodsDescription = new System.Windows.Forms.TextBox();
            this.txtFlightNumber = new System.Windows.Forms.TextBox();
            this.txtFlightDate = new System.Windows.Forms.TextBox();
            this.txtPiecesExpected = new System.Windows.Forms.TextBox();
            this.txtPiecesReceived = new System.Windows.Forms.TextBox();
            this.txtGrossWeight = new System.Windows.Forms.TextBox();
            this.txtStatus1 = new System.Windows.Forms.TextBox();
            this.txtCcsukCreation = new System.Windows.Forms.TextBox();
            this.txtCreation = new System.Windows.Forms.TextBox();
            this.txtSdc = new System.Windows.Forms.TextBox();
            this.txtStatus2 = new System.Windows.Forms.TextBox();
            this.txtOrigin = new System.Windows.Forms.TextBox();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.txtCarrier = new System.Windows.Forms.TextBox();
            this.tlpConsignmentStatus = new System.Windows.Forms.TableLayoutPanel();
            this.txtCustomsStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignmentStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblSdc = new System.Windows.Forms.Label();
            this.lblOrigin = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblGoodsDescription = new System.Windows.Forms.Label();
            this.tlpConsignmentInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.lblFlightNumber = new System.Windows.Forms.Label();
            this.lblFlightDate = new System.Windows.Forms.Label();
            this.lblPiecesExpected = new System.Windows.Forms.Label();
            this.lblPiecesReceived = new System.Windows.Forms.Label();
            this.lblGrossWeight = new System.Windows.Forms.Label();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.lblJob = new System.Windows.Forms.Label();
            this.txtJobReference = new System.Windows.Forms.TextBox();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.lblCreationDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNominatedAgent = new System.Windows.Forms.Label();
            this.txtNominatedAgent = new System.Windows.Forms.TextBox();
            this.cbmAgentSummary = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtConsignmentCategory = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblConsignmentInformation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.tlpConsignmentStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignmentStatus.Properties)).BeginInit();
            this.tlpConsignmentInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAgentSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignmentCategory.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtGoodsDescription
            // 
            this.txtGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodsDescription.BackColor = System.Drawing.Color.White;
            this.txtGoodsDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGoodsDescription.Location = new System.Drawing.Point(120, 43);
            this.txtGoodsDescription.Margin = new System.Windows.Forms.Padding(0);
            this.txtGoodsDescription.Name = "txtGoodsDescription";
            this.txtGoodsDescription.Size = new System.Drawing.Size(177, 13);
            this.txtGoodsDescription.TabIndex = 5;
            // 
            // txtFlightNumber
            // 
            this.txtFlightNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlightNumber.BackColor = System.Drawing.Color.White;
            this.txtFlightNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFlightNumber.Location = new System.Drawing.Point(120, 83);
            this.txtFlightNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txtFlightNumber.Name = "txtFlightNumber";
            this.txtFlightNumber.Size = new System.Drawing.Size(177, 13);
            this.txtFlightNumber.TabIndex = 9;
            // 
            // txtFlightDate
            // 
            this.txtFlightDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlightDate.BackColor = System.Drawing.Color.White;
            this.txtFlightDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFlightDate.Location = new System.Drawing.Point(120, 104);
            this.txtFlightDate.Margin = new System.Windows.Forms.Padding(0);
            this.txtFlightDate.Name = "txtFlightDate";
            this.txtFlightDate.Size = new System.Drawing.Size(177, 13);
            this.txtFlightDate.TabIndex = 11;
            // 
            // txtPiecesExpected
            // 
            this.txtPiecesExpected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPiecesExpected.BackColor = System.Drawing.Color.White;
            this.txtPiecesExpected.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPiecesExpected.Location = new System.Drawing.Point(437, 3);
            this.txtPiecesExpected.Margin = new System.Windows.Forms.Padding(0);
            this.txtPiecesExpected.Name = "txtPiecesExpected";
            this.txtPiecesExpected.Size = new System.Drawing.Size(132, 13);
            this.txtPiecesExpected.TabIndex = 13;
            // 
            // txtPiecesReceived
            // 
            this.txtPiecesReceived.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPiecesReceived.BackColor = System.Drawing.Color.White;
            this.txtPiecesReceived.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPiecesReceived.Location = new System.Drawing.Point(437, 23);
            this.txtPiecesReceived.Margin = new System.Windows.Forms.Padding(0);
            this.txtPiecesReceived.Name = "txtPiecesReceived";
            this.txtPiecesReceived.Size = new System.Drawing.Size(132, 13);
            this.txtPiecesReceived.TabIndex = 15;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrossWeight.BackColor = System.Drawing.Color.White;
            this.txtGrossWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGrossWeight.Location = new System.Drawing.Point(437, 43);
            this.txtGrossWeight.Margin = new System.Windows.Forms.Padding(0);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Size = new System.Drawing.Size(132, 13);
            this.txtGrossWeight.TabIndex = 17;
            // 
            // txtStatus1
            // 
            this.txtStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus1.BackColor = System.Drawing.Color.White;
            this.txtStatus1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStatus1.Location = new System.Drawing.Point(437, 63);
            this.txtStatus1.Margin = new System.Windows.Forms.Padding(0);
            this.txtStatus1.Name = "txtStatus1";
            this.txtStatus1.ReadOnly = true;
            this.txtStatus1.Size = new System.Drawing.Size(132, 13);
            this.txtStatus1.TabIndex = 19;
            // 
            // txtCcsukCreation
            // 
            this.txtCcsukCreation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCcsukCreation.BackColor = System.Drawing.Color.White;
            this.txtCcsukCreation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCcsukCreation.Location = new System.Drawing.Point(669, 63);
            this.txtCcsukCreation.Margin = new System.Windows.Forms.Padding(0);
            this.txtCcsukCreation.Name = "txtCcsukCreation";
            this.txtCcsukCreation.Size = new System.Drawing.Size(134, 13);
            this.txtCcsukCreation.TabIndex = 31;
            // 
            // txtCreation
            // 
            this.txtCreation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreation.BackColor = System.Drawing.Color.White;
            this.txtCreation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCreation.Location = new System.Drawing.Point(669, 43);
            this.txtCreation.Margin = new System.Windows.Forms.Padding(0);
            this.txtCreation.Name = "txtCreation";
            this.txtCreation.Size = new System.Drawing.Size(134, 13);
            this.txtCreation.TabIndex = 29;
            // 
            // txtSdc
            // 
            this.txtSdc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSdc.BackColor = System.Drawing.Color.White;
            this.txtSdc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSdc.Location = new System.Drawing.Point(437, 83);
            this.txtSdc.Margin = new System.Windows.Forms.Padding(0);
            this.txtSdc.Name = "txtSdc";
            this.txtSdc.Size = new System.Drawing.Size(132, 13);
            this.txtSdc.TabIndex = 21;
            // 
            // txtStatus2
            // 
            this.txtStatus2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus2.BackColor = System.Drawing.Color.White;
            this.txtStatus2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStatus2.Location = new System.Drawing.Point(669, 23);
            this.txtStatus2.Margin = new System.Windows.Forms.Padding(0);
            this.txtStatus2.Name = "txtStatus2";
            this.txtStatus2.ReadOnly = true;
            this.txtStatus2.Size = new System.Drawing.Size(134, 13);
            this.txtStatus2.TabIndex = 27;
            // 
            // txtOrigin
            // 
            this.txtOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrigin.BackColor = System.Drawing.Color.White;
            this.txtOrigin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOrigin.Location = new System.Drawing.Point(120, 3);
            this.txtOrigin.Margin = new System.Windows.Forms.Padding(0);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Size = new System.Drawing.Size(177, 13);
            this.txtOrigin.TabIndex = 1;
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestination.BackColor = System.Drawing.Color.White;
            this.txtDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDestination.Location = new System.Drawing.Point(120, 23);
            this.txtDestination.Margin = new System.Windows.Forms.Padding(0);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(177, 13);
            this.txtDestination.TabIndex = 3;
            // 
            // txtCarrier
            // 
            this.txtCarrier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCarrier.BackColor = System.Drawing.Color.White;
            this.txtCarrier.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCarrier.Location = new System.Drawing.Point(120, 63);
            this.txtCarrier.Margin = new System.Windows.Forms.Padding(0);
            this.txtCarrier.Name = "txtCarrier";
            this.txtCarrier.Size = new System.Drawing.Size(177, 13);
            this.txtCarrier.TabIndex = 7;
            // 
            // tlpConsignmentStatus
            // 
            this.tlpConsignmentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsignmentStatus.ColumnCount = 4;
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpConsignmentStatus.Controls.Add(this.txtCustomsStatus, 0, 0);
            this.tlpConsignmentStatus.Controls.Add(this.txtConsignmentStatus, 2, 0);
            this.tlpConsignmentStatus.Location = new System.Drawing.Point(8, 40);
            this.tlpConsignmentStatus.Name = "tlpConsignmentStatus";
            this.tlpConsignmentStatus.RowCount = 1;
            this.tlpConsignmentStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConsignmentStatus.Size = new System.Drawing.Size(800, 33);
            this.tlpConsignmentStatus.TabIndex = 2;
            // 
            // txtCustomsStatus
            // 
            this.txtCustomsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomsStatus.EditMask = "";
            this.txtCustomsStatus.EditValue = "";
            this.txtCustomsStatus.Location = new System.Drawing.Point(3, 4);
            this.txtCustomsStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCustomsStatus.Name = "txtCustomsStatus";
            this.txtCustomsStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomsStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtCustomsStatus.Properties.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.txtCustomsStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseFont = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCustomsStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCustomsStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCustomsStatus.SelectAllOnEnter = true;
            this.txtCustomsStatus.ShowPlaceHolders = true;
            this.txtCustomsStatus.Size = new System.Drawing.Size(540, 24);
            this.txtCustomsStatus.TabIndex = 0;
            this.txtCustomsStatus.TextBehavior.CueBannerText = null;
            this.txtCustomsStatus.TextBehavior.SelectAllOnEnter = true;
            this.txtCustomsStatus.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignmentStatus
            // 
            this.txtConsignmentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignmentStatus.EditMask = "";
            this.txtConsignmentStatus.EditValue = "";
            this.txtConsignmentStatus.Location = new System.Drawing.Point(557, 6);
            this.txtConsignmentStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignmentStatus.Name = "txtConsignmentStatus";
            this.txtConsignmentStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtConsignmentStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtConsignmentStatus.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.txtConsignmentStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtConsignmentStatus.Properties.Appearance.Options.UseFont = true;
            this.txtConsignmentStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtConsignmentStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsignmentStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsignmentStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignmentStatus.SelectAllOnEnter = true;
            this.txtConsignmentStatus.ShowPlaceHolders = true;
            this.txtConsignmentStatus.Size = new System.Drawing.Size(228, 21);
            this.txtConsignmentStatus.TabIndex = 1;
            this.txtConsignmentStatus.TextBehavior.CueBannerText = null;
            this.txtConsignmentStatus.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignmentStatus.UseMaskAsDisplayFormat = false;
            // 
            // lblSdc
            // 
            this.lblSdc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSdc.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSdc.Location = new System.Drawing.Point(340, 80);
            this.lblSdc.Name = "lblSdc";
            this.lblSdc.Size = new System.Drawing.Size(94, 20);
            this.lblSdc.TabIndex = 20;
            this.lblSdc.Text = "SDC:";
            this.lblSdc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOrigin.Location = new System.Drawing.Point(3, 0);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(114, 20);
            this.lblOrigin.TabIndex = 0;
            this.lblOrigin.Text = "Origin (AOO):";
            this.lblOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Location = new System.Drawing.Point(3, 20);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(114, 20);
            this.lblDestination.TabIndex = 2;
            this.lblDestination.Text = "Destination (AOD):";
            this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGoodsDescription.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGoodsDescription.Location = new System.Drawing.Point(3, 40);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(114, 20);
            this.lblGoodsDescription.TabIndex = 4;
            this.lblGoodsDescription.Text = "Goods Description:";
            this.lblGoodsDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tlpConsignmentInfo
            // 
            this.tlpConsignmentInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsignmentInfo.ColumnCount = 6;
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpConsignmentInfo.Controls.Add(this.lblOrigin, 0, 0);
            this.tlpConsignmentInfo.Controls.Add(this.lblDestination, 0, 1);
            this.tlpConsignmentInfo.Controls.Add(this.lblGoodsDescription, 0, 2);
            this.tlpConsignmentInfo.Controls.Add(this.lblCarrier, 0, 3);
            this.tlpConsignmentInfo.Controls.Add(this.lblFlightNumber, 0, 4);
            this.tlpConsignmentInfo.Controls.Add(this.lblFlightDate, 0, 5);
            this.tlpConsignmentInfo.Controls.Add(this.txtOrigin, 1, 0);
            this.tlpConsignmentInfo.Controls.Add(this.txtDestination, 1, 1);
            this.tlpConsignmentInfo.Controls.Add(this.txtGoodsDescription, 1, 2);
            this.tlpConsignmentInfo.Controls.Add(this.txtCarrier, 1, 3);
            this.tlpConsignmentInfo.Controls.Add(this.txtFlightNumber, 1, 4);
            this.tlpConsignmentInfo.Controls.Add(this.txtFlightDate, 1, 5);
            this.tlpConsignmentInfo.Controls.Add(this.lblPiecesExpected, 2, 0);
            this.tlpConsignmentInfo.Controls.Add(this.lblPiecesReceived, 2, 1);
            this.tlpConsignmentInfo.Controls.Add(this.lblGrossWeight, 2, 2);
            this.tlpConsignmentInfo.Controls.Add(this.lblStatus1, 2, 3);
            this.tlpConsignmentInfo.Controls.Add(this.txtPiecesExpected, 3, 0);
            this.tlpConsignmentInfo.Controls.Add(this.txtPiecesReceived, 3, 1);
            this.tlpConsignmentInfo.Controls.Add(this.txtGrossWeight, 3, 2);
            this.tlpConsignmentInfo.Controls.Add(this.txtStatus1, 3, 3);
            this.tlpConsignmentInfo.Controls.Add(this.lblJob, 4, 0);
            this.tlpConsignmentInfo.Controls.Add(this.txtJobReference, 5, 0);
            this.tlpConsignmentInfo.Controls.Add(this.lblStatus2, 4, 1);
            this.tlpConsignmentInfo.Controls.Add(this.txtStatus2, 5, 1);
            this.tlpConsignmentInfo.Controls.Add(this.lblCreationDate, 4, 2);
            this.tlpConsignmentInfo.Controls.Add(this.txtCreation, 5, 2);
            this.tlpConsignmentInfo.Controls.Add(this.label1, 4, 3);
            this.tlpConsignmentInfo.Controls.Add(this.txtCcsukCreation, 5, 3);
            this.tlpConsignmentInfo.Controls.Add(this.lblSdc, 2, 4);
            this.tlpConsignmentInfo.Controls.Add(this.txtSdc, 3, 4);
            this.tlpConsignmentInfo.Controls.Add(this.lblNominatedAgent, 2, 5);
            this.tlpConsignmentInfo.Controls.Add(this.txtNominatedAgent, 3, 5);
            this.tlpConsignmentInfo.Location = new System.Drawing.Point(8, 79);
            this.tlpConsignmentInfo.Name = "tlpConsignmentInfo";
            this.tlpConsignmentInfo.RowCount = 6;
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.Size = new System.Drawing.Size(803, 122);
            this.tlpConsignmentInfo.TabIndex = 3;
            // 
            // lblCarrier
            // 
            this.lblCarrier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCarrier.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCarrier.Location = new System.Drawing.Point(3, 60);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(114, 20);
            this.lblCarrier.TabIndex = 6;
            this.lblCarrier.Text = "Carrier:";
            this.lblCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlightNumber
            // 
            this.lblFlightNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFlightNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFlightNumber.Location = new System.Drawing.Point(3, 80);
            this.lblFlightNumber.Name = "lblFlightNumber";
            this.lblFlightNumber.Size = new System.Drawing.Size(114, 20);
            this.lblFlightNumber.TabIndex = 8;
            this.lblFlightNumber.Text = "Flight Number:";
            this.lblFlightNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlightDate
            // 
            this.lblFlightDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFlightDate.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFlightDate.Location = new System.Drawing.Point(3, 101);
            this.lblFlightDate.Name = "lblFlightDate";
            this.lblFlightDate.Size = new System.Drawing.Size(114, 20);
            this.lblFlightDate.TabIndex = 10;
            this.lblFlightDate.Text = "Flight Date:";
            this.lblFlightDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPiecesExpected
            // 
            this.lblPiecesExpected.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPiecesExpected.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPiecesExpected.Location = new System.Drawing.Point(300, 0);
            this.lblPiecesExpected.Name = "lblPiecesExpected";
            this.lblPiecesExpected.Size = new System.Drawing.Size(134, 20);
            this.lblPiecesExpected.TabIndex = 12;
            this.lblPiecesExpected.Text = "Pieces Expected (NPX):";
            this.lblPiecesExpected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPiecesReceived
            // 
            this.lblPiecesReceived.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPiecesReceived.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPiecesReceived.Location = new System.Drawing.Point(300, 20);
            this.lblPiecesReceived.Name = "lblPiecesReceived";
            this.lblPiecesReceived.Size = new System.Drawing.Size(134, 20);
            this.lblPiecesReceived.TabIndex = 14;
            this.lblPiecesReceived.Text = "Pieces Received (NPR):";
            this.lblPiecesReceived.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossWeight.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGrossWeight.Location = new System.Drawing.Point(300, 40);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(134, 20);
            this.lblGrossWeight.TabIndex = 16;
            this.lblGrossWeight.Text = "Gross Weight (GWT):";
            this.lblGrossWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus1
            // 
            this.lblStatus1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus1.Location = new System.Drawing.Point(300, 60);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(134, 20);
            this.lblStatus1.TabIndex = 18;
            this.lblStatus1.Text = "Status 1:";
            this.lblStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJob
            // 
            this.lblJob.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblJob.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblJob.Location = new System.Drawing.Point(572, 0);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(94, 20);
            this.lblJob.TabIndex = 24;
            this.lblJob.Text = "Job:";
            this.lblJob.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJobReference
            // 
            this.txtJobReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJobReference.BackColor = System.Drawing.Color.White;
            this.txtJobReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJobReference.Location = new System.Drawing.Point(669, 0);
            this.txtJobReference.Margin = new System.Windows.Forms.Padding(0);
            this.txtJobReference.Name = "txtJobReference";
            this.txtJobReference.Size = new System.Drawing.Size(131, 20);
            this.txtJobReference.TabIndex = 25;
            // 
            // lblStatus2
            // 
            this.lblStatus2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus2.Location = new System.Drawing.Point(572, 20);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(94, 20);
            this.lblStatus2.TabIndex = 26;
            this.lblStatus2.Text = "Status 2:";
            this.lblStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreationDate.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCreationDate.Location = new System.Drawing.Point(572, 40);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(94, 20);
            this.lblCreationDate.TabIndex = 28;
            this.lblCreationDate.Text = "Local Creation:";
            this.lblCreationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(572, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 20);
            this.label1.TabIndex = 30;
            this.label1.Text = "CCS-UK Creation:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNominatedAgent
            // 
            this.lblNominatedAgent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNominatedAgent.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblNominatedAgent.Location = new System.Drawing.Point(340, 101);
            this.lblNominatedAgent.Name = "lblNominatedAgent";
            this.lblNominatedAgent.Size = new System.Drawing.Size(94, 20);
            this.lblNominatedAgent.TabIndex = 22;
            this.lblNominatedAgent.Text = "Nominated Agent:";
            this.lblNominatedAgent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNominatedAgent
            // 
            this.txtNominatedAgent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNominatedAgent.BackColor = System.Drawing.Color.White;
            this.txtNominatedAgent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNominatedAgent.Location = new System.Drawing.Point(437, 104);
            this.txtNominatedAgent.Margin = new System.Windows.Forms.Padding(0);
            this.txtNominatedAgent.Name = "txtNominatedAgent";
            this.txtNominatedAgent.Size = new System.Drawing.Size(132, 13);
            this.txtNominatedAgent.TabIndex = 23;
            // 
            // cbmAgentSummary
            // 
            this.cbmAgentSummary.BoundType = typeof(CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary.IAgentInventorySummary);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter5.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter2.FormatString = "g";
            defaultConverter6.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter3.FormatString = "g";
            dateConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter4.FormatString = "g";
            defaultConverter7.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter8.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter9.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGoodsDescription, typeof(AgentInventoryListViewObject), "GoodsDescription", defaultConverter1));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightNumber, typeof(AgentInventoryListViewObject), "FlightNumber", defaultConverter2));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightDate, typeof(AgentInventoryListViewObject), "FlightDate", dateConverter1));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPiecesExpected, typeof(AgentInventoryListViewObject), "PiecesExpected", defaultConverter3));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPiecesReceived, typeof(AgentInventoryListViewObject), "PiecesReceived", defaultConverter4));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossWeight, typeof(AgentInventoryListViewObject), "GrossWeight", defaultConverter5));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStatus1, typeof(AgentInventoryListViewObject), "Status1Set", dateConverter2));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNominatedAgent, typeof(AgentInventoryListViewObject), "AgentCode", defaultConverter6));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCreation, typeof(AgentInventoryListViewObject), "CreatedOn", dateConverter3));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCcsukCreation, typeof(AgentInventoryListViewObject), "CcsCreationTime", dateConverter4));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSdc, typeof(AgentInventoryListViewObject), "SdcCode", defaultConverter7));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignmentStatus, typeof(AgentInventoryListViewObject), "InventoryStatus", defaultConverter8));
            this.cbmAgentSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtJobReference, typeof(CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary.IAgentInventorySummary), "JobReference", defaultConverter9));
            // 
            // txtConsignmentCategory
            // 
            this.txtConsignmentCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignmentCategory.EditMask = "";
            this.txtConsignmentCategory.EditValue = "";
            this.txtConsignmentCategory.Location = new System.Drawing.Point(459, 0);
            this.txtConsignmentCategory.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignmentCategory.Name = "txtConsignmentCategory";
            this.txtConsignmentCategory.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtConsignmentCategory.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtConsignmentCategory.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtConsignmentCategory.Properties.Appearance.Options.UseBackColor = true;
            this.txtConsignmentCategory.Properties.Appearance.Options.UseFont = true;
            this.txtConsignmentCategory.Properties.Appearance.Options.UseForeColor = true;
            this.txtConsignmentCategory.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsignmentCategory.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsignmentCategory.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignmentCategory.SelectAllOnEnter = true;
            this.txtConsignmentCategory.ShowPlaceHolders = true;
            this.txtConsignmentCategory.Size = new System.Drawing.Size(349, 33);
            this.txtConsignmentCategory.TabIndex = 1;
            this.txtConsignmentCategory.TextBehavior.CueBannerText = null;
            this.txtConsignmentCategory.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignmentCategory.UseMaskAsDisplayFormat = false;
            // 
            // lblConsignmentInformation
            // 
            this.lblConsignmentInformation.AutoSize = true;
            this.lblConsignmentInformation.BackColor = System.Drawing.Color.Transparent;
            this.lblConsignmentInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsignmentInformation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignmentInformation.Location = new System.Drawing.Point(8, 4);
            this.lblConsignmentInformation.Name = "lblConsignmentInformation";
            this.lblConsignmentInformation.Size = new System.Drawing.Size(0, 24);
            this.lblConsignmentInformation.TabIndex = 0;
            this.lblConsignmentInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AgentSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtConsignmentCategory);
            this.Controls.Add(this.tlpConsignmentStatus);
            this.Controls.Add(this.lblConsignmentInformation);
            this.Controls.Add(this.tlpConsignmentInfo);
            this.Name = "AgentSummaryView";
            this.Size = new System.Drawing.Size(814, 212);
            this.tlpConsignmentStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignmentStatus.Properties)).EndInit();
            this.tlpConsignmentInfo.ResumeLayout(false);
            this.tlpConsignmentInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAgentSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignmentCategory.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		/// <summary>
		/// Explicit implementation that forwards to Control.Height, so the presenter can resize the
		/// panel through the view interface.
		/// </summary>
		int IAgentSummaryView.Height
		{
			get
			{
				return Height;
			}
			set
			{
				Height = value;
			}
		}
	}
}
