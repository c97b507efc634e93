/*
 * A lazily created singleton connects UI control events to commands. It picks the adapter by the
 * control's exact runtime type. The private constructor uses reflection to find the class's
 * non-public nested types. It creates each one that is not an interface and registers every
 * ICommandAdapter under the type its CanBind returns. Callers should test CanBind(target) before
 * calling Bind, because Bind indexes the dictionary directly. Matching is by exact type, so a
 * subclass of TreeList or BarButtonItem finds no adapter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;

namespace CYRETIX.Sequoia.Client.Infrastructure.Adapters
{
    [Obsolete("Use CYRETIX.Sequoia.Client.Interface.CommandBinders instead")]
    internal class CommandAdapterFacade
    {
        /// <summary>
        /// The one shared instance. It is built on the first Instance call and returned on every
        /// call after that.
        /// </summary>
        private static CommandAdapterFacade m_Instance;
        /// <summary>
        /// Maps a control type to its adapter. The constructor fills it once, and nothing shown
        /// changes it afterwards.
        /// </summary>
        private static Dictionary<Type, ICommandAdapter> m_RegisteredAdapters;

        /// <summary>
        /// Creates the facade on the first call and returns the same object on every later call.
        /// </summary>
        internal static CommandAdapterFacade Instance()
        {
            if (m_Instance == null)
            {
                m_Instance = new CommandAdapterFacade();
            }
            return m_Instance;
        }

        private CommandAdapterFacade()
        {
            // The dictionary is static but is assigned here, so it is filled when the first
            // instance is built.
            m_RegisteredAdapters = new Dictionary<Type, ICommandAdapter>();

            var allTypes = GetType().GetNestedTypes(BindingFlags.NonPublic);
            foreach (var adapterType in allTypes)
            {
                // The nested ICommandAdapter interface is returned as well, and Activator cannot
                // create an interface.
                if (adapterType.IsInterface)
                    continue;
                var adapter = Activator.CreateInstance(adapterType) as ICommandAdapter;
                if (adapter != null)
                {
                    // Two adapters that return the same type from CanBind would make Add throw
                    // ArgumentException.
                    m_RegisteredAdapters.Add(adapter.CanBind(), adapter);
                }
            }
        }

        /// <summary>
        /// Uses an exact type lookup, not an assignability check. A null target throws
        /// NullReferenceException at GetType.
        /// </summary>
        public bool CanBind(object target)
        {
            return m_RegisteredAdapters.ContainsKey(target.GetType());
        }

        /// <summary>
        /// Precondition: CanBind(target) is true. Otherwise the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void Bind(object target, ICommand command, string commandParameterPath)
        {
            m_RegisteredAdapters[target.GetType()].Bind(target, command, commandParameterPath);
        }

        internal interface ICommandAdapter
        {
            /// <summary>
            /// Returns the exact control type this adapter handles, which is used as its dictionary
            /// key.
            /// </summary>
            Type CanBind();

            void Bind(object target, ICommand command, string commandParameterPath);
        }

        [Obsolete("Use CYRETIX.Sequoia.Client.Interface.CommandBinders instead")]
        private class FocusedNodeChangedAdapter : ICommandAdapter
        {
            public Type CanBind()
            {
                return typeof(TreeList);
            }

            public void Bind(object target, ICommand command, string commandParameterPath)
            {
                // The target is cast with as, so a non-TreeList target gives a
                // NullReferenceException when the handler is attached.
                var treeList = target as TreeList;

                // note: commandParameterPath isn't currently used because the command doesn't take any parameters yet.

                treeList.FocusedNodeChanged += delegate
                {
                    // Runs the command with a null parameter on every focused node change.
                    command.Execute(null);
                };
            }
        }

        [Obsolete("Use CYRETIX.Sequoia.Client.Interface.CommandBinders instead")]
        private class BarButtonClickAdapter : ICommandAdapter
        {
            public Type CanBind()
            {
                return typeof(BarButtonItem);
            }

            public void Bind(object target, ICommand command, string commandParameterPath)
            {
                // A null command leaves the button with no handler, instead of failing later on
                // click.
                if (command == null)
                {
                    return;
                }

                var listBoxControl = target as BarButtonItem;
                listBoxControl.ItemClick += (a, b) => command.Execute(null);
            }
        }

        [Obsolete("Use CYRETIX.Sequoia.Client.Interface.CommandBinders instead")]
        class DXMenuItemClickAdapter : ICommandAdapter
        {
            public Type CanBind()
            {
                return typeof(DXMenuItem);
            }

            public void Bind(object target, ICommand command, string commandParameterPath)
            {
                var menuItem = target as DXMenuItem;

                // Each click runs the command with a null parameter. This adapter does not check
                // for a null command.
                menuItem.Click += (a, b) => command.Execute(null);
            }
        }

        [Obsolete("Use CYRETIX.Sequoia.Client.Interface.CommandBinders instead")]
        class XtraTabControlCloseClickAdapter : ICommandAdapter
        {
            public Type CanBind()
            {
                return typeof(XtraTabControl);
            }

            public void Bind(object target, ICommand command, string commandParameterPath)
            {
                var menuItem = target as XtraTabControl;

                // Only the tab control's close button click is wired, and it runs the command with
                // null.
                menuItem.CloseButtonClick += (a, b) => command.Execute(null);
            }
        }
    }
}
