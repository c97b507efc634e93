/*
 * Loads, shows and saves the printer settings section of the server print client's
 * printers.config. Setup makes sure the server PrintClient folder holds printers.config and
 * Reports.unity.config, copying them from the Sequoia Print Client folder when they are missing.
 * It then opens printers.config as a mapped configuration, reads report names from
 * Reports.unity.config and hands the section to three subordinate presenters for reports, roles
 * and badges, each hosted as a view. SaveChanges rebuilds the section's printer list from the
 * default printer and the subordinate presenters and writes the file; the default printer is
 * shared state that the view updates through UpdateDefaultPresenter.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
using CYRETIX.Sequoia.Common.Configuration.PrintService;
using CYRETIX.Sequoia.Common.Configuration.PrintService.BadgeSettings;
using CYRETIX.Sequoia.Common.Configuration.PrintService.ReportSettings;
using CYRETIX.Sequoia.Common.Configuration.PrintService.RoleSettings;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public class PrintServiceConfigurationPresenter : IPrintServiceConfigurationPresenter
    {
        /// <summary>
        /// Set by the first subordinate presenter that reports one, by UpdateDefaultPresenter, or
        /// to a fallback with an empty name and one copy; it is saved only when its name isn't
        /// empty.
        /// </summary>
        private PrinterSetting m_DefaultPrinter;
        private const String SectionName = "printerSettings";
        private const string PrintServiceConfigurationFileName = "printers.config";
        private const string ReportingConfigFileName = "Reports.unity.config";

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private IPrintServiceConfigurationView m_View;
        /// <summary>
        /// Non-null once Setup has opened printers.config; from then on Setup returns true at once,
        /// without reloading the file or rebuilding views.
        /// </summary>
        protected System.Configuration.Configuration ConfigurationController { get; private set; }

        protected PrinterSettingConfigurationSection ConfigurationSection { get; private set; }

        protected BindingSource ViewBindingSource { get; private set; }
        public Object View { get { return m_View; } }

        /// <summary>
        /// Filled once, in report, role, badge order; that order decides which presenter's default
        /// printer wins, and it also sets the order of hosted views and of saves.
        /// </summary>
        private readonly List<IPrinterConfigurationPresenter> m_SubordinatePresenters = new List<IPrinterConfigurationPresenter>();
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IMessageBoxWrapper m_MessageBoxWrapper;
        private string m_RootCyretixDirectory;

        /// <summary>
        /// Only SaveChanges adds to this list here, for save failures other than configuration
        /// errors, and it still returns true in that case.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        public PrintServiceConfigurationPresenter(IFileSystemFactory fileSystemFactory, IMessageBoxWrapper messageBoxWrapper)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_MessageBoxWrapper = messageBoxWrapper;
        }

        // ReSharper disable once UnusedMember.Global
        public void SetView( IPrintServiceConfigurationView view )
        {
            // The view receives this presenter back so its events can reach it; this must run
            // before Setup, because Setup's messages go through m_View.
            m_View = view;
            m_View.SetPresenter( this );
        }

        /// <summary>
        /// Returns false only when a folder or file can't be provided, after showing the reason in
        /// the view. It returns true otherwise, including when no usable printer settings section
        /// loads, in which case no subordinate views are built.
        /// </summary>
        public bool Setup( string rootCyretixDirectory, InstallType installationType )
        {
            m_RootCyretixDirectory = rootCyretixDirectory;
            // The root is combined with Sequoia Server and then with PrintClient, so a root R
            // gives R\Sequoia Server\PrintClient.
            var serverPrintClientDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper( PathWrapper.Combine( PathWrapper.Combine( m_RootCyretixDirectory, @"Sequoia Server" ), @"PrintClient" ) );

            // The root is stored before this check, so a repeated call still updates it while
            // returning without touching the loaded configuration.
            if( ConfigurationController != null )
            {
                return true;
            }

            // A missing folder is created only for upgrades whose two source files are both
            // present; otherwise Setup stops here and returns false.
            if( !DoesPrintClientFolderExist( serverPrintClientDirectoryWrapper ) )
            {
                if( !CreateServerPrintClientFolder( installationType, serverPrintClientDirectoryWrapper ) )
                {
                    return false;
                }
            }

            // The two copies run in this order, and each is skipped when its file is already in
            // the server folder, so existing files are never overwritten.
            if( !CopyPrintConfigToServerPrintClient( serverPrintClientDirectoryWrapper ) )
            {
                return false;
            }

            if( !CopyReportConfigToServerPrintClient( serverPrintClientDirectoryWrapper ) )
            {
                return false;
            }

            var printServiceConfigurationFullFilePath = PathWrapper.Combine( serverPrintClientDirectoryWrapper.FullName, PrintServiceConfigurationFileName );
            var reportUnityConfigFile = PathWrapper.Combine( serverPrintClientDirectoryWrapper.FullName, ReportingConfigFileName );

            // Runs on every Setup that gets this far and rewrites the file before it is opened as
            // a configuration, so the loaded section sees the replaced text.
            UpdateErtsReleaseNoteStringInConfig( printServiceConfigurationFullFilePath );

            this.ConfigurationController = LoadConfiguration( printServiceConfigurationFullFilePath );
            this.ConfigurationSection = LoadSection( this.ConfigurationController );

            // Null when a printerSettings section exists but isn't a
            // PrinterSettingConfigurationSection.
            if( this.ConfigurationSection == null )
            {
                return true;
            }

            var reportNames = this.GetReportNames( reportUnityConfigFile );
            // Guarded so that the three subordinate presenters are created only once; all three
            // receive the same report name list object.
            if( !m_SubordinatePresenters.Any() )
            {
                m_SubordinatePresenters.Add( new ReportViewPresenter( reportNames ) );
                m_SubordinatePresenters.Add( new RoleViewPresenter( reportNames ) );
                m_SubordinatePresenters.Add( new BadgeViewPresenter( reportNames ) );
            }

            // Order matters: ParseConfiguration settles the default printer that MakeView later
            // passes to the view.
            this.ParseConfiguration( this.ConfigurationSection );
            this.SetViewBindingSource( this.ConfigurationSection );
            this.MakeView();

            return true;
        }

        /// <summary>
        /// True when Reports.unity.config is already in the server folder or has been copied there
        /// from Sequoia Print Client; false, after a message, when the source is missing too.
        /// </summary>
        private bool CopyReportConfigToServerPrintClient( IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            if( DoesReportsConfigExist( serverPrintClientDirectoryWrapper ) )
            {
                return true;
            }

            if( !DoesReportsConfigExistInSequoiaPrintClient() )
            {
                DisplayInformationView( "Reports.unity.config was not found." );
                return false;
            }

            CopyReportsConfigToPrintClient( serverPrintClientDirectoryWrapper );
            return true;
        }

        private bool CopyPrintConfigToServerPrintClient( IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            if( DoesPrintConfigExist( serverPrintClientDirectoryWrapper ) )
            {
                return true;
            }

            if( !DoesPrintConfigExistInSequoiaPrintClient() )
            {
                DisplayInformationView( "printers.config was not found." );
                return false;
            }

            CopyPrintConfigToPrintClient( serverPrintClientDirectoryWrapper );
            return true;
        }

        /// <summary>
        /// Fresh installs get a message to configure printers later and a false result, and nothing
        /// is created. Upgrades need both source files before the folder is created, so that the
        /// copies which follow in Setup find them.
        /// </summary>
        private bool CreateServerPrintClientFolder( InstallType installationType, IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            if( installationType == InstallType.Fresh )
            {
                DisplayInformationView( "Please configure the printer after the installation is completed." );
                return false;
            }

            if( !DoesPrintConfigExistInSequoiaPrintClient() )
            {
                DisplayInformationView( "printers.config was not found." );
                return false;
            }

            if( !DoesReportsConfigExistInSequoiaPrintClient() )
            {
                DisplayInformationView( "Reports.unity.config was not found." );
                return false;
            }

            CreatePrintClientFolder( serverPrintClientDirectoryWrapper );
            return true;
        }

        /// <summary>
        /// Clears the hosted subordinate views and hosts a single information view with the text
        /// and an empty name and description, so the message replaces any tabs already shown.
        /// </summary>
        private void DisplayInformationView( string information )
        {
            Logger.Debug( x => x.Message( "Information: {0}", information ) );
            m_View.ClearSubordinateViews();
            var informationView = new InformationView();
            informationView.SetText( information );
            m_View.HostSubordinateView( informationView, String.Empty, String.Empty );
        }

        private void UpdateErtsReleaseNoteStringInConfig( string printServiceConfigurationFullFilePath )
        {
            var fileWrapper = new FileWrapper( printServiceConfigurationFullFilePath );

            if( !fileWrapper.Exists )
            {
                throw new FileNotFoundException( printServiceConfigurationFullFilePath );
            }

            // A plain text replacement over the whole file in which case must match; the file is
            // written back even when no occurrence is found.
            var newPrintServiceConfigurationFileContents = fileWrapper
                                                          .ReadAllText()
                                                          .Replace( "ErtsReleaseNote", "QuanebexReleaseNote" );

            fileWrapper.WriteAllText( newPrintServiceConfigurationFileContents );
        }

        /// <summary>
        /// Checks the top level of Sequoia Print Client under the root for printers.config; the
        /// next method does the same for Reports.unity.config.
        /// </summary>
        private bool DoesPrintConfigExistInSequoiaPrintClient()
        {
            var printServiceClientDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper( PathWrapper.Combine( m_RootCyretixDirectory, @"Sequoia Print Client" ) );

            return printServiceClientDirectoryWrapper != null && printServiceClientDirectoryWrapper.Exists &&
                   printServiceClientDirectoryWrapper.GetFiles( PrintServiceConfigurationFileName, SearchOption.TopDirectoryOnly ).Any();
        }

        private bool DoesReportsConfigExistInSequoiaPrintClient()
        {
            var printServiceClientDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper( PathWrapper.Combine( m_RootCyretixDirectory, @"Sequoia Print Client" ) );

            return printServiceClientDirectoryWrapper != null && printServiceClientDirectoryWrapper.Exists &&
                   printServiceClientDirectoryWrapper.GetFiles( ReportingConfigFileName, SearchOption.TopDirectoryOnly ).Any();
        }

        private bool DoesPrintConfigExist( IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            return serverPrintClientDirectoryWrapper != null && serverPrintClientDirectoryWrapper.Exists &&
                   serverPrintClientDirectoryWrapper.GetFiles( PrintServiceConfigurationFileName, SearchOption.TopDirectoryOnly ).Any();
        }

        private bool DoesReportsConfigExist( IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            return serverPrintClientDirectoryWrapper != null && serverPrintClientDirectoryWrapper.Exists &&
                   serverPrintClientDirectoryWrapper.GetFiles( ReportingConfigFileName, SearchOption.TopDirectoryOnly ).Any();
        }

        /// <summary>
        /// Only the folder itself is tested here; the files inside it are checked separately.
        /// </summary>
        private bool DoesPrintClientFolderExist( IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            return serverPrintClientDirectoryWrapper != null && serverPrintClientDirectoryWrapper.Exists;
        }

        private void CreatePrintClientFolder( IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            if( serverPrintClientDirectoryWrapper != null && serverPrintClientDirectoryWrapper.Exists )
            {
                return;
            }

            serverPrintClientDirectoryWrapper?.Create();
        }

        /// <summary>
        /// Copies printers.config from Sequoia Print Client into the server folder; callers check
        /// first that the source exists, and a missing source throws FileNotFoundException.
        /// </summary>
        private void CopyPrintConfigToPrintClient( IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            var sequoiaPrintClientDirectory = m_FileSystemFactory.GetDirectoryWrapper( PathWrapper.Combine( m_RootCyretixDirectory, @"Sequoia Print Client" ) );

            var printServiceConfigurationFullFilePath = "";
            if( sequoiaPrintClientDirectory != null && sequoiaPrintClientDirectory.Exists && sequoiaPrintClientDirectory.GetFiles( PrintServiceConfigurationFileName, SearchOption.TopDirectoryOnly ).Any() )
            {
                printServiceConfigurationFullFilePath = PathWrapper.Combine( sequoiaPrintClientDirectory.FullName, PrintServiceConfigurationFileName );
            }

            var printServiceConfigFileWrapper = new FileWrapper( printServiceConfigurationFullFilePath );
            if( !printServiceConfigFileWrapper.Exists )
            {
                throw new FileNotFoundException( printServiceConfigurationFullFilePath );
            }

            printServiceConfigFileWrapper.Copy( PathWrapper.Combine( serverPrintClientDirectoryWrapper.FullName, PrintServiceConfigurationFileName ) );
        }

        private void CopyReportsConfigToPrintClient( IDirectoryWrapper serverPrintClientDirectoryWrapper )
        {
            var sequoiaPrintClientDirectory = m_FileSystemFactory.GetDirectoryWrapper( PathWrapper.Combine( m_RootCyretixDirectory, @"Sequoia Print Client" ) );

            var printServiceConfigurationFullFilePath = "";
            if( sequoiaPrintClientDirectory != null && sequoiaPrintClientDirectory.Exists && sequoiaPrintClientDirectory.GetFiles( ReportingConfigFileName, SearchOption.TopDirectoryOnly ).Any() )
            {
                printServiceConfigurationFullFilePath = PathWrapper.Combine( sequoiaPrintClientDirectory.FullName, ReportingConfigFileName );
            }

            var printServiceConfigFileWrapper = new FileWrapper( printServiceConfigurationFullFilePath );
            if( !printServiceConfigFileWrapper.Exists )
            {
                throw new FileNotFoundException( printServiceConfigurationFullFilePath );
            }

            printServiceConfigFileWrapper.Copy( PathWrapper.Combine( serverPrintClientDirectoryWrapper.FullName, ReportingConfigFileName ) );
        }

        /// <summary>
        /// Returns an empty list when Reports.unity.config is absent. Otherwise it collects the
        /// name attributes of register elements below any container named ReportContainer under
        /// unity and containers, skips unnamed registers, drops duplicates and sorts the result;
        /// for example, registers named B, A and B give A, B.
        /// </summary>
        private List<String> GetReportNames( String reportUnityConfigFile )
        {
            var reportNameList = new List< String >();
            if( !new FileWrapper( reportUnityConfigFile ).Exists )
            {
                return reportNameList;
            }

            var reportsConfigFile = XDocument.Load( reportUnityConfigFile );
            var missingConfigReportList = reportsConfigFile
                                         .Descendants( "unity" )
                                         .Descendants( "containers" )
                                         .Descendants( "container" )
                                         .Where( x => (string)x.Attribute( "name" ) == "ReportContainer" )
                                         .Descendants( "register" )
                                         .Where( x => x.Attribute( "name" ) != null )
                                         .Select( printType => printType.Attribute( "name" ).Value )
                                         .Distinct()
                                         .OrderBy( x => x )
                                         .ToArray();
            reportNameList.AddRange( missingConfigReportList );

            return reportNameList;
        }

        /// <summary>
        /// Each subordinate presenter parses the section in turn. The first non-null DefaultPrinter
        /// is kept and later ones are ignored, and a default already set before this call is kept
        /// over all of them.
        /// </summary>
        private void ParseConfiguration( PrinterSettingConfigurationSection configurationSection )
        {
            foreach( var vp in m_SubordinatePresenters )
            {
                vp.ParseConfiguration( configurationSection );
                if( m_DefaultPrinter == null )
                {
                    m_DefaultPrinter = vp.DefaultPrinter;
                }
            }

            // This fallback has an empty name and one copy, so SaveChanges writes no default
            // printer element for it.
            if( m_DefaultPrinter == null )
            {
                m_DefaultPrinter = new PrinterSetting { PrinterName = String.Empty, Copies = 1 };
            }
        }

        /// <summary>
        /// Each subordinate view is set up and hosted in list order with its own display name and
        /// description, and then the view is given the default printer.
        /// </summary>
        private void MakeView()
        {
            foreach( var vp in m_SubordinatePresenters )
            {
                vp.SetupView();
                m_View.HostSubordinateView( vp.View, vp.DisplayName, vp.Description );
            }

            if( m_DefaultPrinter != null )
            {
                m_View.SetSequoiaDefaultPrinter( m_DefaultPrinter );
            }
        }

        private void SetViewBindingSource( PrinterSettingConfigurationSection configurationSection )
        {
            // The binding source wraps the section object itself, with an empty data member.
            ViewBindingSource = new BindingSource( configurationSection, String.Empty );
            m_View.SetupBindings( ViewBindingSource );
        }

        /// <summary>
        /// Returns null for a null configuration, or when the section exists with another type.
        /// When no printerSettings section is declared at all, a new one is added and written to
        /// the file at once, with ForceSave making sure it is saved though it holds only defaults;
        /// a section that is declared but not present is returned as it is.
        /// </summary>
        private static PrinterSettingConfigurationSection LoadSection( System.Configuration.Configuration configuration )
        {
            PrinterSettingConfigurationSection configurationSection = null;
            if( configuration != null )
            {
                configurationSection = configuration.GetSection( SectionName ) as PrinterSettingConfigurationSection;
                if( configurationSection == null || !configurationSection.ElementInformation.IsPresent )
                {
                    if( configuration.Sections[ SectionName ] == null )
                    {
                        configurationSection = new PrinterSettingConfigurationSection();
                        configuration.Sections.Add( SectionName, configurationSection );
                        configurationSection.SectionInformation.ForceSave = true;
                        configuration.Save();
                    }
                }
            }
            return configurationSection;
        }

        private static System.Configuration.Configuration LoadConfiguration( string printServiceConfigurationFullFilePath )
        {
            Logger.Debug( x => x.Message( String.Format( "Loading Print config from file path: {0}", printServiceConfigurationFullFilePath ) ) );

            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap { ExeConfigFilename = printServiceConfigurationFullFilePath };
            // ConfigurationUserLevel.None opens the mapped file as an application-level
            // configuration that applies to all users.
            return ConfigurationManager.OpenMappedExeConfiguration( fileMap, ConfigurationUserLevel.None );
        }

        /// <summary>
        /// Requires Setup to have loaded a section. Returns false only when the view fails
        /// validation; save failures are reported through the view or ErrorDetails and still return
        /// true.
        /// </summary>
        public bool SaveChanges()
        {
            if( !m_View.Validate() )
            {
                return false;
            }

            // The elements are copied to an array before removal so that the collection isn't
            // changed while it is enumerated; the list is rebuilt from scratch on each save.
            foreach( var configurationElement in ConfigurationSection.PrinterSettings.Cast<PrinterSettingConfigurationElement>().ToArray() )
            {
                ConfigurationSection.PrinterSettings.Remove( configurationElement );
            }

            // The default printer is added first, under the name SequoiaDefaultPrinter, and then
            // each subordinate presenter adds its own entries.
            if( m_DefaultPrinter != null && !String.IsNullOrEmpty( m_DefaultPrinter.PrinterName ) )
            {
                ConfigurationSection.PrinterSettings.Add( MakeSequoiaDefaultPrinterConfigElement( "SequoiaDefaultPrinter", m_DefaultPrinter ) );
            }

            foreach( var vp in m_SubordinatePresenters )
            {
                vp.SaveChanges( ConfigurationSection );
            }

            // A ConfigurationErrorsException is shown as a message in the view; any other
            // exception is logged and added to ErrorDetails as an error.
            try
            {
                ConfigurationController.Save();
            }
            catch( ConfigurationErrorsException congfigErrorException )
            {
                Logger.Debug( x => x.Message( "The printer.config file has been changed by the upgrade" ).Exception( congfigErrorException ) );
                DisplayInformationView( "The printer.config file has been changed or removed by the upgrade." );
            }
            catch( Exception ex )
            {
                Logger.Debug( x => x.Message( "An exception occured during save" ).Exception( ex ) );
                ErrorDetails.Add( new ErrorDetail( InstallStateEnum.Error, "An exception occured during save, check log for more information." ) );
            }

            return true;
        }

        /// <summary>
        /// Stores the printer name as Address and converts Copies to a short, so a count above
        /// 32767 throws OverflowException; for example, Copies 2 stores 2. Two mappings are
        /// attached with report name default: one with the badge value $asmdefault$ and an empty
        /// role, and the other the reverse.
        /// </summary>
        private PrinterSettingConfigurationElement MakeSequoiaDefaultPrinterConfigElement( string key, PrinterSetting printerSetting )
        {
            var printerSettingConfigElement = new PrinterSettingConfigurationElement
                                              {
                                                  Name = key,
                                                  Address = printerSetting.PrinterName,
                                                  Copies = Convert.ToInt16( printerSetting.Copies )
                                              };

            var report2RoleDefaultBadgeConfigElement = new ReportToRoleMappingElement
                                                       {
                                                           ReportName = "default",
                                                           Role = String.Empty,
                                                           Badge = "$asmdefault$",
                                                           Name = "BadgeDefaultPrinter"
                                                       };

            var report2RoleDefaultRoleConfigElement = new ReportToRoleMappingElement
                                                      {
                                                          ReportName = "default",
                                                          Role = "$asmdefault$",
                                                          Badge = String.Empty,
                                                          Name = "RoleDefaultPrinter"
                                                      };

            printerSettingConfigElement.Mappings.Add( report2RoleDefaultBadgeConfigElement );
            printerSettingConfigElement.Mappings.Add( report2RoleDefaultRoleConfigElement );

            return printerSettingConfigElement;
        }

        /// <summary>
        /// A null or empty address is ignored and the previous default stays; otherwise the default
        /// is replaced with this address and copy count.
        /// </summary>
        public void UpdateDefaultPresenter( String printerAddress, Int32 copies )
        {
            if( String.IsNullOrEmpty( printerAddress ) )
            {
                return;
            }

            m_DefaultPrinter = new PrinterSetting { PrinterName = printerAddress, Copies = copies };
        }

        public void DisableControls( bool isDisabled )
        {
            m_View.DisableControls( isDisabled );
        }
    }
}
