/*
 * Defines the request, response and fault messages of the scheduled report service, each a plain
 * serializable container. Get and save exchanges pair a request with a response. The history and
 * saved-criteria requests carry no fields, while the columns and reports requests filter by a
 * ScheduledReportType string. Messages that hold a collection create their list in the
 * constructor, so a new instance holds an empty list rather than null. The two fault classes
 * describe error outcomes, one empty and one listing validation messages.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.DataContacts
{
    /// <summary>
    /// Get All Saved Search Criteria request
    /// </summary>
    [DataContract, ProtoContract]
    public class GetAllSavedSearchCriteriaRequest
    {

    }

    /// <summary>
    /// Get All Saved Search Criteria response
    /// </summary>
    [DataContract, ProtoContract]
    public class GetAllSavedSearchCriteriaResponse
    {
        #region Constructor
        public GetAllSavedSearchCriteriaResponse()
        {
            // Starting with an empty list lets a service fill it with Add, and lets a client
            // enumerate a newly built response that found nothing without a null check.
            AllSavedSearchCriteria = new List<SavedSearchCriteriaDto>();
        }
        #endregion Constructor

        #region Properties
        [DataMember, ProtoMember(10)]
        public IList<SavedSearchCriteriaDto> AllSavedSearchCriteria { get; set; }
        #endregion Properties  
    }

    /// <summary>
    /// Download Scheduled Report request
    /// </summary>
    [DataContract, ProtoContract]
    public class DownloadScheduledReportRequest
    {
        #region Properties

        /// <summary>
        /// The only field of the download request, and null or empty is not rejected here, so any
        /// check of the path belongs to the service.
        /// </summary>
        [DataMember, ProtoMember(10)]
        public string FilePath { get; set; }
        
        #endregion Properties  
    }

    /// <summary>
    /// Get Scheduled Reports History request
    /// </summary>
    [DataContract, ProtoContract]
    public class GetScheduledReportHistoryRequest
    {

    }

    /// <summary>
    /// Get Scheduled Reports History response
    /// </summary>
    [DataContract, ProtoContract]
    public class GetScheduledReportHistoryResponse
    {
        #region Constructor
        public GetScheduledReportHistoryResponse()
        {
            ScheduledReports = new List<ScheduledReportHistoryDto>();
        }
        #endregion Constructor

        #region Properties
        [DataMember, ProtoMember(10)]
        public IList<ScheduledReportHistoryDto> ScheduledReports { get; set; }
        #endregion Properties  
    }

    /// <summary>
    /// Get Scheduled Report Columns request
    /// </summary>
    [DataContract, ProtoContract]
    public class GetScheduledReportColumnsRequest
    {
        #region Properties
        /// <summary>
        /// Free-form string with no value checked in the contract itself.
        /// </summary>
        [DataMember, ProtoMember(10)]
        public string ScheduledReportType { get; set; }
        #endregion Properties  
    }

    /// <summary>
    /// Get Scheduled Report Columns response
    /// </summary>
    [DataContract, ProtoContract]
    public class GetScheduledReportColumnsResponse
    {
        #region Constructor
        public GetScheduledReportColumnsResponse()
        {
            ScheduledReportColumns = new List<ScheduledReportColumnDto>();
        }
        #endregion Constructor

        #region Properties
        [DataMember, ProtoMember(10)]
        public IList<ScheduledReportColumnDto> ScheduledReportColumns { get; set; }
        #endregion Properties  
    }

    /// <summary>
    /// Get Scheduled Reports request
    /// </summary>
    [DataContract, ProtoContract]
    public class GetScheduledReportsRequest
    {
        #region Properties
        /// <summary>
        /// Same free-form string filter as GetScheduledReportColumnsRequest.
        /// </summary>
        [DataMember, ProtoMember(10)]
        public string ScheduledReportType { get; set; }
        #endregion Properties  
    }

    /// <summary>
    /// Get Scheduled Reports response
    /// </summary>
    [DataContract, ProtoContract]
    public class GetScheduledReportsResponse
    {
        #region Constructor
        public GetScheduledReportsResponse()
        {
            ScheduledReports = new List<ScheduledReportDto>();
        }
        #endregion Constructor

        #region Properties
        [DataMember, ProtoMember(10)]
        public IList<ScheduledReportDto> ScheduledReports { get; set; }
        #endregion Properties  
    }

    /// <summary>
    /// Carries no data, so the fault's type alone tells the caller what went wrong; unlike the
    /// other classes it has no data contract attributes.
    /// </summary>
    public class EmailConfigurationDoesNotExistFault
    {

    }

    /// <summary>
    /// Save Scheduled Report response
    /// </summary>
    [DataContract, ProtoContract]
    public class SaveScheduledReportsResponse
    {
        
    }

    /// <summary>
    /// Save Scheduled Report request
    /// </summary>
    [DataContract, ProtoContract]
    public class SaveScheduledReportsRequest
    {
        #region Constructor
        /// <summary>
        /// The save request uses a concrete List where the responses use IList, and either way the
        /// constructor starts it empty.
        /// </summary>
        public SaveScheduledReportsRequest()
        {
            ScheduledReports = new List<ScheduledReportDto>();
        }
        #endregion Constructor

        #region Properties
        [DataMember, ProtoMember(10)]
        public List<ScheduledReportDto> ScheduledReports { get; set; }
        #endregion Properties  
    }

    public class ScheduledReportValidationFault
    {
        #region Constructor

        /// <summary>
        /// Starts empty so messages can be appended one by one, and an empty list means no message
        /// was supplied.
        /// </summary>
        public ScheduledReportValidationFault()
        {
            ValidationErrors = new List<String>();
        }

        #endregion Constructor

        #region Properties

        [DataMember, ProtoMember(10)]
        public IList<String> ValidationErrors { get; set; }
        
        #endregion Properties  
    }
}
