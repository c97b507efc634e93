/*
 * WCF callback contract that a print service uses to tell a client about connection changes and
 * print job progress. Implementors must also be disposable communication objects.
 */
using System;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    public interface IPrintServiceCallback : IDisposable, ICommunicationObject
    {
        /// <summary>
        /// IsOneWay means the caller gets no reply and does not wait for the handler to finish, so
        /// each operation must return void.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnConnected();

        [OperationContract(IsOneWay = true)]
        void OnConnecting();

        [OperationContract(IsOneWay = true)]
        void OnDisconnected();

        [OperationContract(IsOneWay = true)]
        void OnErrorPrinting(string reportName, string printerName, string errorMessage);

        [OperationContract(IsOneWay = true)]
        void OnPrinted(string reportName, string printerName);

        [OperationContract(IsOneWay = true)]
        void OnPrinting(string reportName, string printerName, string author);

        [OperationContract(IsOneWay = true)]
        void OnPrintJobArrived(string printerName);
    }
}
