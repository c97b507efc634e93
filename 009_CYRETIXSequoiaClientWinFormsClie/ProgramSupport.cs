// Written for the build: what Program and the bootstrapper call and no file holds: the splash screen shown while the client
// starts (Show, closed by CloseForm once the shell is up or the start failed), the command line's /name parameters, the
// environment lines logged at start, and the binding of FensaFen's control binders to the DevExpress and Sequoia controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    internal static class SplashScreen
    {
        private static Form s_Form;

        public static void Show()
        {
            s_Form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                Size = new Size(400, 120),
                ShowInTaskbar = false,
                Text = "CYRETIX Sequoia"
            };
            s_Form.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "CYRETIX Sequoia is starting..." });
            s_Form.Show();
            Application.DoEvents();
        }

        public static void CloseForm()
        {
            if (s_Form == null)
                return;
            s_Form.Close();
            s_Form = null;
        }
    }

    /// <summary>The command line's parameters (/name or -name), without their prefix, case ignored.</summary>
    internal class CommandLineParametersDictionary : Dictionary<string, string>
    {
        public CommandLineParametersDictionary(IEnumerable<string> args) : base(StringComparer.OrdinalIgnoreCase)
        {
            foreach (var arg in args)
            {
                var parameter = arg.TrimStart('/', '-');
                var separator = parameter.IndexOfAny(new[] { ':', '=' });
                this[separator < 0 ? parameter : parameter.Substring(0, separator)] = separator < 0 ? string.Empty : parameter.Substring(separator + 1);
            }
        }

        public bool IsParameterPresent(string name)
        {
            return ContainsKey(name);
        }
    }

    internal static class EnvironmentInfo
    {
        public static IEnumerable<string> GetEnvironmentInfo()
        {
            yield return "Machine name: " + Environment.MachineName;
            yield return "User: " + Environment.UserDomainName + "\\" + Environment.UserName;
            yield return "Operating system: " + Environment.OSVersion;
            yield return "64-bit process: " + Environment.Is64BitProcess;
            yield return "CLR version: " + Environment.Version;
            yield return "Current directory: " + Environment.CurrentDirectory;
        }
    }

    internal static class UpdateBinderMap
    {
        /// <summary>Adds the control binders of the DevExpress controls (187) and the Sequoia controls (113) to FensaFen's binder map.</summary>
        public static void UpdateBinderMapping()
        {
            var assemblies = new[] { typeof(FensaFen.UI.WinForms.DevExpressControls.DevExpressDataBinder).Assembly, typeof(CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls.SequoiaEntityLookupControlDataBinder).Assembly };
            foreach (var type in assemblies.SelectMany(x => x.GetTypes()))
            {
                if (!type.IsAbstract && typeof(ControlDataBinder).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                    ControlBinderMap.Instance.UpdateMap(type);
            }
        }
    }
}
