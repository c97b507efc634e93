// The snap-in example: does MMC's part for one snap-in of the product, since MMC (a Windows host program) is not rebuilt.
// It creates the snap-in class named on the command line (found among the assemblies beside the program), initialises it
// as MMC does, prints its scope-node tree (expanding each node as MMC does when the user opens it) with each node's
// actions and verbs, and runs the action named on the command line, or shows the form view of the node named after --view.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using Action = Microsoft.ManagementConsole.Action;
using View = Microsoft.ManagementConsole.View;
using Console = System.Console;

namespace SnapInExample
{
    public static class Program
    {
        /// <summary>SnapInExample &lt;snap-in class&gt; [&lt;action&gt; | --view &lt;node&gt;]; without arguments it lists the snap-in classes it can load.</summary>
        public static int Main(string[] args)
        {
            var host = new SnapInHost(Console.Out);
            if (args.Length == 0)
            {
                Console.WriteLine("usage: SnapInExample <snap-in class> [<action> | --view <node>]");
                Console.WriteLine("snap-in classes:");
                foreach (Type type in host.SnapInTypes())
                {
                    Console.WriteLine("  " + type.FullName);
                }
                return 1;
            }

            // as MMC does, a snap-in that names a configuration file runs in its own application domain reading that file
            Type snapInType = host.SnapInTypes().FirstOrDefault(t => t.FullName == args[0]);
            var settings = snapInType == null ? null : (SnapInSettingsAttribute)Attribute.GetCustomAttribute(snapInType, typeof(SnapInSettingsAttribute));
            if (settings != null && !string.IsNullOrEmpty(settings.ConfigurationFile))
            {
                string configurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings.ConfigurationFile);
                if (!string.Equals(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, configurationFile, StringComparison.OrdinalIgnoreCase))
                {
                    var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configurationFile };
                    return AppDomain.CreateDomain(args[0], null, setup).ExecuteAssembly(Assembly.GetExecutingAssembly().Location, args);
                }
            }

            SnapInBase snapIn = host.Load(args[0]);
            if (snapIn == null)
            {
                Console.WriteLine("No snap-in class " + args[0] + " beside the program.");
                return 1;
            }

            host.PrintTree(snapIn);
            if (args.Length > 2 && args[1] == "--view")
            {
                if (!host.ShowView(snapIn, args[2]))
                {
                    Console.WriteLine("No node " + args[2] + ".");
                    return 1;
                }
                return 0;
            }
            if (args.Length > 1 && !host.RunAction(snapIn, args[1]))
            {
                Console.WriteLine("No node offers the action " + args[1] + ".");
                return 1;
            }
            return 0;
        }
    }

    /// <summary>MMC's part: creating and initialising a snap-in, expanding its nodes, handing it the actions clicked.</summary>
    public class SnapInHost
    {
        private static readonly BindingFlags Protected = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly TextWriter m_Out;
        private readonly HashSet<ScopeNode> m_Expanded = new HashSet<ScopeNode>();

        public SnapInHost(TextWriter output)
        {
            m_Out = output;
        }

        /// <summary>The registered snap-ins: the classes with SnapInSettings in the assemblies beside the program.</summary>
        public IEnumerable<Type> SnapInTypes()
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").OrderBy(f => f))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types.Where(IsSnapIn).OrderBy(t => t.FullName))
                {
                    yield return type;
                }
            }
        }

        private static bool IsSnapIn(Type type)
        {
            try
            {
                return !type.IsAbstract && typeof(SnapInBase).IsAssignableFrom(type) && type.IsDefined(typeof(SnapInSettingsAttribute), false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Creates the snap-in class (full or short name) and initialises it; null when no such snap-in is registered.</summary>
        public SnapInBase Load(string className)
        {
            List<Type> snapIns = SnapInTypes().ToList();
            Type type = snapIns.FirstOrDefault(t => t.FullName == className) ?? snapIns.FirstOrDefault(t => t.Name == className);
            if (type == null)
            {
                return null;
            }

            var snapIn = (SnapInBase)Activator.CreateInstance(type);
            var extension = snapIn as NamespaceExtension;
            if (extension != null)
            {
                // MMC shows the extended node as the snap-in that publishes its node type names it.
                var extends = (ExtendsNodeTypeAttribute)Attribute.GetCustomAttribute(type, typeof(ExtendsNodeTypeAttribute));
                PublishesNodeTypeAttribute published = snapIns
                    .SelectMany(t => Attribute.GetCustomAttributes(t, typeof(PublishesNodeTypeAttribute)).Cast<PublishesNodeTypeAttribute>())
                    .FirstOrDefault(p => extends != null && p.Guid == extends.Guid);
                extension.PrimaryNode.DisplayName = published != null ? published.Description : extension.PrimaryNode.NodeType.ToString("B");
            }

            var settings = (SnapInSettingsAttribute)Attribute.GetCustomAttribute(type, typeof(SnapInSettingsAttribute));
            m_Out.WriteLine("Snap-in {0}: {1}", type.FullName, settings.DisplayName);
            typeof(SnapInBase).GetMethod("OnInitialize", Protected).Invoke(snapIn, null);
            return snapIn;
        }

        /// <summary>The snap-in's top node: its root node, or for a namespace extension the node it extends.</summary>
        public static ScopeNode TopNode(SnapInBase snapIn)
        {
            var extension = snapIn as NamespaceExtension;
            return extension != null ? extension.PrimaryNode : snapIn.RootNode;
        }

        public void PrintTree(SnapInBase snapIn)
        {
            Print(TopNode(snapIn), 0);
        }

        private void Print(ScopeNode node, int depth)
        {
            string indent = new string(' ', depth * 2);
            m_Out.WriteLine("{0}{1}", indent, node.DisplayName);
            foreach (Action action in node.ActionsPaneItems.OfType<Action>())
            {
                m_Out.WriteLine("{0}  action: {1}", indent, action.DisplayName);
            }
            if (node.EnabledStandardVerbs != StandardVerbs.None)
            {
                m_Out.WriteLine("{0}  verbs: {1}", indent, node.EnabledStandardVerbs);
            }

            try
            {
                Expand(node);
            }
            catch (TargetInvocationException e)
            {
                m_Out.WriteLine("{0}  (expanding failed: {1})", indent, e.InnerException.Message);
            }
            foreach (ScopeNode child in node.Children.ToList())
            {
                Print(child, depth + 1);
            }
        }

        /// <summary>Expands the node the first time, as MMC does when the user opens it.</summary>
        private void Expand(ScopeNode node)
        {
            if (m_Expanded.Add(node))
            {
                typeof(ScopeNode).GetMethod("OnExpand", Protected).Invoke(node, new object[] { new AsyncStatus() });
            }
        }

        /// <summary>Clicks the first action (in tree order) whose name or tag is <paramref name="actionName"/>; false when none is offered.</summary>
        public bool RunAction(SnapInBase snapIn, string actionName)
        {
            foreach (ScopeNode node in Nodes(TopNode(snapIn)))
            {
                Action action = node.ActionsPaneItems.OfType<Action>().FirstOrDefault(a =>
                    string.Equals(a.DisplayName, actionName, StringComparison.OrdinalIgnoreCase) || Equals(a.Tag as string, actionName));
                if (action == null)
                {
                    continue;
                }

                var status = new AsyncStatus();
                m_Out.WriteLine("Action {0} on {1}", action.DisplayName, node.DisplayName);
                typeof(Node).GetMethod("OnAction", Protected).Invoke(node, new object[] { action, status });
                if (!string.IsNullOrEmpty(status.StatusText))
                {
                    m_Out.WriteLine(status.StatusText);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the first node (in tree order) named <paramref name="nodeName"/> as the user does in MMC: a form view, its default view,
        /// is created with its control, which is handed the view, and shown in a window until it is closed; false when there is no such node.
        /// </summary>
        public bool ShowView(SnapInBase snapIn, string nodeName)
        {
            ScopeNode node = Nodes(TopNode(snapIn)).FirstOrDefault(n => n.DisplayName == nodeName);
            if (node == null)
            {
                return false;
            }

            ViewDescription description = node.ViewDescriptions.Count > 0 ? node.ViewDescriptions[node.ViewDescriptions.DefaultIndex] : null;
            var formViewDescription = description as FormViewDescription;
            if (formViewDescription == null)
            {
                m_Out.WriteLine(description == null ? "{0} has no view." : "The view of {0} is not a form view ({1}).", node.DisplayName,
                    description == null ? null : description.GetType().Name);
                return true;
            }

            var view = (FormView)Activator.CreateInstance(formViewDescription.ViewType);
            var control = (Control)Activator.CreateInstance(formViewDescription.ControlType);
            typeof(View).GetProperty("ScopeNode").SetValue(view, node, null);
            typeof(View).GetProperty("ViewDescriptionTag").SetValue(view, description.Tag, null);
            typeof(FormView).GetProperty("Control").SetValue(view, control, null);
            var formViewControl = control as IFormViewControl;
            if (formViewControl != null)
            {
                formViewControl.Initialize(view);
            }
            typeof(View).GetMethod("OnInitialize", Protected).Invoke(view, new object[] { new AsyncStatus() });

            m_Out.WriteLine("View {0} of {1}", description.DisplayName, node.DisplayName);
            using (var window = new Form { Text = description.DisplayName, ClientSize = control.Size })
            {
                window.Controls.Add(control);
                Application.Run(window);
            }
            return true;
        }

        private static IEnumerable<ScopeNode> Nodes(ScopeNode node)
        {
            yield return node;
            foreach (ScopeNode child in node.Children.ToList())
            {
                foreach (ScopeNode descendant in Nodes(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
