/*
 * A WinForms control that previews a combined label with a master and a house waybill number, each
 * shown as text and as a Code 128 barcode, plus airline, destination, piece counts and weight.
 * InitializeComponent builds a seven-row, two-column table of group boxes and picture boxes.
 * SetDataSource then fills them from a view object. A field that fails its check leaves its
 * control showing whatever it held before.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms.Enumerations;
using BarcodeLib;


namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public class LabelHawbMawbCombinedBarcodedPreview : UserControl, IHouseAwbLabelPreview
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox7;
        private GroupBox groupBox6;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label lblHouseWeight;
        private Label lblHousePieces;
        private Label lblMasterPieces;
        private Label lblDestination;
        private Label lblHawb;
        private Label lblMawn;
        private PictureBox imgMasterBarcode;
        private PictureBox imgHouseBarcode;
        private GroupBox groupBox3;
        private Label lblAirline;

        public LabelHawbMawbCombinedBarcodedPreview()
        {
            InitializeComponent();
        }

        public void SetDataSource(HouseBarCodeLabelViewObject dataSource)
        {
            // The master block runs only for a 3-character prefix and an 8-character number;
            // otherwise both its label and its barcode keep their earlier content.
            if (!string.IsNullOrEmpty(dataSource.Mawp) && !string.IsNullOrEmpty(dataSource.Mawn) && dataSource.Mawp.Length == 3 && dataSource.Mawn.Length ==8)
            {
                // Example: prefix "123" and number "45678901" display as "123-4567 8901".
                lblMawn.Text = string.Format ("{0}-{1} {2}",dataSource.Mawp, dataSource.Mawn.Substring(0, 4), dataSource.Mawn.Substring(4, 4));

                var barcode = new Barcode
                {
                    IncludeLabel = true,
                    LabelPosition = LabelPositions.BOTTOMCENTER
                };
                
                // The encoded value is prefix, number and "00000" joined, e.g. "1234567890100000",
                // drawn at the picture box's size.
                imgMasterBarcode.Image = barcode.Encode(TYPE.CODE128, string.Format("{0}{1}00000",dataSource.Mawp ,dataSource.Mawn), Color.Black, Color.White, imgMasterBarcode.Width, imgMasterBarcode.Height);
            }

            if (!string.IsNullOrEmpty(dataSource.Hawb))
            {
                lblHawb.Text = dataSource.Hawb;

                var barcode = new Barcode
                {
                    IncludeLabel = true,
                    LabelPosition = LabelPositions.BOTTOMCENTER
                };
                // The house barcode encodes "H" plus the waybill text and is sized from the master
                // picture box; both boxes are 277x85 in the layout.
                imgHouseBarcode.Image = barcode.Encode(TYPE.CODE128, string.Format ("H{0}", lblHawb.Text), Color.Black, Color.White, imgMasterBarcode.Width, imgMasterBarcode.Height);
            }

            // Destination and airline are assigned even when null or empty, unlike the nullable
            // counts below.
            lblDestination.Text = dataSource.DestinationLocation;
            lblAirline.Text = dataSource.AirLine;
            if (dataSource.TotalNumberOfMasterPieces != null)
            {
                lblMasterPieces.Text = dataSource.TotalNumberOfMasterPieces.Value.ToString("D");   
            }

            if (dataSource.TotalNumberOfHousePieces != null)
            {
                lblHousePieces.Text = dataSource.TotalNumberOfHousePieces.Value.ToString("D");
            }

            if (dataSource.HouseWeight != null)
            {
                // "F1" keeps one decimal, so 12.345 displays as "12.3".
                lblHouseWeight.Text = dataSource.HouseWeight.Value.ToString("F1");
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Absolute rows of 40 and 50 pixels hold the text fields, and the two 50% rows share the
        /// remaining height for the barcodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.imgHouseBarcode = new PictureBox();
            this.groupBox5 = new GroupBox();
            this.lblMasterPieces = new Label();
            this.groupBox4 = new GroupBox();
            this.lblDestination = new Label();
            this.imgMasterBarcode = new PictureBox();
            this.groupBox3 = new GroupBox();
            this.lblAirline = new Label();
            this.groupBox7 = new GroupBox();
            this.lblHouseWeight = new Label();
            this.groupBox6 = new GroupBox();
            this.lblHousePieces = new Label();
            this.groupBox2 = new GroupBox();
            this.lblHawb = new Label();
            this.groupBox1 = new GroupBox();
            this.lblMawn = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHouseBarcode)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMasterBarcode)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.imgHouseBarcode, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.imgMasterBarcode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox7, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.groupBox6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new Size(334, 447);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // imgHouseBarcode
            // 
            this.imgHouseBarcode.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.imgHouseBarcode, 2);
            this.imgHouseBarcode.Location = new Point(28, 252);
            this.imgHouseBarcode.Name = "imgHouseBarcode";
            this.imgHouseBarcode.Size = new Size(277, 85);
            this.imgHouseBarcode.TabIndex = 10;
            this.imgHouseBarcode.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblMasterPieces);
            this.groupBox5.Dock = DockStyle.Fill;
            this.groupBox5.Location = new Point(167, 193);
            this.groupBox5.Margin = new Padding(0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(167, 50);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Total No. of MAWB Pieces";
            // 
            // lblMasterPieces
            // 
            this.lblMasterPieces.Dock = DockStyle.Fill;
            this.lblMasterPieces.Font = new Font("Calibri", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMasterPieces.ForeColor = Color.FromArgb(56, 85, 122);
            this.lblMasterPieces.Location = new Point(3, 16);
            this.lblMasterPieces.Margin = new Padding(0);
            this.lblMasterPieces.Name = "lblMasterPieces";
            this.lblMasterPieces.Size = new Size(161, 31);
            this.lblMasterPieces.TabIndex = 1;
            this.lblMasterPieces.TextAlign = ContentAlignment.TopCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblDestination);
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.Location = new Point(0, 193);
            this.groupBox4.Margin = new Padding(0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(167, 50);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "MAWB Destination";
            // 
            // lblDestination
            // 
            this.lblDestination.Dock = DockStyle.Fill;
            this.lblDestination.Font = new Font("Calibri", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDestination.ForeColor = Color.FromArgb(56, 85, 122);
            this.lblDestination.Location = new Point(3, 16);
            this.lblDestination.Margin = new Padding(0);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new Size(161, 31);
            this.lblDestination.TabIndex = 1;
            this.lblDestination.TextAlign = ContentAlignment.TopCenter;
            // 
            // imgMasterBarcode
            // 
            this.imgMasterBarcode.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.imgMasterBarcode, 2);
            this.imgMasterBarcode.Location = new Point(28, 49);
            this.imgMasterBarcode.Name = "imgMasterBarcode";
            this.imgMasterBarcode.Size = new Size(277, 85);
            this.imgMasterBarcode.TabIndex = 9;
            this.imgMasterBarcode.TabStop = false;
            // 
            // groupBox3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox3, 2);
            this.groupBox3.Controls.Add(this.lblAirline);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new Point(0, 0);
            this.groupBox3.Margin = new Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(334, 40);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Airline";
            // 
            // lblAirline
            // 
            this.lblAirline.Dock = DockStyle.Fill;
            this.lblAirline.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAirline.ForeColor = Color.FromArgb(56, 85, 122);
            this.lblAirline.Location = new Point(3, 16);
            this.lblAirline.Margin = new Padding(0);
            this.lblAirline.Name = "lblAirline";
            this.lblAirline.Size = new Size(328, 21);
            this.lblAirline.TabIndex = 2;
            this.lblAirline.TextAlign = ContentAlignment.TopCenter;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblHouseWeight);
            this.groupBox7.Location = new Point(167, 396);
            this.groupBox7.Margin = new Padding(0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(167, 50);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "HAWB Weight (Kg)";
            // 
            // lblHouseWeight
            // 
            this.lblHouseWeight.Dock = DockStyle.Fill;
            this.lblHouseWeight.Font = new Font("Calibri", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHouseWeight.ForeColor = Color.FromArgb(56, 85, 122);
            this.lblHouseWeight.Location = new Point(3, 16);
            this.lblHouseWeight.Margin = new Padding(0);
            this.lblHouseWeight.Name = "lblHouseWeight";
            this.lblHouseWeight.Size = new Size(161, 31);
            this.lblHouseWeight.TabIndex = 1;
            this.lblHouseWeight.TextAlign = ContentAlignment.TopCenter;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblHousePieces);
            this.groupBox6.Location = new Point(0, 396);
            this.groupBox6.Margin = new Padding(0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(167, 50);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Total No. of HAWB Pieces";
            // 
            // lblHousePieces
            // 
            this.lblHousePieces.Dock = DockStyle.Fill;
            this.lblHousePieces.Font = new Font("Calibri", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHousePieces.ForeColor = Color.FromArgb(56, 85, 122);
            this.lblHousePieces.Location = new Point(3, 16);
            this.lblHousePieces.Margin = new Padding(0);
            this.lblHousePieces.Name = "lblHousePieces";
            this.lblHousePieces.Size = new Size(161, 31);
            this.lblHousePieces.TabIndex = 1;
            this.lblHousePieces.TextAlign = ContentAlignment.TopCenter;
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.lblHawb);
            this.groupBox2.Location = new Point(0, 346);
            this.groupBox2.Margin = new Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(334, 50);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "House Air Waybill No.";
            // 
            // lblHawb
            // 
            this.lblHawb.Dock = DockStyle.Fill;
            this.lblHawb.Font = new Font("Calibri", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHawb.ForeColor = Color.FromArgb(56, 85, 122);
            this.lblHawb.Location = new Point(3, 16);
            this.lblHawb.Margin = new Padding(0);
            this.lblHawb.Name = "lblHawb";
            this.lblHawb.Size = new Size(328, 31);
            this.lblHawb.TabIndex = 1;
            this.lblHawb.TextAlign = ContentAlignment.TopCenter;
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Controls.Add(this.lblMawn);
            this.groupBox1.Location = new Point(0, 143);
            this.groupBox1.Margin = new Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(334, 50);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Master Air Waybill No.";
            // 
            // lblMawn
            // 
            this.lblMawn.Dock = DockStyle.Fill;
            this.lblMawn.Font = new Font("Calibri", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMawn.ForeColor = Color.FromArgb(56, 85, 122);
            this.lblMawn.Location = new Point(3, 16);
            this.lblMawn.Margin = new Padding(0);
            this.lblMawn.Name = "lblMawn";
            this.lblMawn.Size = new Size(328, 31);
            this.lblMawn.TabIndex = 1;
            this.lblMawn.TextAlign = ContentAlignment.TopCenter;
            // 
            // LabelHawbMawbCombinedBarcodedPreview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LabelHawbMawbCombinedBarcodedPreview";
            this.Size = new Size(334, 447);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgHouseBarcode)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgMasterBarcode)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
