/*
 * Shows an XML message as indented, read-only text in a memo editor, with a button that copies all
 * of it to the clipboard. SetPresenter stores the presenter both in the base class's
 * BaseHostPresenter and in a local field. SetXmlMessageContent then passes the string through
 * FormatXmlMessage, which parses it into an XmlDocument, writes it back through an indenting
 * XmlTextWriter into a memory stream and reads the result back as text for the memo. The copy
 * button selects the whole memo first, so what is copied does not depend on the user's selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    internal class CtcXmlMessageContentView : BaseAsynchronousDataView, ICtcXmlMessageContentView, IBaseAsynchronousDataView
    {
        #region Private Properties

        private ICtcXmlMessageContentPresenter m_Presenter;

        #endregion

        #region Controls

        private IContainer components;
        private MemoEdit memXmlContent;
        private SimpleButton btnCopy;

        #endregion

        # region Public Interface
        public CtcXmlMessageContentView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetPresenter(ICtcXmlMessageContentPresenter presenter)
        {
            BaseHostPresenter = presenter;
            m_Presenter = presenter;
        }

        public void SetXmlMessageContent(string xmlMessage)
        {
            // A string that is not well-formed XML makes LoadXml throw inside FormatXmlMessage;
            // the exception reaches the caller and the memo keeps its previous text.
            memXmlContent.Text = FormatXmlMessage(xmlMessage);
        }
        #endregion
     

        #region EventInvokedMethods

        private string FormatXmlMessage(string xml)
        {
            //Create Memory Streams
            MemoryStream ms = new MemoryStream();

            //Create XmlTextWriter that will generate xml and format it
            XmlTextWriter xw = new XmlTextWriter(ms, Encoding.Unicode);
            //Create XMLDocument to contain xml string to be formatted
            XmlDocument xd = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs referenced
            // by the XML.
            xd.XmlResolver = null;
            //Load the xml into XMLDocument
            xd.LoadXml(xml);
            //Set XML writer to format the xml
            xw.Formatting = Formatting.Indented;
            //Write template content
            xd.WriteContentTo(xw);
            //Flush Stream
            xw.Flush();
            // The writer leaves the stream positioned after its last byte, so the position reset
            // below is needed; without it ReadToEnd would return an empty string.
            ms.Flush();
            //Position to start of stream
            ms.Position = 0;
            //Extract formatted xml from memory stream
            StreamReader sr = new StreamReader(ms);
            // The writer encoded UTF-16 and wrote a byte order mark, which this reader detects, so
            // the indented text decodes correctly.
            string formattedXml = sr.ReadToEnd();
            //Close the memory stream and xml writer
            ms.Close();
            xw.Close();
            return formattedXml;
        }

        /// <summary>
        /// Wired to btnCopy.Click in InitializeComponent.
        /// </summary>
        private void CopyToClipBoard(object sender, EventArgs e)
        {
            memXmlContent.SelectAll();
            memXmlContent.Copy();
        }

        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The memo is anchored on all four sides and grows with the control, while the copy button
        /// is anchored bottom-right so it stays below the memo's lower right corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.memXmlContent = new MemoEdit();
            this.btnCopy = new SimpleButton();
            ((ISupportInitialize)(this.memXmlContent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memXmlContent
            // 
            this.memXmlContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.memXmlContent.Location = new Point(8, 8);
            this.memXmlContent.Name = "memXmlContent";
            this.memXmlContent.Properties.Appearance.BackColor = Color.White;
            this.memXmlContent.Properties.Appearance.Options.UseBackColor = true;
            this.memXmlContent.Properties.ReadOnly = true;
            this.memXmlContent.Size = new Size(384, 289);
            this.memXmlContent.TabIndex = 4;
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCopy.Location = new Point(279, 303);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(113, 23);
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.Click += new EventHandler(this.CopyToClipBoard);
            // 
            // CtcXmlMessageContentView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.memXmlContent);
            this.Name = "CtcXmlMessageContentView";
            this.Size = new Size(403, 334);
            ((ISupportInitialize)(this.memXmlContent.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
