using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure;
using Xunit;

namespace Backend.Tests.WinFormsClient
{
    [Collection("Windows Forms")]
    public class ClientStartTests
    {
        /// <summary>
        /// Runs in an application domain whose configuration file is the client's App.config (its exe.config): starts the client's
        /// bootstrapper, and types the credentials into the login form when it opens; returns the texts of the message shown then.
        /// </summary>
        public class LoginRunner : MarshalByRefObject
        {
            public bool Started { get; private set; }
            public bool LoginFormShown { get; private set; }
            public List<string> Messages { get; } = new List<string>();

            public void Run(string userName, string password)
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        var controls = All(form).ToList();
                        if (form.Text == "Login" && !LoginFormShown)
                        {
                            LoginFormShown = true;
                            controls.OfType<TextBox>().Single(x => x.Name == "txtUserName").Text = userName;
                            controls.OfType<TextBox>().Single(x => x.Name == "txtPassword").Text = password;
                            controls.OfType<Button>().Single(x => x.Name == "btnLogin").PerformClick();
                        }
                        else if (form.Text != "Login")
                        {
                            Messages.Add(form.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(x => x.Text)));
                            form.Close();
                        }
                    }
                };
                timer.Start();
                var bootstrapper = (WinFormsUnityBootstrapper)Activator.CreateInstance(
                    typeof(CYRETIX.Sequoia.Client.WinFormsClient.Shell).Assembly.GetType("CYRETIX.Sequoia.Client.WinFormsClient.SequoiaBootstrapper"), true);
                Started = bootstrapper.Run();
                timer.Stop();
            }

            private static IEnumerable<Control> All(Control control)
            {
                return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            }
        }

        [Fact]
        public void AWrongLoginIsRefusedWithTheProductsMessage()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Backend.slnx")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var domain = AppDomain.CreateDomain("WinFormsClient", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(root, "009_CYRETIXSequoiaClientWinFormsClie", "App.config")
            });
            try
            {
                // the persistence stand-in logs in through the first login manager of the loaded assemblies: the business object
                // model's (the client's) is loaded before this test assembly's, after the WPF controls whose types Mono cannot load
                domain.Load("CYRETIX.Sequoia.Controls.Wpf");
                domain.Load(typeof(CYRETIX.Sequoia.BusinessObjectModel.LoginManager).Assembly.FullName);
                var runner = (LoginRunner)domain.CreateInstanceAndUnwrap(typeof(LoginRunner).Assembly.FullName, typeof(LoginRunner).FullName);
                runner.Run("nobody", "wrong password");

                Assert.True(runner.LoginFormShown);
                Assert.False(runner.Started);
                var message = Assert.Single(runner.Messages);
                Assert.Contains("You are not authorised to access this system.", message);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
