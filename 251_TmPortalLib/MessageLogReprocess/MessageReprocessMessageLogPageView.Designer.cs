using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
    partial class MessageReprocessMessageLogPageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gcMessageLog = new DevExpress.XtraGrid.GridControl();
            this.gvMessageLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMessageId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOriginalMessageId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGateway = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProcessUri = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessageType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecipient = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCharacterSet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkflowInstanceId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifiedDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblPaging = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMessageLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessageLog)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gcMessageLog, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPaging, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(881, 579);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gcMessageLog
            // 
            this.gcMessageLog.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcMessageLog.LevelTree
            // 
            this.gcMessageLog.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            new DevExpress.XtraGrid.GridLevelNode() { RelationName = "Level1"}});
            this.gcMessageLog.Location = new System.Drawing.Point(3, 3);
            this.gcMessageLog.MainView = this.gvMessageLog;
            this.gcMessageLog.Name = "gcMessageLog";
            this.gcMessageLog.Size = new System.Drawing.Size(875, 546);
            this.gcMessageLog.TabIndex = 2;
            this.gcMessageLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMessageLog});
            // 
            // gvMessageLog
            // 
            this.gvMessageLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMessageId,
            this.colOriginalMessageId,
            this.colDirection,
            this.colGateway,
            this.colProcessUri,
            this.colMessageType,
            this.colRecipient,
            this.colSender,
            this.colMessage,
            this.colCharacterSet,
            this.colUserId,
            this.colEntityId,
            this.colWorkflowInstanceId,
            this.colState,
            this.colCreatedDateTime,
            this.colModifiedDateTime,
            this.colSentDateTime,
            this.colId});
            this.gvMessageLog.GridControl = this.gcMessageLog;
            this.gvMessageLog.Name = "gvMessageLog";
            this.gvMessageLog.OptionsBehavior.Editable = false;
            this.gvMessageLog.OptionsLayout.Columns.StoreAppearance = true;
            this.gvMessageLog.OptionsLayout.StoreAppearance = true;
            this.gvMessageLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMessageLog.OptionsSelection.UseIndicatorForSelection = false;
            this.gvMessageLog.OptionsView.ColumnAutoWidth = false;
            this.gvMessageLog.OptionsView.ShowAutoFilterRow = true;
            this.gvMessageLog.OptionsView.ShowIndicator = false;
            this.gvMessageLog.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colId, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvMessageLog.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gcMessageLog_FocusedRowChanged);
            // 
            // colMessageId
            // 
            this.colMessageId.FieldName = "MessageId";
            this.colMessageId.Name = "colMessageId";
            this.colMessageId.Width = 105;
            // 
            // colOriginalMessageId
            // 
            this.colOriginalMessageId.FieldName = "OriginalMessageId";
            this.colOriginalMessageId.Name = "colOriginalMessageId";
            this.colOriginalMessageId.Width = 38;
            // 
            // colDirection
            // 
            this.colDirection.FieldName = "Direction";
            this.colDirection.Name = "colDirection";
            this.colDirection.Visible = true;
            this.colDirection.VisibleIndex = 1;
            this.colDirection.Width = 64;
            // 
            // colGateway
            // 
            this.colGateway.FieldName = "Gateway";
            this.colGateway.Name = "colGateway";
            this.colGateway.Visible = true;
            this.colGateway.VisibleIndex = 2;
            this.colGateway.Width = 60;
            // 
            // colProcessUri
            // 
            this.colProcessUri.FieldName = "ProcessUri";
            this.colProcessUri.Name = "colProcessUri";
            this.colProcessUri.Visible = true;
            this.colProcessUri.VisibleIndex = 5;
            this.colProcessUri.Width = 113;
            // 
            // colMessageType
            // 
            this.colMessageType.FieldName = "MessageType";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.Visible = true;
            this.colMessageType.VisibleIndex = 0;
            this.colMessageType.Width = 97;
            // 
            // colRecipient
            // 
            this.colRecipient.FieldName = "Recipient";
            this.colRecipient.Name = "colRecipient";
            this.colRecipient.Visible = true;
            this.colRecipient.VisibleIndex = 4;
            this.colRecipient.Width = 121;
            // 
            // colSender
            // 
            this.colSender.FieldName = "Sender";
            this.colSender.Name = "colSender";
            this.colSender.Visible = true;
            this.colSender.VisibleIndex = 3;
            this.colSender.Width = 106;
            // 
            // colMessage
            // 
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 10;
            this.colMessage.Width = 580;
            // 
            // colCharacterSet
            // 
            this.colCharacterSet.FieldName = "CharacterSet";
            this.colCharacterSet.Name = "colCharacterSet";
            this.colCharacterSet.Width = 20;
            // 
            // colUserId
            // 
            this.colUserId.FieldName = "UserId";
            this.colUserId.Name = "colUserId";
            this.colUserId.Width = 20;
            // 
            // colEntityId
            // 
            this.colEntityId.FieldName = "EntityId";
            this.colEntityId.Name = "colEntityId";
            this.colEntityId.Width = 20;
            // 
            // colWorkflowInstanceId
            // 
            this.colWorkflowInstanceId.FieldName = "WorkflowInstanceId";
            this.colWorkflowInstanceId.Name = "colWorkflowInstanceId";
            this.colWorkflowInstanceId.Width = 21;
            // 
            // colState
            // 
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            this.colState.Visible = true;
            this.colState.VisibleIndex = 6;
            this.colState.Width = 115;
            // 
            // colCreatedDateTime
            // 
            this.colCreatedDateTime.DisplayFormat.FormatString = "G";
            this.colCreatedDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreatedDateTime.FieldName = "CreatedOn";
            this.colCreatedDateTime.Name = "colCreatedDateTime";
            this.colCreatedDateTime.Visible = true;
            this.colCreatedDateTime.VisibleIndex = 7;
            this.colCreatedDateTime.Width = 139;
            // 
            // colModifiedDateTime
            // 
            this.colModifiedDateTime.DisplayFormat.FormatString = "G";
            this.colModifiedDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colModifiedDateTime.FieldName = "ModifiedOn";
            this.colModifiedDateTime.Name = "colModifiedDateTime";
            this.colModifiedDateTime.Visible = true;
            this.colModifiedDateTime.VisibleIndex = 8;
            this.colModifiedDateTime.Width = 125;
            // 
            // colSentDateTime
            // 
            this.colSentDateTime.DisplayFormat.FormatString = "G";
            this.colSentDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSentDateTime.FieldName = "SentOn";
            this.colSentDateTime.Name = "colSentDateTime";
            this.colSentDateTime.Visible = true;
            this.colSentDateTime.VisibleIndex = 9;
            this.colSentDateTime.Width = 125;
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // lblPaging
            // 
            this.lblPaging.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPaging.AutoSize = true;
            this.lblPaging.Location = new System.Drawing.Point(755, 559);
            this.lblPaging.Name = "lblPaging";
            this.lblPaging.Size = new System.Drawing.Size(123, 13);
            this.lblPaging.TabIndex = 3;
            this.lblPaging.Text = "Processing record x of x";
            // 
            // MessageReprocessMessageLogPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MessageReprocessMessageLogPageView";
            this.Size = new System.Drawing.Size(881, 579);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMessageLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessageLog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private GridControl gcMessageLog;
        private GridView gvMessageLog;
        private GridColumn colMessageId;
        private GridColumn colOriginalMessageId;
        private GridColumn colDirection;
        private GridColumn colGateway;
        private GridColumn colProcessUri;
        private GridColumn colMessageType;
        private GridColumn colRecipient;
        private GridColumn colSender;
        private GridColumn colMessage;
        private GridColumn colCharacterSet;
        private GridColumn colUserId;
        private GridColumn colEntityId;
        private GridColumn colWorkflowInstanceId;
        private GridColumn colState;
        private GridColumn colCreatedDateTime;
        private GridColumn colModifiedDateTime;
        private GridColumn colSentDateTime;
        private GridColumn colId;
        private System.Windows.Forms.Label lblPaging;
    }
}
