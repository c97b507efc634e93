/*
 * Gives a component a reference to the ContainerControl it works within and announces changes to
 * that reference. When a designer sites the component, the Site setter fills ContainerControl from
 * the designer host's root component. At run time, assigning a different ContainerControl stores
 * it and then raises ContainerControlChanged with the old and new values, so subclasses can move
 * their handlers from one container to the other.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    public class ContainerAwareComponent : Component
    {
        private ContainerControl m_ContainerControl;

        #region Public properties

        [Browsable(false)]
        public ContainerControl ContainerControl
        {
            get { return m_ContainerControl; }
            set
            {
                // Assigning the same reference again does nothing and raises no event.
                if (m_ContainerControl == value)
                {
                    return;
                }

                // In design mode the value is only stored and ContainerControlChanged is not
                // raised, so subscribers never rewire handlers at design time.
                if (DesignMode)
                {
                    m_ContainerControl = value;
                    return;
                }

                // The field is updated before the event fires, so handlers that read
                // ContainerControl already see the new value.
                var oldContainer = m_ContainerControl;
                m_ContainerControl = value;
                OnContainerControlChanged(oldContainer, value);
            }
        }

        #endregion

        #region Public overridden properties

        public override ISite Site
        {
            get
            {
                return base.Site;
            }
            set
            {
                base.Site = value;

                // A null site means the component left its container; base.Site has already been
                // cleared.
                if (value == null)
                {
                    return;
                }

                // Only a designer host supplies IDesignerHost, and its root component is adopted
                // when it is a ContainerControl. DesignMode is read from the site just assigned,
                // so under a design-mode site this assignment takes the store-only branch of the
                // setter.
                var service = value.GetService(typeof (IDesignerHost)) as IDesignerHost;

                if (service != null)
                {
                    var container = service.RootComponent;

                    if (container is ContainerControl)
                    {
                        ContainerControl = container as ContainerControl;
                    }
                }
            }
        }

        #endregion

        protected virtual void OnContainerControlChanged(ContainerControl oldContainer, ContainerControl newContainer)
        {
            // The event is raised only when at least one handler is attached; derived classes can
            // override this to react to the change.
            if (ContainerControlChanged != null)
            {
                ContainerControlChanged(
                    this, new ContainerControlChangedEventArgs(oldContainer, newContainer));
            }
        }

        #region Events

        public event ContainerControlChangedEventHandler ContainerControlChanged;

        #endregion

        #region Event Arguments

        /// <summary>
        /// Carries both containers so a handler can detach from the old one and attach to the new
        /// one; either value may be null.
        /// </summary>
        public class ContainerControlChangedEventArgs
        {
            #region Constructors

            public ContainerControlChangedEventArgs(
                ContainerControl oldContainer, ContainerControl newContainer)
            {
                OldContainer = oldContainer;
                NewContainer = newContainer;
            }

            #endregion

            #region Public properties

            public ContainerControl OldContainer { get; private set; }

            public ContainerControl NewContainer { get; private set; }

            #endregion
        }

        #endregion

        #region Delegates

        public delegate void ContainerControlChangedEventHandler(
            object sender, ContainerControlChangedEventArgs args);

        #endregion
    }
}
