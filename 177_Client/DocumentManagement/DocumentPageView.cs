/*
 * A DevExpress user control that lists document metadata in a ListView, with toolbar and
 * context-menu buttons bound to presenter commands. Assigning Presenter binds those buttons and
 * reapplies the display mode. DisplayDocuments appends one list item per document. A summary panel
 * fills in when exactly one item is selected. Drag and drop works both ways: dragging selected
 * items out offers temporary file paths from the presenter, dropping files in hands each path to
 * the presenter's import command, and m_IsDraggingFromList stops the list accepting its own drag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IDocumentMetaData = CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore.IDocumentMetaData;

namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    /// <summary>
    /// Page that lists stored documents and lets the user work with them.
    /// </summary>
    public class DocumentPageView : XtraUserControl, IDocumentPageView
    {
        #region Fields

        /// <summary>
        /// Stays null until Presenter is assigned; the double-click, drop and drag handlers all
        /// call through Presenter and assume it has been set.
        /// </summary>
        private IDocumentViewerPresenter m_Presenter;
        /// <summary>
        /// Kept in a field so RefreshDisplayMode can reapply the mode again when the presenter is
        /// assigned.
        /// </summary>
        private DocumentDisplayMode m_CurrentDisplayMode;

        /// <summary>
        /// Written into lblCreatedOn only while exactly one item is selected; otherwise that label
        /// is cleared.
        /// </summary>
        private const string DateCreatedLabelText = "Date Created:";

        // Drag support.
        private Rectangle m_DragRectangle;
        /// <summary>
        /// True only while DoDragDrop runs for a drag started here; DragEnter and DragOver read it
        /// to refuse a drop back onto this list.
        /// </summary>
        private bool m_IsDraggingFromList;

        private IContainer components;
        private ImageList imgLargeImages;
        private ListView lstReports;
        private BarManager bmrDocuments;
        private Bar tbrDocuments;
        private BarButtonItem btnOpen;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarStaticItem bsiDocuments;
        private BarButtonItem btnEmail;
        private BarButtonItem btnContextOpen;
        private BarButtonItem btnContextEmail;
        private PopupMenu mnuDocumentContextMenu;
        private ImageList imgSmallImages;
        private ColumnHeader colDescription;
        private ColumnHeader colType;
        private ColumnHeader colDate;
        private BarSubItem mnuSelectView;
        private BarButtonItem btnLargeIcons;
        private BarButtonItem btnDetails;
        private Panel pnlDocumentSummary;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblDocumentName;
        private Label lblFileType;
        private Label lblCreatedOn;
        private Label lblCreatedDate;
        private PictureBox pictureBox1;
        private BarButtonItem btnAdd;
        private BarButtonItem btnDelete;
        private BarButtonItem btnContextAdd;
        private BarButtonItem btnContextDelete;

        #endregion

        #region Properties

        /// <summary>
        /// Gets/sets the display mode of the document list.
        /// </summary>
        /// <value>The display mode.</value>
        public DocumentDisplayMode DisplayMode
        {
            get { return m_CurrentDisplayMode; }
            set
            {
                // The field is stored before the refresh because RefreshDisplayMode reads the
                // field, not the value.
                m_CurrentDisplayMode = value;
                RefreshDisplayMode();
            }
        }

        /// <summary>
        /// Gets/sets a reference to the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IDocumentViewerPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Buttons are bound again every time a presenter is assigned.
                OnPresenterSet();
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentPageView"/> class.
        /// </summary>
        public DocumentPageView()
        {
            InitializeComponent();
            // Going through the property applies the view immediately; no presenter is needed for
            // this step.
            DisplayMode = DocumentDisplayMode.Details;
            lstReports.SelectedIndexChanged += OnSelectedIndexChanged;

            // Needed for the DragEnter, DragOver and DragDrop handlers wired in
            // InitializeComponent to fire.
            lstReports.AllowDrop = true;
        }

        public string PromptUserForFileName()
        {
            OpenFileDialog dialog = new OpenFileDialog();

            // A cancelled dialog returns an empty string rather than null, so callers should test
            // for empty.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.FileName;
            }

            return string.Empty;
        }

        public void ClearDocuments()
        {
            // Both image lists are cleared with the items so that the next added document gets
            // image index 0 again and indexes stay aligned with the lists.
            lstReports.Items.Clear();
            imgLargeImages.Images.Clear();
            imgSmallImages.Images.Clear();
        }

        public void OverrideButtonIcons(Image addButtonImage,
            Image openButtonImage, Image emailButtonImage, Image deleteButtonImage)
        {
            btnAdd.Glyph = addButtonImage;
            btnOpen.Glyph = openButtonImage;
            btnEmail.Glyph = emailButtonImage;
            btnDelete.Glyph = deleteButtonImage;
        }

        /// <summary>
        /// Displays the list of documents.
        /// </summary>
        /// <param name="documentMetaData">The document meta data.</param>
        public void DisplayDocuments(IEnumerable<IDocumentMetaData> documentMetaData)
        {
            // Items are appended, not replaced, so callers should call ClearDocuments first to
            // avoid duplicates; entries with a null or empty DocumentType are skipped.
            this.SafeInvokeSync(() =>
            {
                SuspendLayout();

                foreach (IDocumentMetaData metaData in documentMetaData.Where(
                    metaData => !string.IsNullOrEmpty(metaData.DocumentType)))
                {
                    AddDocumentsToList(metaData);
                }

                ResumeLayout();
            });
        }

        private void AddDocumentsToList(IDocumentMetaData metaData)
        {
            // Normalises the type to a leading dot for the shell lookups, e.g. "pdf" becomes
            // ".pdf" and ".pdf" is left unchanged.
            string documentType = metaData.DocumentType.StartsWith(".")
                ? metaData.DocumentType
                : string.Format(".{0}", metaData.DocumentType);

            string documentTypeDescription = FileTypeReader.GetShellFileType(documentType);
            // OriginalFileName is preferred and Name is used only when it is null or empty.
            string documentName = string.IsNullOrEmpty(metaData.OriginalFileName)
                ? metaData.Name
                : metaData.OriginalFileName;

            // Read the icon for the file.
            Icon largeIcon = IconReader.GetFileIcon(documentType, IconReader.IconSize.Large, false);
            Icon smallIcon = IconReader.GetFileIcon(documentType,
                IconReader.IconSize.Small, false);

            Image largeImage = largeIcon.ToBitmap();
            Image smallImage = smallIcon.ToBitmap();

            // Both lists receive their image at the same position, so the index Count - 1 taken
            // from the large list also selects the matching small icon in Details view; e.g. the
            // third document added gets index 2 in both.
            imgLargeImages.Images.Add(largeImage);
            imgSmallImages.Images.Add(smallImage);
            ListViewItem item = new ListViewItem(documentName, imgLargeImages.Images.Count - 1)
            {
                Tag = metaData
            };
            // Sub-item order matters: index 1 is the type description and index 2 the date in "g"
            // format, and OnSelectedIndexChanged reads them by these indexes.
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, documentTypeDescription));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item,
                metaData.CreatedOn.ToString("g")));
            lstReports.Items.Add(item);
        }

        private void OnReportsDoubleClick(object sender, EventArgs e)
        {
            // We can assume that the user double-clicked on a selected item.
            // Therefore, a simple call to open the selected entry will suffice.
            Presenter.OpenDocumentCommand.Execute(null);
        }

        /// <summary>
        /// With nothing selected this yields one null element rather than an empty sequence, so
        /// callers must filter nulls, as OnReportsMouseMove does; an item whose Tag is not metadata
        /// also yields null.
        /// </summary>
        public IEnumerable<IDocumentMetaData> GetSelectedDocuments()
        {
            if (lstReports.SelectedItems.Count == 0)
            {
                yield return null;
            }
            else
            {
                foreach (ListViewItem item in lstReports.SelectedItems)
                {
                    yield return item.Tag as IDocumentMetaData;
                }
            }
        }

        private void OnLargeIconsButtonClick(object sender, ItemClickEventArgs e)
        {
            DisplayMode = DocumentDisplayMode.LargeIcons;
        }

        private void OnDetailsButtonClick(object sender, ItemClickEventArgs e)
        {
            DisplayMode = DocumentDisplayMode.Details;
        }


        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewItem selectedItem = null;
            // Zero or several selected items both fall through to clearing the summary panel.
            if (lstReports.SelectedItems.Count == 1)
            {
                selectedItem = lstReports.SelectedItems[0];
            }

            if (selectedItem == null)
            {
                lblDocumentName.Text = null;
                lblFileType.Text = null;
                lblCreatedDate.Text = null;
                lblCreatedOn.Text = null;
                pictureBox1.Image = null;
                return;
            }
            lblDocumentName.Text = selectedItem.Text;
            lblFileType.Text = selectedItem.SubItems[1].Text;
            lblCreatedDate.Text = selectedItem.SubItems[2].Text;
            lblCreatedOn.Text = DateCreatedLabelText;
            // Shows the 32x32 large icon, which the picture box stretches to 64x64.
            pictureBox1.Image = imgLargeImages.Images[selectedItem.ImageIndex];
        }

        private void OnPresenterSet()
        {
            // Open and e-mail are each bound to both a toolbar button and a context-menu item, so
            // both entry points run the same command.
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenDocumentCommand, btnOpen);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenDocumentCommand, btnContextOpen);
            BarItemClickedCommandBinder.Bind(m_Presenter.SendToCommand, btnEmail);
            BarItemClickedCommandBinder.Bind(m_Presenter.SendToCommand, btnContextEmail);
            BarItemClickedCommandBinder.Bind(m_Presenter.AddDocument, btnAdd);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteDocument, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.AddDocument, btnContextAdd);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteDocument, btnContextDelete);

            RefreshDisplayMode();
        }

        private void RefreshDisplayMode()
        {
            // None and any unrecognised value fall back to Details, the same as Details itself.
            switch (m_CurrentDisplayMode)
            {
                case DocumentDisplayMode.Details:
                    lstReports.View = View.Details;
                    break;
                case DocumentDisplayMode.LargeIcons:
                    lstReports.View = View.LargeIcon;
                    // Large icons are 32x32, matching the size set on imgLargeImages in
                    // InitializeComponent.
                    lstReports.LargeImageList.ImageSize = new Size(32, 32);
                    break;
                case DocumentDisplayMode.None:
                    lstReports.View = View.Details;
                    break;
                default:
                    lstReports.View = View.Details;
                    break;
            }
        }

        private void OnReportsDragEnter(object sender, DragEventArgs e)
        {
            // Outside drags are offered Copy; a drag that started in this list gets None.
            e.Effect = m_IsDraggingFromList ? DragDropEffects.None : DragDropEffects.Copy;
        }

        private void OnReportsDragDrop(object sender, DragEventArgs e)
        {
            // Only file-drop data is handled; any other format returns without doing anything.
            string[] filePaths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (filePaths == null)
            {
                return;
            }

            foreach (string filePath in filePaths)
            {
                // Each dropped path is passed to the import command separately, in the order
                // given.
                Presenter.ImportDocument.Execute(filePath);
            }
        }

        private void OnReportsMouseDown(object sender, MouseEventArgs e)
        {
            // Prepare for a possible drag operation.
            Size dragSize = SystemInformation.DragSize;
            // Builds a rectangle of the system drag size centred on the press point; e.g. a 4x4
            // drag size and a press at (100,50) give a rectangle at (98,48) of size 4x4. A drag
            // starts only once the pointer leaves it.
            m_DragRectangle = new Rectangle(
             new Point(e.X - (dragSize.Width / 2),
                 e.Y - (dragSize.Height / 2)), dragSize);
        }

        private void OnReportsMouseMove(object sender, MouseEventArgs e)
        {
            // Requires the left button, a rectangle recorded by MouseDown and not yet cleared by
            // MouseUp, and movement outside that rectangle.
            if ((e.Button == MouseButtons.Left) &&
                (m_DragRectangle != Rectangle.Empty) &&
                (!m_DragRectangle.Contains(e.X, e.Y)))
            {
                // Drops the null that GetSelectedDocuments yields when nothing is selected, so an
                // empty selection starts no drag.
                List<IDocumentMetaData> documents = GetSelectedDocuments()
                    .Where(document => document != null).ToList();
                if (!documents.Any())
                {
                    return;
                }

                // The presenter supplies file paths for the selected documents, and they go on the
                // data object as a file-drop list so drop targets receive files.
                IList<string> filePaths = Presenter.GetTemporaryDocumentPathList(documents.ToList());

                DataObject dataObject = new DataObject(DataFormats.FileDrop, filePaths.ToArray());
                // The flag is set before the blocking DoDragDrop call and cleared in finally, so
                // later external drops are accepted even if the drag throws.
                m_IsDraggingFromList = true;
                try
                {
                    lstReports.DoDragDrop(dataObject, DragDropEffects.Copy);
                }
                finally
                {
                    m_IsDraggingFromList = false;
                }
            }
        }

        private void OnReportsMouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the rectangle means a later left-button move without a fresh MouseDown
            // cannot start a drag.
            m_DragRectangle = Rectangle.Empty;
        }

        private void OnReportsDragOver(object sender, DragEventArgs e)
        {
            e.Effect = m_IsDraggingFromList ? DragDropEffects.None : DragDropEffects.Copy;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the image lists, bar manager and popup menu created with it, so
            // disposing it releases them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, wires the list's mouse, drag and double-click events and the two view
        /// buttons, and orders the columns Description, Type, Date to match the sub-items; Add,
        /// Open, E-mail and Delete get their behaviour only later from OnPresenterSet.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            imgLargeImages = new ImageList(components);
            lstReports = new ListView();
            colDescription = new ColumnHeader();
            colType = new ColumnHeader();
            colDate = new ColumnHeader();
            imgSmallImages = new ImageList(components);
            bmrDocuments = new BarManager(components);
            mnuDocumentContextMenu = new PopupMenu(components);
            btnContextOpen = new BarButtonItem();
            btnContextEmail = new BarButtonItem();
            btnContextAdd = new BarButtonItem();
            btnContextDelete = new BarButtonItem();
            tbrDocuments = new Bar();
            bsiDocuments = new BarStaticItem();
            btnAdd = new BarButtonItem();
            btnOpen = new BarButtonItem();
            btnEmail = new BarButtonItem();
            btnDelete = new BarButtonItem();
            mnuSelectView = new BarSubItem();
            btnLargeIcons = new BarButtonItem();
            btnDetails = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            pnlDocumentSummary = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblDocumentName = new Label();
            lblFileType = new Label();
            lblCreatedOn = new Label();
            lblCreatedDate = new Label();
            pictureBox1 = new PictureBox();
            ((ISupportInitialize)bmrDocuments).BeginInit();
            ((ISupportInitialize)mnuDocumentContextMenu).BeginInit();
            pnlDocumentSummary.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            //
            // imgLargeImages
            //
            imgLargeImages.ColorDepth = ColorDepth.Depth8Bit;
            imgLargeImages.ImageSize = new Size(32, 32);
            imgLargeImages.TransparentColor = Color.Transparent;
            //
            // lstReports
            //
            lstReports.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstReports.Columns.AddRange(new[] { colDescription, colType, colDate });
            lstReports.FullRowSelect = true;
            lstReports.LargeImageList = imgLargeImages;
            lstReports.Location = new Point(0, 26);
            lstReports.Name = "lstReports";
            bmrDocuments.SetPopupContextMenu(lstReports, mnuDocumentContextMenu);
            lstReports.Size = new Size(552, 262);
            lstReports.SmallImageList = imgSmallImages;
            lstReports.TabIndex = 0;
            lstReports.UseCompatibleStateImageBehavior = false;
            lstReports.View = View.Details;
            lstReports.DragDrop += OnReportsDragDrop;
            lstReports.DragEnter += OnReportsDragEnter;
            lstReports.DoubleClick += OnReportsDoubleClick;
            lstReports.MouseDown += OnReportsMouseDown;
            lstReports.MouseMove += OnReportsMouseMove;
            lstReports.MouseUp += OnReportsMouseUp;
            lstReports.DragOver += OnReportsDragOver;
            //
            // colDescription
            //
            colDescription.Text = "Description";
            colDescription.Width = 300;
            //
            // colType
            //
            colType.Text = "Type";
            colType.Width = 120;
            //
            // colDate
            //
            colDate.Text = "Date";
            colDate.Width = 120;
            //
            // imgSmallImages
            //
            imgSmallImages.ColorDepth = ColorDepth.Depth8Bit;
            imgSmallImages.ImageSize = new Size(16, 16);
            imgSmallImages.TransparentColor = Color.Transparent;
            //
            // bmrDocuments
            //
            bmrDocuments.Bars.AddRange(new[] { tbrDocuments });
            bmrDocuments.DockControls.Add(barDockControlTop);
            bmrDocuments.DockControls.Add(barDockControlBottom);
            bmrDocuments.DockControls.Add(barDockControlLeft);
            bmrDocuments.DockControls.Add(barDockControlRight);
            bmrDocuments.Form = this;
            bmrDocuments.Items.AddRange(new BarItem[]
            {
                btnOpen, bsiDocuments, btnAdd, btnEmail, btnContextOpen, btnContextEmail,
                btnDelete, mnuSelectView, btnLargeIcons, btnDetails, btnContextAdd, btnContextDelete
            });
            bmrDocuments.MaxItemId = 13;
            //
            // mnuDocumentContextMenu
            //
            mnuDocumentContextMenu.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(btnContextOpen),
                new LinkPersistInfo(btnContextEmail),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnContextAdd, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnContextDelete, BarItemPaintStyle.CaptionGlyph)
            });
            mnuDocumentContextMenu.Manager = bmrDocuments;
            mnuDocumentContextMenu.Name = "mnuDocumentContextMenu";
            //
            // btnContextOpen
            //
            btnContextOpen.Caption = "Open";
            btnContextOpen.Glyph = Properties.Resources.openDocument;
            btnContextOpen.Id = 3;
            btnContextOpen.Name = "btnContextOpen";
            btnContextOpen.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            //
            // btnContextEmail
            //
            btnContextEmail.Caption = "E-mail";
            btnContextEmail.Glyph = Properties.Resources.email_attach;
            btnContextEmail.Id = 4;
            btnContextEmail.Name = "btnContextEmail";
            btnContextEmail.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            //
            // btnContextAdd
            //
            btnContextAdd.Caption = "Add";
            btnContextAdd.Id = 11;
            btnContextAdd.Name = "btnContextAdd";
            //
            // btnContextDelete
            //
            btnContextDelete.Caption = "Delete";
            btnContextDelete.Glyph = Properties.Resources.bullet_cross;
            btnContextDelete.Id = 12;
            btnContextDelete.Name = "btnContextDelete";
            //
            // tbrDocuments
            //
            tbrDocuments.BarName = "Main menu";
            tbrDocuments.DockCol = 0;
            tbrDocuments.DockRow = 0;
            tbrDocuments.DockStyle = BarDockStyle.Top;
            tbrDocuments.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(bsiDocuments),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnAdd, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(btnOpen),
                new LinkPersistInfo(btnEmail),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnDelete, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(mnuSelectView)
            });
            tbrDocuments.OptionsBar.AllowQuickCustomization = false;
            tbrDocuments.OptionsBar.DrawDragBorder = false;
            tbrDocuments.OptionsBar.DrawSizeGrip = true;
            tbrDocuments.OptionsBar.RotateWhenVertical = false;
            tbrDocuments.OptionsBar.UseWholeRow = true;
            tbrDocuments.Text = "Main menu";
            //
            // bsiDocuments
            //
            bsiDocuments.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            bsiDocuments.Appearance.Options.UseFont = true;
            bsiDocuments.Border = BorderStyles.Default;
            bsiDocuments.Caption = "Documents:";
            bsiDocuments.Id = 1;
            bsiDocuments.Name = "bsiDocuments";
            bsiDocuments.TextAlignment = StringAlignment.Near;
            //
            // btnAdd
            //
            btnAdd.Caption = "Add";
            btnAdd.Glyph = Properties.Resources.add;
            btnAdd.Id = 9;
            btnAdd.Name = "btnAdd";
            //
            // btnOpen
            //
            btnOpen.Caption = "Open";
            btnOpen.Glyph = Properties.Resources.openDocument;
            btnOpen.Id = 0;
            btnOpen.Name = "btnOpen";
            btnOpen.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            //
            // btnEmail
            //
            btnEmail.Caption = "E-mail";
            btnEmail.Glyph = Properties.Resources.email_attach;
            btnEmail.Id = 2;
            btnEmail.Name = "btnEmail";
            btnEmail.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            //
            // btnDelete
            //
            btnDelete.Caption = "Delete";
            btnDelete.Glyph = Properties.Resources.bullet_cross;
            btnDelete.Id = 10;
            btnDelete.Name = "btnDelete";
            //
            // mnuSelectView
            //
            mnuSelectView.Alignment = BarItemLinkAlignment.Right;
            mnuSelectView.Caption = "Select View";
            mnuSelectView.Id = 5;
            mnuSelectView.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(btnLargeIcons),
                new LinkPersistInfo(btnDetails)
            });
            mnuSelectView.Name = "mnuSelectView";
            //
            // btnLargeIcons
            //
            btnLargeIcons.Caption = "Large Icons";
            btnLargeIcons.Glyph = Properties.Resources.images;
            btnLargeIcons.Id = 6;
            btnLargeIcons.Name = "btnLargeIcons";
            btnLargeIcons.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            btnLargeIcons.ItemClick += OnLargeIconsButtonClick;
            //
            // btnDetails
            //
            btnDetails.Caption = "Details";
            btnDetails.Glyph = Properties.Resources.details;
            btnDetails.Id = 7;
            btnDetails.Name = "btnDetails";
            btnDetails.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            btnDetails.ItemClick += OnDetailsButtonClick;
            //
            // barDockControlTop
            //
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(552, 31);
            //
            // barDockControlBottom
            //
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 361);
            barDockControlBottom.Size = new Size(552, 0);
            //
            // barDockControlLeft
            //
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Size = new Size(0, 330);
            //
            // barDockControlRight
            //
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(552, 31);
            barDockControlRight.Size = new Size(0, 330);
            //
            // pnlDocumentSummary
            //
            pnlDocumentSummary.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlDocumentSummary.BackColor = Color.AliceBlue;
            pnlDocumentSummary.Controls.Add(tableLayoutPanel1);
            pnlDocumentSummary.Controls.Add(pictureBox1);
            pnlDocumentSummary.Location = new Point(0, 288);
            pnlDocumentSummary.Name = "pnlDocumentSummary";
            pnlDocumentSummary.Size = new Size(552, 70);
            pnlDocumentSummary.TabIndex = 5;
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            tableLayoutPanel1.Controls.Add(lblDocumentName, 0, 0);
            tableLayoutPanel1.Controls.Add(lblFileType, 0, 1);
            tableLayoutPanel1.Controls.Add(lblCreatedOn, 1, 0);
            tableLayoutPanel1.Controls.Add(lblCreatedDate, 2, 0);
            tableLayoutPanel1.Location = new Point(73, 8);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tableLayoutPanel1.Size = new Size(476, 54);
            tableLayoutPanel1.TabIndex = 3;
            //
            // lblDocumentName
            //
            lblDocumentName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDocumentName.AutoSize = true;
            lblDocumentName.Font = new Font("Tahoma", 10f);
            lblDocumentName.Location = new Point(3, 10);
            lblDocumentName.Name = "lblDocumentName";
            lblDocumentName.Size = new Size(0, 17);
            lblDocumentName.TabIndex = 1;
            //
            // lblFileType
            //
            lblFileType.AutoSize = true;
            lblFileType.Location = new Point(3, 27);
            lblFileType.Name = "lblFileType";
            lblFileType.Size = new Size(0, 13);
            lblFileType.TabIndex = 2;
            //
            // lblCreatedOn
            //
            lblCreatedOn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblCreatedOn.AutoSize = true;
            lblCreatedOn.Location = new Point(360, 14);
            lblCreatedOn.Name = "lblCreatedOn";
            lblCreatedOn.Size = new Size(0, 13);
            lblCreatedOn.TabIndex = 3;
            //
            // lblCreatedDate
            //
            lblCreatedDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblCreatedDate.AutoSize = true;
            lblCreatedDate.Location = new Point(366, 14);
            lblCreatedDate.Name = "lblCreatedDate";
            lblCreatedDate.Size = new Size(0, 13);
            lblCreatedDate.TabIndex = 4;
            //
            // pictureBox1
            //
            pictureBox1.Location = new Point(3, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(64, 64);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            //
            // DocumentPageView
            //
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlDocumentSummary);
            Controls.Add(lstReports);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "DocumentPageView";
            Size = new Size(552, 361);
            ((ISupportInitialize)bmrDocuments).EndInit();
            ((ISupportInitialize)mnuDocumentContextMenu).EndInit();
            pnlDocumentSummary.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
