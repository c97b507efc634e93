/*
 * Cancelable event arguments that add an untyped Payload to the inherited Cancel flag.
 */
using System;
using System.ComponentModel;

namespace CYRETIX.Sequoia.EP.Common.EventArgs
{
    public class ObjectCancelEventArgs : CancelEventArgs
    {
        public object Payload { get; set; }
    }
}
