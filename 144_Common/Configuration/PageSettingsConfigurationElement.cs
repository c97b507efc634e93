using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Reporting.Common.Configuration
{
    /// <summary>
    /// Encapsulates the Page Settings of a report
    /// </summary>
    [Serializable]
    public class PageSettingsConfigurationElement : ConfigurationElement, IPageSettings
    {
        // page width, page height, top margin, left margin etc in Device Info
        private const string DeviceValues = "<PageWidth>{0}</PageWidth>" +
                                        "<PageHeight>{1}</PageHeight>" +
                                        "<MarginTop>{2}</MarginTop>" +
                                        "<MarginLeft>{3}</MarginLeft>" +
                                        "<MarginRight>{4}</MarginRight>" +
                                        "<MarginBottom>{5}</MarginBottom>";


        // attribute
        [ConfigurationProperty("pageWidth", DefaultValue = "21cm", IsRequired = false)]
        public string PageWidth
        {
            get { return (string)this["pageWidth"]; }
            set { this["pageWidth"] = value; }
        }

        // attribute
        [ConfigurationProperty("pageHeight", DefaultValue = "29.5cm", IsRequired = false)]
        public string PageHeight
        {
            get { return (string)this["pageHeight"]; }
            set { this["pageHeight"] = value; }
        }

        // attribute
        [ConfigurationProperty("marginTop", DefaultValue = "0.8cm", IsRequired = false)]
        public string MarginTop
        {
            get { return (string)this["marginTop"]; }
            set { this["marginTop"] = value; }
        }

        // attribute
        [ConfigurationProperty("marginLeft", DefaultValue = "1cm", IsRequired = false)]
        public string MarginLeft
        {
            get { return (string)this["marginLeft"]; }
            set { this["marginLeft"] = value; }
        }

        // attribute
        [ConfigurationProperty("marginRight", DefaultValue = "1cm", IsRequired = false)]
        public string MarginRight
        {
            get { return (string)this["marginRight"]; }
            set { this["marginRight"] = value; }
        }

        // attribute
        [ConfigurationProperty("marginBottom", DefaultValue = "0.8cm", IsRequired = false)]
        public string MarginBottom
        {
            get { return (string)this["marginBottom"]; }
            set { this["marginBottom"] = value; }
        }

        // attribute
        [ConfigurationProperty("linesPerPage", DefaultValue = "70", IsRequired = false)]
        public string LinesPerPage
        {
            get { return (string)this["linesPerPage"]; }
            set { this["linesPerPage"] = value; }
        }

        // attribute
        [ConfigurationProperty("outputType", DefaultValue = "EMF", IsRequired = false)]
        public string OutputType
        {
            get { return (string)this["outputType"]; }
            set { this["outputType"] = value; }
        }

        // attribute
        [ConfigurationProperty("name", DefaultValue = "", IsKey = true, IsRequired = true)]
        public string ReportName
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }
        
        /// <summary>
        /// Gets the device settings.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// For reports generated to image format, device settings parameter may be passed for reference
        /// to decide about the page size of the image output. This method allows an extender to 
        /// create a device setting string based on report settings.
        /// </remarks>
        public string GetDeviceSettings()
        {
            return string.Format(DeviceValues, PageWidth, PageHeight, MarginTop, MarginLeft, MarginRight, MarginBottom);
        }
    }
}
