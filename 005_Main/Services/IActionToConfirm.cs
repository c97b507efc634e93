namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Defines how an action within the system can indicate to a user that it should be confirmed.
    /// </summary>
    /// <remarks>All actions that implement this interface will register themselves with <see cref="IConfirmationService"/>. This will provide metadata for an action, as well as indicating that the user should be promted to confirm that they want to complete the action.</remarks>
    public interface IActionToConfirm
    {
        /// <summary>
        /// Gets the URI of the action.
        /// </summary>
        string Uri { get; }

        /// <summary>
        /// Gets the order in the action is processed it the UI context.
        /// </summary>
        /// <value>A value indicating where in the order the action is executed when within the UI context. A lower value indicates the action is processed before actions with higher ordering value.</value>
        /// <example>If the action is part of a toolbar, this is liked be indicate where in the grou of toolbar items this action will be displaye. A value of 1 will place it before the action withh a value of 2.</example>
        int ActionOrder { get; }

        /// <summary>
        /// Confirms the action.
        /// </summary>
        /// <param name="parameter">Information that identifies what the action is being performed against. This parameter will be passed to the action itself, for example.</param>
        /// <returns>A value indicate if the action should proceed (True) or not (False).</returns>
        /// <remarks>This is a slightly different model than part of the Prism pkg. This is because we are placing a requirement for confirmation on actions beyond commands. Event-sourced action topics will be used in future, for example.</remarks>
        bool Confirm(object parameter);
    }
}
