namespace CYRETIX.Sequoia.EdiMessages
{
    using System;
    using System.Globalization;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
    using CYRETIX.Sequoia.EdiMessages.Properties;

/// <summary>
    /// Provides a few handy guard clauses to make code more readable and throw ArgumentExceptions when incorrect parameters are passed
    /// </summary>
    public static class GuardEdiExtension
    {
        /// <summary>
        /// A generic way of ensuring you are passing the correct message type
        /// </summary>
        /// <typeparam name="TMessageType">The Message type you expect to be passed in</typeparam>
        /// <param name="guard">The class that defines the extension</param>
        /// <param name="ediMessage">The message to check is of the expected type</param>
        /// <exception cref="ArgumentException">Thrown if the passed in parameter is not of the expected type</exception>
        public static void CorrectMessageType<TMessageType>(this CYRETIX.Common.Guard guard, IEdiMessage ediMessage) where TMessageType : IEdiMessage
        {
            if (!(ediMessage is TMessageType))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, Resources.PassedInMessageMustBeOfTypeX, typeof(TMessageType)));
            }
        }

        /// <summary>
        /// Method ensures the message passed in is of type ICuscar
        /// </summary>
        /// <param name="guard">The class that defines the extension</param>
        /// <param name="ediMessage">The message to check is of the expected type</param>
        /// <exception cref="ArgumentException">Thrown if the passed in parameter is not of the expected type</exception>
        public static void IsICuscarMessage(this CYRETIX.Common.Guard guard, IEdiMessage ediMessage)
        {
            if (!(ediMessage is ICuscarMessage))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, Resources.PassedInMessageMustBeOfTypeX, typeof(ICuscarMessage)));
            }
        }

        /// <summary>
        /// Method ensures the message passed in is of type IDeclarationResponseMessage
        /// </summary>
        /// <param name="guard">The class that defines the extension</param>
        /// <param name="ediMessage">The message to check is of the expected type</param>
        /// <exception cref="ArgumentException">Thrown if the passed in parameter is not of the expected type</exception>
        public static void IsIDeclarationResponseMessage(this CYRETIX.Common.Guard guard, IEdiMessage ediMessage)
        {
            if (!(ediMessage is IDeclarationResponseMessage))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, Resources.PassedInMessageMustBeOfTypeX, typeof(IDeclarationResponseMessage)));
            }
        }
    }
}
