/*
 * Turns a JSON response string into a typed result and a flat list of error messages. HeliosResult
 * keeps the deserialized response as Result. HeliosResultDomain passes the response through a
 * caller-supplied mapping function and keeps the mapped domain object instead. Both use the same
 * serializer settings and read errors from ResponseStatus.Errors after deserializing.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using HeliosResponse;

    public sealed class HeliosResult<TResultType> : IHeliosResult<TResultType> where TResultType : HeliosResponseBase
    {
        public IList<string> Errors { get; set; }

        public TResultType Result { get; }

        public HeliosResult(string serialisedResponseContent)
        {
            // Null or empty input returns before SetErrors runs, leaving both Result and Errors
            // null rather than Errors being an empty list.
            if (string.IsNullOrEmpty(serialisedResponseContent))
            {
                return;
            }

            // DateTimeZoneHandling.Local makes Newtonsoft convert parsed dates to local machine
            // time, including the fields whose names end in Utc.
            Result = JsonConvert.DeserializeObject<TResultType>(serialisedResponseContent,
                new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local,
                });

            SetErrors(Result);
        }

        private void SetErrors(HeliosResponseBase heliosStringResponseContent)
        {
            // Takes only each Error's Message. A missing response, ResponseStatus or Errors array
            // yields an empty list. For example, two errors with messages A and B give the list A,
            // B.
            Errors = heliosStringResponseContent?
                .ResponseStatus?
                .Errors?
                .Select(x => x.Message)
                .ToList() ?? new List<string>();
        }
    }

    public sealed class HeliosResultDomain<TDomain, TResultType> : IHeliosResult<TDomain> where TDomain : ISequoiaEntity where TResultType : HeliosResponseBase
    {
        public IList<string> Errors { get; set; }

        public TDomain Result { get; set; }

        public HeliosResultDomain(string serialisedResponseContent, Func<TResultType, TDomain> domainMappingFunc)
        {
            if (string.IsNullOrEmpty(serialisedResponseContent))
            {
                return;
            }

            var heliosResponse = JsonConvert.DeserializeObject<TResultType>(serialisedResponseContent,
                new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local,
                });

            // The mapping runs before errors are collected, and it receives the deserialized
            // response even when that response carries errors.
            Result = domainMappingFunc.Invoke(heliosResponse);

            SetErrors(heliosResponse);
        }

        private void SetErrors(HeliosResponseBase heliosStringResponseContent)
        {
            Errors = heliosStringResponseContent?
                .ResponseStatus?
                .Errors?
                .Select(x => x.Message)
                .ToList() ?? new List<string>();
        }
    }
}
