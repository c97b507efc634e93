/*
 * Applies an XSLT stylesheet, given as text, to XML text and returns the output as a string,
 * logging any failure before rethrowing it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using CYRETIX.Common.Logging;

namespace CYRETIX.Common
{
    public class XsltTransformation
    {
        /// <summary>
        /// GetCurrentMethod runs inside the static initializer here, so DeclaringType is
        /// XsltTransformation and the logger is named for this class.
        /// </summary>
        private static readonly ILoggingService m_Logger 
            = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Transforms the <paramref name="xml"/> using the <paramref name="xslt"/>
        /// </summary>
        public string TransformXml(string xml, string xslt)
        {
            Guard.Check.ArgumentNotNullString(xml, "xml");
            Guard.Check.ArgumentNotNullString(xslt, "xslt");

            var xlsReader = new StringReader(xslt);
            var xmlReader = new StringReader(xml);
            var xslTransform = new XmlTextReader(xlsReader);
            var xmlReaderFinal = new XmlTextReader(xmlReader);
            // With no resolver, neither reader fetches external DTDs or entities referenced by the
            // stylesheet or the input.
            xslTransform.XmlResolver = null;
            xmlReaderFinal.XmlResolver = null;
            var swOutput = new StringWriter();
            var xmlWrite = new XmlTextWriter(swOutput);
            var xslTrans = new XslCompiledTransform();

            // The XmlException and XsltException handlers must stay ahead of the general one; each
            // logs and rethrows with throw; so the original stack trace is kept.
            try
            {
                xslTrans.Load(xslTransform);
                xslTrans.Transform(xmlReaderFinal, xmlWrite);
            }
            catch (XmlException ex)
            {
                m_Logger.ErrorFormat("Could not load XSL transform: {0}", ex);
                throw;
            }
            catch (XsltException ex)
            {
                m_Logger.ErrorFormat("Could not process the XSL: {0}", ex);
                throw;
            }
            catch (Exception ex)
            {
                m_Logger.ErrorFormat("Exception occurred: {0}", ex);
                throw;
            }

            return swOutput.ToString();
        }
    }
}
