/*
 * Lets a component find out which ContainerControl it belongs to and react when that changes. When
 * the forms designer sites the component, the Site setter reads the designer's root component. If
 * that root is a ContainerControl, the setter assigns it through the ContainerControl property.
 * Outside design mode that property raises ContainerControlChanged with the old and new controls,
 * so subclasses can move their subscriptions from one container to the next.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    public class ContainerAwareComponent : Component
    {
        private ContainerControl m_ContainerControl;

        public delegate void ContainerControlChangedEventHandler(object sender, ContainerControlChangedEventArgs args);
        public event ContainerControlChangedEventHandler ContainerControlChanged;

        [Browsable(false)]
        public ContainerControl ContainerControl
        {
            get { return m_ContainerControl; }
            set
            {
                // Assigning the control that is already set does nothing and raises no event.
                if (m_ContainerControl == value)
                    return;

                // In design mode the value is stored without raising the event, so no handler runs
                // inside the designer.
                if(DesignMode)
                {
                    m_ContainerControl = value;
                }
                else
                {
                    var originalValue = m_ContainerControl;
                    m_ContainerControl = value;
                    OnContainerControlChanged(originalValue, value);
                }
            }
        }

        public override ISite Site
        {
            get { return base.Site; }
            set
            {
                base.Site = value;
                if (value == null)
                    return;

                // Only a site that offers an IDesignerHost service supplies a root component; on
                // any other site, code must set ContainerControl itself.
                var designerHost = value.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (designerHost == null)
                    return;

                var rootComponent = designerHost.RootComponent;
                if (rootComponent is ContainerControl)
                    ContainerControl = rootComponent as ContainerControl;
            }
        }

        protected virtual void OnContainerControlChanged(ContainerControl oldContainer, ContainerControl newContainer)
        {
            if (ContainerControlChanged != null)
                ContainerControlChanged(this, new ContainerControlChangedEventArgs(oldContainer, newContainer));
        }

        /// <summary>
        /// Carries both controls so a handler can detach from the old one and attach to the new
        /// one; either of them may be null.
        /// </summary>
        public class ContainerControlChangedEventArgs
        {
            public ContainerControl OldContainer { get; private set; }
            public ContainerControl NewContainer { get; private set; }

            public ContainerControlChangedEventArgs(ContainerControl oldContainer, ContainerControl newContainer)
            {
                OldContainer = oldContainer;
                NewContainer = newContainer;
            }
        }
    }
}
