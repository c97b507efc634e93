/*
 * Shows a raw XML message re-indented in a read-only memo box and copies the whole text on
 * request. The presenter pushes content in through SetXmlMessageContent after registering itself
 * with SetPresenter.
 */
using System;
using System.IO;
using System.Text;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using System.Windows.Forms;
using System.Xml;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
    internal partial class IcsXmlMessageContentView : BaseAsynchronousDataView, IIcsXmlMessageContentView
    {
        private IIcsXmlMessageContentPresenter m_Presenter;

        public IcsXmlMessageContentView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetPresenter(IIcsXmlMessageContentPresenter presenter)
        {
            BaseHostPresenter = presenter;
            m_Presenter = presenter;
        }

        public void SetXmlMessageContent(string xmlMessage)
        {
            memXmlContent.Text = FormatXmlMessage(xmlMessage);
        }

        /// <summary>
        /// Reformats by loading into an XmlDocument, writing it indented as UTF-16 into memory and
        /// reading the text back; invalid XML makes LoadXml throw to the caller.
        /// </summary>
        private string FormatXmlMessage(string xml)
        {
            var ms = new MemoryStream();
            var writer = new XmlTextWriter(ms, Encoding.Unicode);
            var xmlDoc = new XmlDocument();
            // With no resolver, external resources referenced by the document are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            writer.Formatting = Formatting.Indented;

            xmlDoc.WriteContentTo(writer);
            writer.Flush();
            ms.Flush();
            // The writer is flushed first and the stream rewound so the reader starts at the
            // beginning and sees all written output.
            ms.Position = 0;

            var formattedXml = new StreamReader(ms).ReadToEnd();

            ms.Close();
            writer.Close();

            return formattedXml;
        }

        private void CopyToClipBoard(object sender, EventArgs e)
        {
            // Selecting everything first makes Copy take the full text instead of any partial
            // selection the user made.
            memXmlContent.SelectAll();
            memXmlContent.Copy();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
