/*
 * Builds the print configuration tab. The constructor creates the user control and then looks
 * beside the executing assembly for printers.config and reports.unity.config. When both files
 * exist, an inner print service presenter builds the editing control and later saves the changes.
 * When either is missing, a message label is shown instead. Whichever control results is handed to
 * the user control to fill its host panel. Save reports success only when the inner presenter was
 * created, so a missing file makes saving return false.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Configuration.PrintService;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration.MmcConfiguration.PrintConfiguration
{
    public class PrintConfigurationPresenter : IPrintConfigurationPresenter
    {
        public IPrintConfigurationUserControl PrintConfigurationUserControl { get; private set;}
        
        private IPrintServiceConfigurationPresenter m_PrintServiceConfigurationPresenter;

        public object View 
        { 
            get 
            { 
                return PrintConfigurationUserControl; 
            } 
        }

        public PrintConfigurationPresenter()
        {
            // The user control has to exist before SetPrintConfiguration runs, because that method
            // hands the built control to it.
            PrintConfigurationUserControl = new PrintConfigurationUserControl(this);

            SetPrintConfiguration();
            
            ( (Control)View ).Text = Properties.Resources.PrintConfigurationTabName;
        }

        private void SetPrintConfiguration()
        {
            Control printConfigurationControl;

            FileWrapper printConfigFile = new FileWrapper( PathWrapper.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), "printers.config" ) );
            FileWrapper logConfigFile = new FileWrapper( PathWrapper.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), "reports.unity.config" ) );
            // Both files are required; if either is missing, m_PrintServiceConfigurationPresenter
            // stays null and Save returns false.
            if( printConfigFile.Exists && logConfigFile.Exists )
            {
                m_PrintServiceConfigurationPresenter = new PrintServiceConfigurationPresenter();
                printConfigurationControl = m_PrintServiceConfigurationPresenter.ManageConfiguration( printConfigFile.FullName, logConfigFile.FullName );
            }
            else
            {
                printConfigurationControl = new Label()
                {
                    AutoSize = true,
                    Font =  new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0))),
                    Text = Properties.Resources.UnableToLoadConfigurationFilesMessage
                };
            }

            PrintConfigurationUserControl.SetPrintConfiguration( printConfigurationControl );
        }
        
        public bool Save()
        {
            if( m_PrintServiceConfigurationPresenter == null )
            {
                return false;
            }

            m_PrintServiceConfigurationPresenter.SaveChanges();

            return true;
        }

        /// <summary>
        /// No validation is done here, so the error list is always empty.
        /// </summary>
        public Collection<String> GetErrorList()
        {
            return new Collection<string>();
        }
    }
}
