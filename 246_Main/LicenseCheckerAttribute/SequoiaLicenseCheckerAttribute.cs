/*
 * Guards intercepted API methods behind a module license check. The attribute reads the first
 * argument as a CreateRequest and parses its Content as XML. If a root child whose local name
 * starts with testDeclaration holds true, the fixed CDS Test Declarations module is checked
 * instead of the constructor's module. A licensed call proceeds to the method. An unlicensed call
 * is not executed and returns a SequoiaApiResponse carrying an error. A per-thread
 * DontCheckLicense flag skips both the XML inspection and the license lookup.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns.LicenseCheckerAttribute
{
    /// <summary>
    /// The private constructor and GetInstance make all callers share the static Instance, and
    /// every query is forwarded to the one static LicenseReader.
    /// </summary>
    [Serializable]
    public class SequoiaLicenseChecker
    {
        private SequoiaLicenseChecker() { }

        public static SequoiaLicenseChecker GetInstance()
        {
            return Instance;
        }

        public bool IsLicensedForModule(string moduleName)
        {
            return LicenseReader.IsLicensedForModule(moduleName);
        }

        [NonSerialized]
        private static readonly SequoiaLicenseChecker Instance = new SequoiaLicenseChecker();
        [NonSerialized]
        private static readonly LicenseReader LicenseReader = new LicenseReader();
    }

    [Serializable]
    public class SequoiaLicenseCheckerAttribute : MethodInterceptionAspect
    {
        public SequoiaLicenseCheckerAttribute(string moduleName)
        {
            m_ModuleName = moduleName;
            m_LicenseChecker = SequoiaLicenseChecker.GetInstance();
        }

        public override void OnInvoke(MethodInterceptionArgs args)
        {
            Logger.Trace(x => x.Message(string.Format("Checking if Current Sequoia License has module [{0}] enabled." , m_ModuleName)));

            SequoiaApiResponse response = new SequoiaApiResponse();

            XElement cdsTestDeclarationElement = null;
            XDocument doc = null;
            //Parse the model to see if we're uploading a CDS Test Definition
            if (DontCheckLicense.IsValueCreated == false || DontCheckLicense.Value == false)
            {
                CreateRequest request = args?.Arguments?.GetArgument(0) as CreateRequest;

                if (request != null)
                {
                    // Content that is null or not well-formed XML makes Parse throw here, before
                    // any license is checked.
                    doc = XDocument.Parse(request.Content);
                }
                if (doc != null)
                    cdsTestDeclarationElement = doc.Root?.Elements().FirstOrDefault(x => x.Name.LocalName.StartsWith("testDeclaration"));
            }

            bool isCdsTestDeclaration;

            // The element text must parse as true, for example "true" or "True"; a value of "1"
            // fails TryParse, and the call falls through to the constructor's module check.
            if (cdsTestDeclarationElement != null && (Boolean.TryParse(cdsTestDeclarationElement.Value, out isCdsTestDeclaration) && isCdsTestDeclaration))
            {
                //check on license
                ValidateCdsTestDeclarationModuleLicence(args, response);
                return;
            }

            //This property allows us to execute a call without checking license e.g. a key negative test for this action member
            if ((DontCheckLicense.IsValueCreated && DontCheckLicense.Value) || m_LicenseChecker.IsLicensedForModule(m_ModuleName))
            {
                // The flag is cleared only after the method returns, so one setting covers a
                // single successful intercepted call on this thread.
                Logger.Trace(x => x.Message(string.Format("The current Sequoia License has module [{0}] enabled.", m_ModuleName)));
                //We have the relevant module license so proceed with the call
                base.OnInvoke(args);
                //Reset this the "don'tCheckLicense" property
                DontCheckLicense.Value = false;
            }
            else
            {
                Logger.Warn(x => x.Message(string.Format("The current Sequoia License does not have module [{0}] enabled.", m_ModuleName)));
                response.Errors.Add(new ErrorResponse(string.Format("Unable to process request. {0} is not a licensed module.", m_ModuleName)));
                // The intercepted method never runs; the caller receives this response with one
                // error instead.
                args.ReturnValue = response;
            }
        }

        /// <summary>
        /// ThreadLocal keeps the bypass per thread, so setting it on one thread does not affect
        /// calls on other threads.
        /// </summary>
        [NonSerialized]
        public static ThreadLocal<bool> DontCheckLicense = new ThreadLocal<bool>();
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly string m_ModuleName;
        private readonly SequoiaLicenseChecker m_LicenseChecker;

        private void ValidateCdsTestDeclarationModuleLicence(MethodInterceptionArgs args, SequoiaApiResponse response)
        {
            if ((DontCheckLicense.IsValueCreated && DontCheckLicense.Value) || m_LicenseChecker.IsLicensedForModule("CDS Test Declarations"))
            {
                Logger.Trace(x => x.Message(string.Format("The current Sequoia License has module [{0}] enabled.", "CDS Test Declarations")));
                //We have the relevant module license so proceed with the call
                base.OnInvoke(args);
                //Reset this the "don'tCheckLicense" property
                DontCheckLicense.Value = false;
            }
            else
            {
                Logger.Warn(x => x.Message(string.Format("The current Sequoia License does not have module [{0}] enabled.", "CDS Test Declarations")));
                response.Errors.Add(new ErrorResponse(string.Format("Unable to process request. {0} is not a licensed module.", "CDS Test Declarations")));
                args.ReturnValue = response;
            }
        }
    }
}
