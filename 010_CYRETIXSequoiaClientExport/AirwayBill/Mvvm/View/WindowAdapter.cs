/*
 * Gives view code one interface to the top-level window that hosts a WPF element. That window can
 * be a WPF Window, a Windows Forms Form hosting the element through an ElementHost, or not yet
 * known. The constructor picks one private IWindowAdapter implementation, and the public members
 * forward to it. The Forms form is reached through a window handle stored on the element's data
 * context model, not through the visual tree. When no host can be found, an empty adapter answers
 * with zeros and holds the event handlers, moving them to the form once a usable data context
 * appears.
 */
using System;
using System.Windows;
using System.Windows.Forms.Integration;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using Form = System.Windows.Forms.Form;
using Point = System.Windows.Point;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View
{
    public class WindowAdapter
    {
        /// <summary>
        /// Set once in the constructor, always to an adapter whose Ok is true.
        /// </summary>
        private readonly IWindowAdapter m_WindowAdapter;

        public bool IsActive { get { return m_WindowAdapter.IsActive; } }
        public double Left { get { return m_WindowAdapter.Left; } }
        public double Top { get { return m_WindowAdapter.Top; } }
        public double Width { get { return m_WindowAdapter.Width; } }
        public double Height { get { return m_WindowAdapter.Height; } }

        public WindowAdapter(FrameworkElement visual)
        {
            // A WPF Window is preferred; otherwise a null DataContext means no handle can be
            // looked up yet, so the empty adapter waits for one.
            var window = TryGetWindow(visual);
            if (window != null)
            {
                m_WindowAdapter = new WpfWindowAdapter(window);
            }
            else if (visual.DataContext == null)
            {
                m_WindowAdapter = new EmptyWindowAdapter(visual);
            }
            else
            {
                m_WindowAdapter = new WinformsWindowAdapter(visual);
            }

            // Of the three adapters only the Forms one can report false here, and the empty
            // adapter then takes its place.
            if (!m_WindowAdapter.Ok)
            {
                m_WindowAdapter = new EmptyWindowAdapter(visual);
            }
        }

        private static Window TryGetWindow(FrameworkElement visual)
        {
            // Any exception from Window.GetWindow, such as the ArgumentNullException for a null
            // element, is treated as there being no WPF window.
            try
            {
                return Window.GetWindow(visual);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Activate()
        {
            m_WindowAdapter.Activate();
        }

        public event EventHandler LocationChanged
        {
            // Removing before adding keeps a handler subscribed at most once, so adding the same
            // handler twice still calls it once per event.
            add
            {
                m_WindowAdapter.LocationChanged -= value;
                m_WindowAdapter.LocationChanged += value;
            }
            remove
            {
                m_WindowAdapter.LocationChanged -= value;
            }
        }
        
        public event EventHandler Deactivated
        {
            add
            {
                m_WindowAdapter.Deactivated -= value;
                m_WindowAdapter.Deactivated += value;
            }
            remove
            {
                m_WindowAdapter.Deactivated -= value;
            }
        }

        public event EventHandler Activated
        {
            add
            {
                m_WindowAdapter.Activated -= value;
                m_WindowAdapter.Activated += value;
            }
            remove
            {
                m_WindowAdapter.Activated -= value;
            }
        }
        /// <summary>
        /// Ok tells the constructor whether the adapter found a usable host window.
        /// </summary>
        private interface IWindowAdapter
        {
            bool IsActive { get; }
            double Left { get; }
            double Top { get; }
            double Width { get; }
            double Height { get; }
            bool Ok { get; }

            void Activate();
            event EventHandler LocationChanged;
            event EventHandler Deactivated;
            event EventHandler Activated;
        }

        private class WpfWindowAdapter : IWindowAdapter
        {
            private readonly Window m_Window;

            public bool IsActive { get { return m_Window.IsActive; } }
            public double Left { get { return m_Window.Left; } }
            public double Top { get { return m_Window.Top; } }
            public double Width { get { return m_Window.Width; } }
            public double Height { get { return m_Window.Height; } }

            /// <summary>
            /// A WPF Window was already found when this adapter is built, so it always counts as
            /// usable.
            /// </summary>
            public bool Ok
            {
                get { return true; }
            }

            public WpfWindowAdapter(Window window)
            {
                m_Window = window;
            }

            public void Activate()
            {
                m_Window.Activate();
            }

            public event EventHandler LocationChanged
            {
                add
                {
                    m_Window.LocationChanged -= value;
                    m_Window.LocationChanged += value;
                }
                remove
                {
                    m_Window.LocationChanged -= value;
                }
            }

            public event EventHandler Deactivated
            {
                add
                {
                    m_Window.Deactivated -= value;
                    m_Window.Deactivated += value;
                }
                remove
                {
                    m_Window.Deactivated -= value;
                }
            }

            public event EventHandler Activated
            {
                add
                {
                    m_Window.Activated -= value;
                    m_Window.Activated += value;
                }
                remove
                {
                    m_Window.Activated -= value;
                }
            }
        }

        /// <summary>
        /// Adapts a Windows Forms Form; position and size are the form's integer pixel values
        /// converted to double.
        /// </summary>
        private class WinformsWindowAdapter : IWindowAdapter
        {
            private Form m_ParentForm;

            /// <summary>
            /// True only while this form is the application's active form.
            /// </summary>
            public bool IsActive { get { return Form.ActiveForm == m_ParentForm; } }
            public double Left { get { return m_ParentForm.Left; } }
            public double Top { get { return m_ParentForm.Top; } }
            public double Width { get { return m_ParentForm.Width; } }
            public double Height { get { return m_ParentForm.Height; } }

            public bool Ok { get; private set; }

            /// <summary>
            /// Each supported model type exposes FwbData.ParentHandle; any other data context
            /// leaves Ok false and no form set.
            /// </summary>
            public WinformsWindowAdapter(FrameworkElement visual)
            {
                IntPtr parentHandle;
                if (visual.DataContext is ShipperModel)
                {
                    parentHandle = ((ShipperModel)visual.DataContext).FwbData.ParentHandle;
                }
                else if (visual.DataContext is ConsigneeModel)
                {
                    parentHandle = ((ConsigneeModel)visual.DataContext).FwbData.ParentHandle;
                }
                else if (visual.DataContext is AccountingInformationModel)
                {
                    parentHandle = ((AccountingInformationModel)visual.DataContext).FwbData.ParentHandle;
                }
                else if (visual.DataContext is HandlingInformationModel)
                {
                    parentHandle = ((HandlingInformationModel)visual.DataContext).FwbData.ParentHandle;
                }
                else if (visual.DataContext is RatingDetailModel)
                {
                    parentHandle = ((RatingDetailModel)visual.DataContext).FwbData.ParentHandle;
                }
                else
                {
                    Ok = false;
                    return;
                }

                // FromChildHandle resolves the control owning the handle; if that is not an
                // ElementHost, host is null and the exception raised inside the try leaves Ok
                // false.
                var host= System.Windows.Forms.Control.FromChildHandle(parentHandle) as ElementHost;
                try
                {
                    m_ParentForm = host.FindForm();
                    Ok = m_ParentForm != null;
                }
                catch (Exception)
                {
                    Ok = false;
                }
            }
            public void Activate()
            {
                m_ParentForm.Activate();
            }

            public event EventHandler LocationChanged
            {
                add
                {
                    m_ParentForm.LocationChanged -= value;
                    m_ParentForm.LocationChanged += value;
                }
                remove
                {
                    m_ParentForm.LocationChanged -= value;
                }
            }

            /// <summary>
            /// Handlers added here run when the form closes, not when it merely loses focus.
            /// </summary>
            public event EventHandler Deactivated
            {
                add
                {
                    // Form.Deactivated seems to be broken, better subscribe to Closed
                    m_ParentForm.Closed -= value;
                    m_ParentForm.Closed += value;
                }
                remove
                {
                    m_ParentForm.Closed -= value;
                }
            }

            public event EventHandler Activated
            {
                add
                {
                    m_ParentForm.Activated -= value;
                    m_ParentForm.Activated += value;
                }
                remove
                {
                    m_ParentForm.Activated -= value;
                }
            }
        }

        /// <summary>
        /// Used when no host window is known yet: never active, zero geometry, and Activate does
        /// nothing.
        /// </summary>
        private class EmptyWindowAdapter : IWindowAdapter
        {
            private readonly FrameworkElement m_Visual;
            /// <summary>
            /// Each field holds only the latest handler added for its event, because add overwrites
            /// and remove is ignored; adding A and then B keeps only B.
            /// </summary>
            private EventHandler m_LocationChanged;
            private EventHandler m_Deactivated;
            private EventHandler m_Activated;

            public bool IsActive { get { return false; } }
            public double Left { get { return 0; } }
            public double Top { get { return 0; } }
            public double Width { get { return 0; } }
            public double Height { get { return 0; } }

            public bool Ok { get { return true; } }

            public EmptyWindowAdapter(FrameworkElement visual)
            {
                m_Visual = visual;
                // Both a new data context and a visibility change trigger another attempt to find
                // the Forms host.
                m_Visual.DataContextChanged += OnVisualChanged;
                m_Visual.IsVisibleChanged += OnVisualChanged;
            }
            public void Activate()
            {
            }

            private void OnVisualChanged(object sender, DependencyPropertyChangedEventArgs e)
            {
                // A Forms host is looked for only once a data context exists, since the handle
                // comes from it.
                if (m_Visual != null && m_Visual.DataContext != null)
                {
                    var windowAdapter = new WinformsWindowAdapter(m_Visual);
                    // A failed attempt keeps the stored handlers so a later change can try again.
                    if (!windowAdapter.Ok)
                    {
                        return;
                    }

                    // The outer WindowAdapter keeps this instance, so only the handlers move to
                    // the form; IsActive and the geometry still read as empty.
                    if (m_LocationChanged != null)
                    {
                        windowAdapter.LocationChanged += m_LocationChanged;
                    }
                    if (m_Deactivated != null)
                    {
                        windowAdapter.Deactivated += m_Deactivated;
                    }
                    if (m_Activated != null)
                    {
                        windowAdapter.Activated += m_Activated;
                    }

                    // After handing the handlers to the form it stops listening for data context
                    // changes, while visibility changes still call this method.
                    m_Visual.DataContextChanged -= OnVisualChanged;
                    m_LocationChanged = null;
                    m_Deactivated = null;

                }
            }

            public event EventHandler LocationChanged
            {
                add { m_LocationChanged = value; }
                remove { }
            }

            public event EventHandler Deactivated
            {
                add { m_Deactivated = value; }
                remove { }
            }

            public event EventHandler Activated
            {
                add { m_Activated = value; }
                remove { }
            }
        }
    }
}
