/*
 * Lazily wires up the process-wide persistence manager and holds a write-once flag saying whether
 * the process is a client. The first read of Manager takes the library's default manager and also
 * registers it as the default for entity type info. IsClientProcess may be set only once, and
 * reading it before any set fixes it at false.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.BusinessObjectModel.Common
{
    public sealed class MainPm
    {
        static PersistenceManager msManager;

        private MainPm() { }

        public static PersistenceManager Manager
        {
            get
            {
                if (msManager == null)
                    Initialize();

                return msManager;
            }
        }

        private static void Initialize()
        {
            msManager = PersistenceManager.DefaultManager;
            FensaFen.Common.EntityModel.EntityTypeInfo.DefaultPersistenceManager = msManager;

            InitializeStaticVerifierEngineEvents();
        }
        static void InitializeStaticVerifierEngineEvents()
        {

        }

        private static bool? msIsClientProcess;
        public static bool IsClientProcess
        {
            get
            {
                // The first read stores false through the setter, so any later SetIsClientProcess
                // call throws InvalidOperationException; set the flag before anything reads it.
                if (msIsClientProcess == null)
                    IsClientProcess = false;

                return msIsClientProcess.Value;
            }
            internal set
            {
                if (msIsClientProcess != null)
                    throw new InvalidOperationException("'IsClientProcess' is already set; can only set it once.");
                else
                    msIsClientProcess = value;
            }
        }

        public static void SetIsClientProcess(bool pIsClientProcess)
        {
            IsClientProcess = pIsClientProcess;
        }

    }
}
