namespace CYRETIX.Sequoia.EdiMessages.MessageProviders
{
    using System;

    [Serializable]
    internal struct AssemblyToLoad
    {
        /// <summary>
        /// Initializes a new instance with the message class name and the assembly name.
        /// </summary>
        internal AssemblyToLoad(string messageClassName, string assemblyName)
        {
            MessageClassName = messageClassName;
            AssemblyName = assemblyName;
        }
        internal string MessageClassName;
        internal string AssemblyName;
    }

}
