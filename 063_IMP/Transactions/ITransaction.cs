/*
 * Disposable transaction that is either completed or rolled back.
 */
using System;

namespace CYRETIX.Common.Transactions
{
    public interface ITransaction : IDisposable
    {
        void Complete();
        void RollBack();
    }
}
