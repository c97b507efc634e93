using System;
using System.Configuration;
using System.Diagnostics;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.DevExRegionAdapters;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Unity;
using System.Globalization;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Priority = Microsoft.Practices.Composite.Logging.Priority;

namespace CYRETIX.Sequoia.Client.Infrastructure
{
    /// <summary>
    /// This class is an encapsulation of the boilerplate code needed to start the Prism Framework using the <see cref="IUnityContainer"/>.
    /// </summary>
    public abstract class WinFormsUnityBootstrapper
    {
        readonly ILoggerFacade m_LoggerFacade = new TraceLogger();
        private bool m_UseDefaultConfiguration = true;

        protected abstract System.Windows.Forms.Form CreateShell();
        /// <summary>
        /// Gets the <see cref="IUnityContainer"/> instance used for the <see cref="Run()"/> method.
        /// </summary>
        /// <value>The container.</value>
        public IUnityContainer Container { get; private set; }

        /// <summary>
        /// Gets the default <see cref="ILoggerFacade"/> for the application.
        /// </summary>
        /// <value>The default <see cref="ILoggerFacade"/> for the application.</value>
        /// <remarks>This base class implementation returns a new <see cref="TraceLogger"/>.</remarks>
        protected virtual ILoggerFacade LoggerFacade
        {
            get { return m_LoggerFacade; }
        }

        /// <summary>
        /// Run the bootstrapper process.
        /// </summary>
        public bool Run()
        {
            return Run(true);
        }

        /// <summary>
        /// Run the bootstrapper process.
        /// </summary>
        /// <param name="useDefaultConfiguration">If <see langword="true"/>, registers default Composite WinForms services in the container.</param>
        public bool Run(bool useDefaultConfiguration)
        {
            m_UseDefaultConfiguration = useDefaultConfiguration;
            
            if (LoggerFacade == null)
            {
                throw new InvalidOperationException(Resources.NullLoggerFacadeException);
            }

            LoggerFacade.Log("Creating Unity container", Category.Debug, Priority.Low);
            Container = CreateContainer();
            if (Container == null)
            {
                throw new InvalidOperationException(Resources.NullUnityContainerException);
            }

            LoggerFacade.Log("Configuring container", Category.Debug, Priority.Low);
            ConfigureContainer();

            LoggerFacade.Log("Authenticating user", Category.Debug, Priority.Low);

            if (!AuthenticateUser())
                return false;

            LoggerFacade.Log("Configuring region adapters", Category.Debug, Priority.Low);
            ConfigureRegionAdapterMappings();

            LoggerFacade.Log("Creating shell", Category.Debug, Priority.Low);
            object Shell = CreateShell();

            if (Shell is IRegionManagerAwareView)
                ((IRegionManagerAwareView)Shell).RegionManager = Container.Resolve<IRegionManager>();


            LoggerFacade.Log("Initializing modules", Category.Debug, Priority.Low);
            try
            {
                InitializeModules();
            }
            catch (Exception ex)
            {
                LoggerFacade.Log(ex.ToString(), Category.Exception, Priority.High);
                MessageBox.Show(Resources.ModuleLoadErrorMessage, Resources.ModuleLoadErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            LoggerFacade.Log("Bootstrapper sequence completed", Category.Debug, Priority.Low);

            ApplicationInitComplete();

            return true;
        }

        protected virtual bool AuthenticateUser()
        {
            try
            {
                return Container.Resolve<IAuthenticationService>().Authenticate();
            }
            catch (Exception ex)
            {
                LoggerFacade.Log(ex.Message, Category.Exception, Priority.High);
                LoggerFacade.Log(ex.StackTrace, Category.Exception, Priority.High);

                return false; 
            }
        }

        /// <summary>
        /// Configures the <see cref="IUnityContainer"/>. May be overwritten in a derived class to add specific
        /// type mappings and configuration that is not supported in the existing .config file - Unity.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            //Configure Container from XML
            UnityConfigurationSection section = (UnityConfigurationSection)ConfigurationManager.GetSection("unity");
            Trace.Assert(section != null, "Unity configuration not found.  Please check the .config file for correct configureation section.");
            section.Containers.Default.Configure(Container);

            //Register base services
            Container.RegisterInstance<ILoggerFacade>(LoggerFacade);
            Container.RegisterInstance<IUnityContainer>(Container);

            //Load extensions
            Container.AddNewExtension<UnityBootstrapperExtension>();

            //Register IModuleEnumerator
            IModuleEnumerator moduleEnumerator = GetModuleEnumerator();
            if (moduleEnumerator != null)
            {
                Container.RegisterInstance<IModuleEnumerator>(moduleEnumerator);
            }

            if (m_UseDefaultConfiguration)
            {
                RegisterTypeIfMissing(typeof(IContainerFacade), typeof(UnityContainerAdapter), true);
                RegisterTypeIfMissing(typeof(IEventAggregator), typeof(EventAggregator), true);
                RegisterTypeIfMissing(typeof(RegionAdapterMappings), typeof(RegionAdapterMappings), true);
                RegisterTypeIfMissing(typeof(IRegionManager), typeof(RegionManager), true);
                RegisterTypeIfMissing(typeof(IRegionViewRegistry), typeof(RegionViewRegistry), true);
                RegisterTypeIfMissing(typeof(IModuleLoader), typeof(ModuleLoader), true);
            }
        }

        /// <summary>
        /// Configures the <see cref="RegionAdapterMappings"/>. May be overwritten in a derived class to add specific
        /// mappings to <see cref="IRegionAdapter"/>s.
        /// </summary>
        /// <returns>The <see cref="RegionAdapterMappings"/> instance containing all the mappings.</returns>
        protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            RegionAdapterMappings regionAdapterMappings = Container.TryResolve<RegionAdapterMappings>();
            if (regionAdapterMappings != null)
            {
                regionAdapterMappings.RegisterMapping(typeof(SplitGroupPanel), Container.Resolve<SplitGroupPanelRegionAdapter>());
                regionAdapterMappings.RegisterMapping(typeof(Panel), Container.Resolve<PanelRegionAdapter>());
                regionAdapterMappings.RegisterMapping(typeof(Form), Container.Resolve<FormRegionAdapter>());
                regionAdapterMappings.RegisterMapping(typeof(DevExpress.XtraTab.XtraTabControl), Container.Resolve<XtraTabControlRegionAdapter>());
                regionAdapterMappings.RegisterMapping(typeof(NavBarControl), Container.Resolve<XtraNavBarControlRegionAdapter>());
            }

            return regionAdapterMappings;
        }

        /// <summary>
        /// Initializes the modules. May be overwritten in a derived class to add specific
        /// module initialization logic.
        /// </summary>
        protected virtual void InitializeModules()
        {
            IModuleEnumerator moduleEnumerator = Container.TryResolve<IModuleEnumerator>();
            if (moduleEnumerator == null) 
                throw new InvalidOperationException(Resources.NullModuleEnumeratorException);

            IModuleLoader moduleLoader = Container.TryResolve<IModuleLoader>();
            if (moduleLoader == null) 
                throw new InvalidOperationException(Resources.NullModuleLoaderException);

            ModuleInfo[] moduleInfos = moduleEnumerator.GetStartupLoadedModules();
            moduleLoader.Initialize(moduleInfos);
        }

        /// <summary>
        /// Uses the <see cref="UnityContainer"/> instance from <see cref="CreateContainer"/> for the <see cref="Container"/> property.
        /// </summary>
        /// <returns>A new instance of <see cref="UnityContainer"/>.</returns>
        /// <remarks>May be overwritten in a derived class to change the creation behavior of <see cref="Container"/>.</remarks>
        protected virtual IUnityContainer CreateContainer()
        {
            return UnityExtension.CreateUnityContainer();
        }

        /// <summary>
        /// Gets the <see cref="IModuleEnumerator"/> instance which contains information about
        /// the available modules. May be overwritten in a derived class to give a specific
        /// implementation for the <see cref="IModuleEnumerator"/>.
        /// </summary>
        /// <returns>
        /// The <see cref="IModuleEnumerator"/> to use when initializing modules. 
        /// </returns>
        /// <remarks>
        /// This method may return <see langword="null"/> and this would mean that no enumerator could
        /// be found, although modules can still be found elsewhere, for example
        /// in a container managed by the <see cref="IModuleManager"/>.
        /// </remarks>
        protected virtual IModuleEnumerator GetModuleEnumerator()
        {
            return null;
        }

        /// <summary>
        /// Registers a type mapping with the container only if that type has not been registered.
        /// </summary>
        /// <param name="fromType">The interface type or base class type that will be requested from the container.</param>
        /// <param name="toType">The concrete type that will be the actual object returned from the container.</param>
        /// <param name="registerAsSingleton">True to register as a singleton, false to register as an instance per request.</param>
        protected void RegisterTypeIfMissing(Type fromType, Type toType, bool registerAsSingleton)
        {
            var logger = LoggerFacade;
            if (Container.IsTypeRegistered(fromType))
            {
                logger.Log(string.Format(CultureInfo.CurrentCulture, Resources.TypeMappingAlreadyRegistered, fromType.Name), Category.Debug, Priority.Low);
            }
            else
            {
                if (registerAsSingleton)
                {
                    this.Container.RegisterType(fromType, toType, new ContainerControlledLifetimeManager());
                }
                else
                {
                    this.Container.RegisterType(fromType, toType);
                }
            }
        }

        protected virtual void ApplicationInitComplete()
        {
            
        }
    }
}
