#region Usings
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Unity;
#endregion

namespace CYRETIX.Sequoia.Client.Interface.ExtensionMethods
{
    /// <summary>
    /// Provides extension methods to the <see cref="T:Microsoft.Practices.Unity.IUnityContainer"/>.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        System.DiagnosticIdConstants.FxCopMsDn,
        System.DiagnosticIdConstants.CA2216DisposableTypesShouldDeclareFinalizer,
        Justification = System.DiagnosticIdConstants.RemovedFinalizerPerChapter24FxCopFinalizationPerformance)]
    public static class UnityContainerExtensionMethods
    {
        /// <summary>
        /// Provides a "safe" resolution of a type against the <paramref name="container"/>. Specific type resolution attempt
        /// will be wrapped within a try block, which catches any exceptions that may be thrown during resolution and displays a
        /// user-friendly "dependancy injection error" message detailing the problem.
        /// </summary>
        /// <typeparam name="TResolved">The type of the object to resolve.</typeparam>
        /// <param name="container">The UnityContainer against which to perform the type resolution.</param>
        /// <returns>The resolved object.</returns>
        public static TResolved SafeResolve<TResolved>(this IUnityContainer container)
        {
            try
            {
                // Attempt to resolve the instance using our custom "safe resolution".
                return container.Resolve<TResolved>();
            }
            catch (ResolutionFailedException ex)
            {
                // Catch all resolution failed exceptions and report them to the user.
                // Log the exception first.
                Logger.Debug(x => x.Message("Exception occurred trying to resolve instance for type: {0}", typeof(TResolved)).Exception(ex));
                DisplayErrorMessage(container, typeof(TResolved));
                return default(TResolved);
            }
        }

        /// <summary>
        /// Provides a "safe" resolution of a named type against the <paramref name="container"/>. Specific type resolution attempt
        /// will be wrapped within a try block, which catches any exceptions that may be thrown during resolution and displays a
        /// user-friendly "dependancy injection error" message detailing the problem.
        /// </summary>
        /// <typeparam name="TResolved">The type of the object to resolve.</typeparam>
        /// <param name="container">The UnityContainer against which to perform the type resolution.</param>
        /// <param name="name">The name of the type to resolve.</param>
        /// <returns>The resolved object.</returns>
        public static TResolved SafeResolve<TResolved>(this IUnityContainer container, string name)
        {
            try
            {
                // Attempt to resolve the instance using our custom "safe resolution".
                return container.Resolve<TResolved>(name);
            }
            catch (ResolutionFailedException ex)
            {
                // Catch all resolution failed exceptions and report them to the user.
                // Log the exception first.
                Logger.Debug(x => x.Message("Exception occurred trying to resolve {0} for type: {1}", name, typeof(TResolved)).Exception(ex));
                DisplayErrorMessage(container, typeof(TResolved), name);
                return default(TResolved);
            }
        }

        /// <summary>
        /// Provides a "safe" resolution of a type against the <paramref name="container"/>. Specific type resolution attempt
        /// will be wrapped within a try block, which catches any exceptions that may be thrown during resolution and displays a
        /// user-friendly "dependancy injection error" message detailing the problem.
        /// </summary>
        /// <param name="container">The UnityContainer against which to perform the type resolution.</param>
        /// <param name="objectType">The type of the object to resolve.</param>
        /// <returns>The resolved object.</returns>
        public static object SafeResolve(this IUnityContainer container, Type objectType)
        {
            try
            {
                // Attempt to resolve the instance using our custom "safe resolution".
                return container.Resolve(objectType);
            }
            catch (ResolutionFailedException ex)
            {
                // Catch all resolution failed exceptions and report them to the user.
                // Log the exception first.
                Logger.Debug(x => x.Message("Exception occurred trying to resolve {<0>}", objectType).Exception(ex));
                DisplayErrorMessage(container, objectType);
                return null;
            }
        }

        /// <summary>
        /// Provides a "safe" resolution of a named type against the <paramref name="container"/>. Specific type resolution attempt
        /// will be wrapped within a try block, which catches any exceptions that may be thrown during resolution and displays a
        /// user-friendly "dependancy injection error" message detailing the problem.
        /// </summary>
        /// <param name="container">The UnityContainer against which to perform the type resolution.</param>
        /// <param name="objectType">The type of the object to resolve.</param>
        /// <param name="name">The name of the type to resolve.</param>
        /// <returns>The resolved object.</returns>
        public static object SafeResolve(this IUnityContainer container, Type objectType, string name)
        {
            try
            {
                // Attempt to resolve the instance using our custom "safe resolution".
                return container.Resolve(objectType, name);
            }
            catch (ResolutionFailedException ex)
            {
                // Catch all resolution failed exceptions and report them to the user.
                // Log the exception first.
                Logger.Debug(x => x.Message("Exception occurred trying to resolve {<0>} by name: {1}", objectType, name).Exception(ex));
                DisplayErrorMessage(container, objectType, name);
                return null;
            }
        }

        /// <summary>
        /// Displays the type and its type name as a user-friendly error message to the user when dependancy injection fails.
        /// </summary>
        /// <param name="container">The container against which the exception occurred.</param>
        /// <param name="type">The type of object.</param>
        private static void DisplayErrorMessage(IUnityContainer container, Type type)
        {
            string detail = string.Format(CYRETIX.Sequoia.Client.Interface.Properties.Resources.IUnityContainerExtensionMethodsErrorMessageDetailWithoutName, type.Name);
            DisplayErrorMessage(container, detail);
        }

        /// <summary>
        /// Displays the type and its type name as a user-friendly error message to the user when dependancy injection fails.
        /// </summary>
        /// <param name="container">The container against which the exception occurred.</param>
        /// <param name="type">The type of object.</param>
        /// <param name="name">The name of the object.</param>
        private static void DisplayErrorMessage(IUnityContainer container, Type type, string name)
        {
            string detail = string.Format(CYRETIX.Sequoia.Client.Interface.Properties.Resources.IUnityContainerExtensionMethodsErrorMessageDetailWithName, type.Name, name);
            DisplayErrorMessage(container, detail);
        }

        /// <summary>
        /// Displays the detailed message using the registered <see cref="T:CYRETIX.Sequoia.Client.Interface.Services.IMessageBoxService">IMessageBoxService</see>.
        /// </summary>
        /// <param name="container">The container against which the exception occurred.</param>
        /// <param name="detail">The detailed message.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            System.DiagnosticIdConstants.FxCopMsDn,
            System.DiagnosticIdConstants.CA1031DoNotCatchGeneralExceptionTypes,
            Justification = System.DiagnosticIdConstants.JustificationSafeResolution)]
        private static void DisplayErrorMessage(IUnityContainer container, string detail)
        {
            try
            {
                var alertService = container.Resolve<IMessageBoxService>();
                alertService.Alert(CYRETIX.Sequoia.Client.Interface.Properties.Resources.IUnityContainerExtensionMethodsErrorMessageCaption, CYRETIX.Sequoia.Client.Interface.Properties.Resources.IUnityContainerExtensionMethodsErrorMessage, detail);
            }
            catch (ResolutionFailedException)
            {
                // If we can't resolve the alert service.. We will simply show a message box.
                System.Windows.Forms.MessageBox.Show(
                    CYRETIX.Sequoia.Client.Interface.Properties.Resources.IUnityContainerExtensionMethodsErrorMessage + System.Environment.NewLine + detail,
                    CYRETIX.Sequoia.Client.Interface.Properties.Resources.IUnityContainerExtensionMethodsErrorMessageCaption);
                throw;
            }
        }

        #region Private Variables
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
