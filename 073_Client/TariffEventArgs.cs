using System;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Tariff.Client
{
    /// <summary>
    /// Written for the build: a tariff browser error handed to its host.
    /// </summary>
    public class TariffErrorEventArgs : EventArgs
    {
        public TariffErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    /// <summary>
    /// Written for the build: the tariff row that the user picked in the tariff browser.
    /// </summary>
    public class TariffRowDetailEventArgs : EventArgs
    {
        public TariffRowDetailEventArgs(ITariffBrowserRow tariffBrowserRow)
        {
            TariffBrowserRow = tariffBrowserRow;
        }

        public ITariffBrowserRow TariffBrowserRow { get; private set; }
    }
}
