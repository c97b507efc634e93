/*
 * Carries one item's processing status to event subscribers: the item name in DeployFile, the
 * stage reached, and a message that the export engine fills only on errors.
 */
using System;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    public class EngineStatusEventArgs : EventArgs
    {
        public string DeployFile { get; private set; }

        public ProcessStatus Status { get; private set; }

        public string Message { get; private set; }

        public EngineStatusEventArgs(string deployFile, ProcessStatus status, string message)
        {
            this.DeployFile = deployFile;
            this.Status = status;
            this.Message = message;
        }

        public enum ProcessStatus
        {
            Intiated,
            Success,
            Error,
        }
    }
}
