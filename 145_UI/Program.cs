/*
 * Starts the installer: sets WinForms rendering defaults, attaches FatalExceptionHandler to
 * domain-wide and UI-thread exceptions, registers and selects DevExpress skins, builds the Unity
 * container and runs the host presenter's view as the main form.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Server.Installer.Host;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Installer
{
	using System.Collections.Generic;
	using CYRETIX.Sequoia.Common.EnterpriseLibrary;
	using DevExpress.LookAndFeel;
	using DevExpress.Skins;
	using DevExpress.Utils;
	using DevExpress.UserSkins;

	static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			// Both handlers are attached before skins and the container are set up, so failures in
			// those steps are logged too.
			AppDomain.CurrentDomain.UnhandledException += FatalExceptionHandler.OnUnhandledException;
			Application.ThreadException += FatalExceptionHandler.Handle;
            OfficeSkins.Register();
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            UserLookAndFeel.Default.SetSkinStyle("Sharp");
            var container = new UnityContainerFactory().GetContainer("InstallationContainer");
            // ContainerControlledLifetimeManager makes every resolve of IDictionary from this
            // container return one shared Dictionary; the empty InjectionConstructor picks
            // Dictionary's parameterless constructor instead of Unity's default choice of the one
            // with the most parameters.
            container.RegisterType<IDictionary<string, object>, Dictionary<string, object>>(new ContainerControlledLifetimeManager(), new InjectionConstructor());
            // Run blocks here until the main form closes.
            Application.Run(container.Resolve<IHostPresenter>().View as Form);
        }
    }
}
