using System;


namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    /// <summary>
    /// Gets the selected object that is associated with the grouped header.
    /// </summary>
    public class SelectedGridItemChangedEventArgs<TEntity> : EventArgs where TEntity : class
    {
        /// <summary>
        /// Gets/Sets the selected object that is associated with grouped header.
        /// </summary>
        public TEntity SelectedObject { get; set; }
    }
}
