/*
 * Resolves role type keys for actions on existing jobs. It takes a job header, a single job list
 * row or a list of rows, and maps each builder key string to one of IA, IO, EA or EO. A header is
 * mapped through its job type's builder key.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Job.JobMainPage;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.AuthorisationProviders
{
    internal class JobHeaderAuthorisationTypeProvider : CheckMultipleRoleAuthorsationProvider
    {
        public JobHeaderAuthorisationTypeProvider(string actionKey)
            : base(actionKey)
        {
        }

        protected override bool BeforeAuthorisationCheck(object commandParameter)
        {
            return commandParameter is JobHeader || commandParameter is JobListViewObject ||
                   commandParameter is IEnumerable<object>;
        }

        protected override string[] GetRoleTypesToAuthorise(object parameter)
        {
            if (parameter is JobHeader)
            {
                return new[] { GetActionUri((parameter as JobHeader).JobType.BuilderKey) };
            }
            if (parameter is JobListViewObject)
            {
                return new[]{ GetActionUri((parameter as JobListViewObject).BuilderKey)};
            }
            if (parameter is IEnumerable<object>)
            {
                return GetRoleTypesFromListObjects(parameter as IEnumerable<object>);
            }
            return null;
        }

        /// <summary>
        /// Every element must be a JobListViewObject, or the cast throws while the list is
        /// enumerated. One key is returned per element and duplicates are kept, so two air import
        /// rows and one ocean export row give [IA, IA, EO]. An empty list gives an empty array.
        /// </summary>
        private string[] GetRoleTypesFromListObjects(IEnumerable<object> listObjects)
        {
            return listObjects.Cast<JobListViewObject>()
                .Select(viewObject => GetActionUri(viewObject.BuilderKey))
                .ToList()
                .ToArray();
        }

        /// <summary>
        /// Road import is matched by its literal builder key and shares IO with ocean import. Any
        /// key not matched here becomes EO.
        /// </summary>
        private string GetActionUri(string jobType)
        {
            if (jobType == ModuleConstants.AirImportBuilderKey)
            {
                return "IA";
            }

            if ((jobType == ModuleConstants.OceanImportBuilderKey) || (jobType == "builder://import/road"))
            {
                return "IO";
            }
            if (jobType == ModuleConstants.AirExportBuilderKey)
            {
                return "EA";
            }

            return "EO";
        }
    }
}
