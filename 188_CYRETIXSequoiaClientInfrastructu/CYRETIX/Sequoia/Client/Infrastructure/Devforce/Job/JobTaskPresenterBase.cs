using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Controls.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job
{
    /// <summary>
    /// Base class for job task presenters.
    /// </summary>
    public abstract class JobTaskPresenterBase : IJobTaskPresenter
    {
        #region Private Members
        private ItemsContainer m_ItemsContainer;
        private Control m_View;
        private Object m_DataSource;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets/sets a persistence controller for handling data from tasks.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Gets/sets a task name.
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// Gets a view of this presenter.
        /// </summary>        
        public Control View
        {
            get { return m_View; }
            protected set
            {
                if (m_View == value) return;

                Control oldView = m_View;
                m_View = value;
                CurrentViewPropertyChanged(oldView, value);
            }
        }

        public ItemsContainer ItemsContainer
        {
            get { return m_ItemsContainer; }
            set
            {
                if (m_ItemsContainer == value) return;

                ItemsContainer oldContainer = m_ItemsContainer;
                m_ItemsContainer = value;
                ItemsContainerPropertyChanged(oldContainer, value);
            }
        }

        /// <summary>
        /// Gets/sets a flag specifying whether task is completed or not.
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                return View is JobTaskViewBase && ((JobTaskViewBase) View).IsComplete;
            }
            set
            {
                SetView(value);
                if (View is JobTaskViewBase)
                    ((JobTaskViewBase)View).IsComplete = value;
            }
        }

        /// <summary>
        /// Gets data sourece for task presenter.
        /// </summary>
        public Object DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                OnDataSourceSet();
            }
        }

        public Action RefreshJobEditor { get; set; }

        public Func<bool> SaveJob { get; set; }

        #endregion

        #region Protected Methods

        protected virtual void OnDataSourceSet()
        {            
        }

        #endregion

        public JobTaskStatus Task { get; set; }

        public int DisplayOrder { get { return Task.DisplayOrder; } }

        #region Event Handlers

        public event EventHandler<PropertyChangedEventArgs<ItemsContainer>> ItemContainerChanged;
        public event EventHandler<PropertyChangedEventArgs<Control>> CurrentViewChanged;
        public event EventHandler<EventArgs<IJobTaskPresenter>> TaskClosed;

        #endregion

        /// <summary>
        /// Called when property "ItemsContainer" is changed.
        /// </summary>
        /// <param name="oldContainer">Old container.</param>
        /// <param name="newContainer">New container.</param>
        private void ItemsContainerPropertyChanged(ItemsContainer oldContainer, ItemsContainer newContainer)
        {
            if (oldContainer != null)
                oldContainer.SetItem(null);
            
            if (newContainer != null && View != null)
            {                                
                View.TabIndex = Task.DisplayOrder;                               
                newContainer.SetItem(View);
            }         
            
            OnItemContainerChanged(oldContainer, newContainer);
        }

        /// <summary>
        /// Called, when current view is changed.
        /// </summary>
        /// <param name="oldView">Old view.</param>
        /// <param name="newView">New view.</param>
        private void CurrentViewPropertyChanged(Control oldView, Control newView)
        {
            if (ItemsContainer != null)
            {
                if(oldView != null && newView != null)
                newView.TabIndex = oldView.TabIndex;

                ItemsContainer.SetItem(newView);
            }

            OnCurrentViewChanged(oldView, newView);
        }

        /// <summary>
        /// Invokes property changed event for items container.
        /// </summary>
        /// <param name="oldContainer">Old items container.</param>
        /// <param name="newContainer">New items container.</param>
        protected virtual void OnItemContainerChanged(ItemsContainer oldContainer, ItemsContainer newContainer)
        {
            if (ItemContainerChanged != null)
                ItemContainerChanged(this, new PropertyChangedEventArgs<ItemsContainer> { OldValue = oldContainer, NewValue = newContainer });
        }

        /// <summary>
        /// Invokes property changed event for view.
        /// </summary>
        /// <param name="oldView">Old view.</param>
        /// <param name="newView">New view.</param>
        protected virtual void OnCurrentViewChanged(Control oldView, Control newView)
        {
            if (CurrentViewChanged != null)
                CurrentViewChanged(this, new PropertyChangedEventArgs<Control> { OldValue = oldView, NewValue = newView });
        }

        /// <summary>
        /// Gets/sets current state of task view.
        /// </summary>
        /// <param name="isComplete"><value>true</value> if task is completed, otherwise <value>false</value>.</param>
        /// <remarks>This method doesn't changes state of view, if view not initialized.</remarks>
        protected virtual void SetView(bool isComplete)
        {
        }

        /// <summary>
        /// Removes view from items container.
        /// </summary>
        protected virtual void RemoveView()
        {
            ItemsContainer.Controls.Remove(View);
        }

        /// <summary>
        /// Raises event TaskClosed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "There are no events mentioned in the standard specification")]
        protected virtual void CloseTask()
        {
            if (TaskClosed != null)
                TaskClosed(this, new EventArgs<IJobTaskPresenter>(this));
        }

        /// <summary>
        /// Removes task from job.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "There are no events mentioned in the standard specification")]
        public virtual void RemoveTask()
        {
        }

        /// <summary>
        /// Sends notification that host window is about to close.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "There are no events mentioned in the standard specification")]
        public virtual void OnClosing()
        {
        }

        /// <summary>
        /// Refreshes the view.
        /// </summary>
        ///<remarks>This method can be overriden in a derived class to implement functionality required for refreshing the view.</remarks> 
        public virtual void RefreshView()
        {
        }

        /// <summary>
        /// Performs cleanup of task when host is closed.
        /// </summary>
        public virtual void HostClosed()
        {
        }

        public class PropertyChangedEventArgs<T> : EventArgs
        {
            public T OldValue { get; set; }
            public T NewValue { get; set; }
        }
    }
}
