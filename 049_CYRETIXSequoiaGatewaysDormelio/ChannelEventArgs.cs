/*
 * Carries one value of any type to event handlers; the value is fixed in the constructor and read
 * back through Args, whose setter is private.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    #region Using Directives

    using System;
    using System.Diagnostics;

    #endregion

    [DebuggerNonUserCode]
    internal class ChannelEventArgs<T> : EventArgs
    {
        #region Constructors and Destructors

        internal ChannelEventArgs(T args)
        {
            this.Args = args;
        }

        #endregion

        #region Properties

        internal T Args { get; private set; }

        #endregion
    }
}
