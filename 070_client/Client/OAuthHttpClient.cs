/*
 * Sends JSON requests to a base API address through one shared HttpClient, attaching an OAuth
 * client-credentials bearer token and throttling how often calls start. Initialise must run first:
 * it stores the authority and API addresses and completes the form fields posted to the token
 * endpoint. Each public request method builds its message inside a lambda and hands it to
 * PerformHttpCallWithRateLimit. That loop lets three calls start per one-second window before
 * making callers wait, retries 429 responses after a pause, and on a 401 refreshes the token once
 * and reruns the lambda. The token is cached with its expiry time and fetched lazily by
 * GetAuthHeader under a semaphore, so concurrent callers trigger a single refresh.
 */
using CYRETIX.Common.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace CYRETIX.Sequoia.Common.Http.Client
{
    /// <summary>
    /// Each instance holds its own token cache and rate-limit counters, so callers that must share
    /// one throttle and one token must share one instance.
    /// </summary>
    public class OAuthHttpClient : IHttpClient
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(OAuthHttpClient));
        /// <summary>
        /// One HttpClient serves both the API requests and the token requests for the lifetime of
        /// the instance.
        /// </summary>
        private readonly HttpClient m_HttpClient = new HttpClient();
        /// <summary>
        /// These are the form fields posted to the token endpoint; Initialise adds client_id,
        /// client_secret and scope to these two fixed entries.
        /// </summary>
        private readonly Dictionary<string, string> m_Configuration = new Dictionary<string, string>
        {
            {"grant_type", "client_credentials"},
            {"response_type", "token id_token code"}
        };

        // Rate limiting data
        private DateTime m_LastIntervalStartTime = DateTime.MinValue;
        /// <summary>
        /// Guards m_LastIntervalStartTime and m_HttpClientCallCount, which are updated together
        /// inside PerformHttpCallWithRateLimit.
        /// </summary>
        private object m_RateLimitSyncObject = new object();

        // Token lock and data
        private readonly SemaphoreSlim m_TokenLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Holds the token from the last successful UpdateToken; while it is null, GetAuthHeader
        /// fetches one.
        /// </summary>
        private AuthResponse m_AuthResponse;
        /// <summary>
        /// Local time after which the cached token is treated as expired; it stays null until the
        /// first token arrives.
        /// </summary>
        private DateTime? m_ExpiryTime;

        private string m_AuthorityUri;
        private string m_HeliosApiUri;

        /// <summary>
        /// Counts calls started in the current one-second interval, including attempts that were
        /// then made to wait.
        /// </summary>
        private int m_HttpClientCallCount;

        /// <summary>
        /// Call this once before any request: the Add calls throw ArgumentException if the keys
        /// already exist from an earlier call.
        /// </summary>
        public void Initialise(string clientIdentifier, string secret, string scopes, string authorityUri, string heliosApiUri)
        {
            m_AuthorityUri = authorityUri;
            m_Configuration.Add("client_id", clientIdentifier);
            m_Configuration.Add("client_secret", secret);
            m_Configuration.Add("scope", scopes);
            m_HeliosApiUri = heliosApiUri;

            // ServicePointManager settings are process-wide, so this changes the allowed TLS
            // versions for every connection in the process.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Returns the cached token or fetches a new one, without going through the rate limiter.
        /// </summary>
        public async Task<string> GetBearerToken()
        {
            return await GetAuthHeader();
        }

        public async Task<HttpResponseMessage> PostAsync(string uriSegment, string payload)
        {
            // The request is built inside the lambda so that each retry sends a fresh
            // HttpRequestMessage, since HttpClient will not send the same message twice.
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uriSegment, payload);
                    await ApplyBearerAuthorisationHeader(requestMessage);
                    return await m_HttpClient.SendAsync(requestMessage);
                }
                catch (Exception e)
                {
                    // The exception is logged and rethrown, so it leaves
                    // PerformHttpCallWithRateLimit with no retry; only 429 and 401 responses are
                    // retried.
                    Logger.Error(x => x.Message("Exception occurred during post async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        public async Task<HttpResponseMessage> PostAsync(string uriSegment)
        {
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    // With an empty payload, CreateHttpRequestMessage leaves Content unset, so
                    // this POST has no body.
                    var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uriSegment, string.Empty);
                    await ApplyBearerAuthorisationHeader(requestMessage);
                    return await m_HttpClient.SendAsync(requestMessage);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Exception occurred during post async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage requestMessage)
        {
            // The body is read into bytes once, before the retry loop, so that every clone sent by
            // a retry carries the same body.
            var contentBytes = requestMessage.Content == null ? null : await requestMessage.Content.ReadAsByteArrayAsync();
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    // Each attempt sends a clone; any Authorization header copied from the
                    // caller's message is replaced by the bearer token on the next line.
                    var attemptMessage = CloneHttpRequestMessage(requestMessage, contentBytes);
                    await ApplyBearerAuthorisationHeader(attemptMessage);
                    return await m_HttpClient.SendAsync(attemptMessage);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Exception occurred during send async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        public async Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, CancellationToken cancellationToken)
        {
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uriSegment, payload);
                    await ApplyBearerAuthorisationHeader(requestMessage);
                    // The cancellation token reaches only the send itself; the waits in
                    // PerformHttpCallWithRateLimit do not observe it.
                    return await m_HttpClient.SendAsync(requestMessage, cancellationToken);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Exception occurred during post async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        public async Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, HttpCompletionOption completionOption)
        {
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uriSegment, payload);
                    await ApplyBearerAuthorisationHeader(requestMessage);
                    // With ResponseHeadersRead the task completes once headers arrive, and the
                    // status checks in PerformHttpCallWithRateLimit run on those headers.
                    return await m_HttpClient.SendAsync(requestMessage, completionOption);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Exception occurred during post async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        public async Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, HttpCompletionOption completionOption, CancellationToken cancellationToken)
        {
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uriSegment, payload);
                    await ApplyBearerAuthorisationHeader(requestMessage);
                    return await m_HttpClient.SendAsync(requestMessage, completionOption, cancellationToken);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Exception occurred during post async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        public async Task<HttpResponseMessage> GetAsync(string uriSegment)
        {
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    // The request is built inline here rather than through
                    // CreateHttpRequestMessage, and no content is attached.
                    var uri = UrlCombine(m_HeliosApiUri, uriSegment);
                    var requestMessage = new HttpRequestMessage(HttpMethod.Get, uri);
                    requestMessage.Headers.Add("Accept", "application/json");
                    await ApplyBearerAuthorisationHeader(requestMessage);
                    return await m_HttpClient.SendAsync(requestMessage);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Exception occurred during get async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        public async Task<HttpResponseMessage> PutAsync(string uriSegment)
        {
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    var uri = UrlCombine(m_HeliosApiUri, uriSegment);
                    var requestMessage = new HttpRequestMessage(HttpMethod.Put, uri);
                    requestMessage.Headers.Add("Accept", "application/json");

                    await ApplyBearerAuthorisationHeader(requestMessage);
                    return await m_HttpClient.SendAsync(requestMessage);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Exception occurred during send async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        public async Task<HttpResponseMessage> PutAsync(string uriSegment, string payload)
        {
            var result = await PerformHttpCallWithRateLimit(async () =>
            {
                try
                {
                    var requestMessage = CreateHttpRequestMessage(HttpMethod.Put, uriSegment, payload);
                    requestMessage.Headers.Add("Accept", "application/json");

                    await ApplyBearerAuthorisationHeader(requestMessage);
                    return await m_HttpClient.SendAsync(requestMessage);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Exception occurred during send async").Exception(e));
                    throw;
                }
            });
            return result;
        }

        /// <summary>
        /// Loops until it can return a response. Each pass takes a slot in the one-second window
        /// and sleeps 750ms if the slot is over the limit. It then runs func, sleeps one second and
        /// loops on 429, returns any other non-401 response, and on a 401 refreshes the token once
        /// before looping. Every retry passes through the rate check again.
        /// </summary>
        private async Task<HttpResponseMessage> PerformHttpCallWithRateLimit(Func<Task<HttpResponseMessage>> func)
        {
            // Counts 401 responses for this call; one token refresh is allowed before a 401 is
            // returned to the caller.
            var unauthorisedAttempts = 0;

            while (true)
            {
                var count = 0;
                DateTime intervalStartTime;

                lock (m_RateLimitSyncObject)
                {
                    var currentTime = DateTime.Now;
                    // Marks the start of the one-second window ending now; an interval that began
                    // before this point has finished.
                    intervalStartTime = currentTime.AddSeconds(-1);

                    if (m_LastIntervalStartTime < intervalStartTime)
                    {
                        Logger.Debug(x => x.Message("[Rate limiting] identified that this call is a new interval"));
                        m_LastIntervalStartTime = currentTime;
                        m_HttpClientCallCount = 0;
                    }

                    // The counter is bumped even for a call that will be made to wait, so a
                    // waiting call takes another slot when it loops.
                    count = ++m_HttpClientCallCount;
                    Logger.Debug(x => x.Message("[Rate limiting] current call count: [{0}]", count));
                }

                //It hasn't been a second and we've hit our call limit
                if (m_LastIntervalStartTime > intervalStartTime && count > 3)
                {
                    // Calls at 0.0s, 0.1s and 0.2s get counts 1 to 3 and proceed. One at 0.3s gets
                    // 4 and sleeps until about 1.05s, when the interval that began at 0.0s lies
                    // before 0.05s, so the count restarts at 1.
                    Logger.Debug(x => x.Message("[Rate limiting] call count has exceeded 3 for the current interval: [{0}]. Sleeping for 750ms", m_LastIntervalStartTime));
                    Thread.Sleep(750);
                    continue;
                }

                HttpResponseMessage response;
                Logger.Debug(x => x.Message("[Rate limiting] Processing first attempt"));
                response = await func();

                // A 429 loops back through the rate limiter after one second and does not count as
                // an unauthorised attempt, so repeated 429s keep the loop going.
                if ((int)response.StatusCode == 429)
                {
                    Logger.Warn(x => x.Message("[Rate limiting] Helios has returned a StatusCode of [429] which indicates 'TooManyRequests'. Sleeping for 1000ms before retrying"));
                    Thread.Sleep(1000);
                    continue;
                }

                // Together with the 429 check above, this returns every status except 401, so
                // other error codes such as 500 reach the caller unchanged.
                if (response.IsSuccessStatusCode || response.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                {
                    Logger.Debug(x => x.Message("[Rate limiting] Helios has returned a StatusCode of [{0}]. Returning response.", response.StatusCode));
                    return response;
                }

                Logger.Warn(x => x.Message("[Rate limiting] StatusCode [401] indicates that Sequoia is Unauthorised.", response.StatusCode));

                // This is a post-increment: the first 401 tests 0 and goes on to refresh, while
                // the second tests 1 and returns that 401.
                if (unauthorisedAttempts++ >= 1)
                {
                    Logger.Error(x => x.Message("[Rate limiting] Helios still indicates that Sequoia is Unauthorised. Unable to proceed with request.", response.StatusCode));
                    return response;
                }

                Logger.Info(x => x.Message("[Rate limiting] Invoking Helios to update bearer token"));
                // This refreshes even if the cached token has not reached its expiry time, then
                // reruns the request through the rate limiter.
                await UpdateToken();
            }
        }

        private HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, string uriSegment, string payload)
        {
            var uri = UrlCombine(m_HeliosApiUri, uriSegment);
            var requestMessage = new HttpRequestMessage(method, uri);

            // A null or empty payload leaves Content unset, so no Content-Type header is sent
            // either.
            if (!string.IsNullOrEmpty(payload))
            {
                var content = new StringContent(payload);
                // Content-Type belongs to the content headers, while Accept below goes on the
                // request headers.
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                requestMessage.Content = content;
            }

            requestMessage.Headers.Add("Accept", "application/json");
            return requestMessage;
        }

        private static HttpRequestMessage CloneHttpRequestMessage(HttpRequestMessage request, byte[] contentBytes)
        {
            // The clone copies the method, URI, version, headers and properties, and gets its body
            // from the buffered bytes.
            var clone = new HttpRequestMessage(request.Method, request.RequestUri) { Version = request.Version };
            foreach (var header in request.Headers)
                clone.Headers.TryAddWithoutValidation(header.Key, header.Value);
            foreach (var property in request.Properties)
                clone.Properties[property.Key] = property.Value;
            // contentBytes is non-null only when the original had content, so request.Content is
            // not null inside this block.
            if (contentBytes != null)
            {
                clone.Content = new ByteArrayContent(contentBytes);
                // Content headers such as Content-Type are copied so that the byte body is sent
                // with the same headers as the original.
                foreach (var header in request.Content.Headers)
                    clone.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            return clone;
        }

        private async Task ApplyBearerAuthorisationHeader(HttpRequestMessage request)
        {
            var bearerToken = await GetAuthHeader();
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", bearerToken);
        }

        private async Task<string> GetAuthHeader()
        {
            {
                // This is a fast check without the lock; a valid cached token is returned without
                // waiting on the semaphore.
                if (m_AuthResponse == null || !m_ExpiryTime.HasValue || m_ExpiryTime <= DateTime.Now)
                {
                    try
                    {
                        Logger.Debug(x => x.Message("Awaiting token lock"));
                        await m_TokenLock.WaitAsync();
                        Logger.Debug(x => x.Message("Got token lock"));

                        // This is checked again under the lock, so callers that queued while
                        // another refreshed see the new token here and skip a second request.
                        if (m_AuthResponse == null || !m_ExpiryTime.HasValue || m_ExpiryTime <= DateTime.Now)
                        {
                            Logger.Debug(x => x.Message("Updating token"));
                            await UpdateToken();
                        }
                        else
                            Logger.Debug(x => x.Message("Token already updated"));
                    }
                    finally
                    {
                        // The lock is released in finally so that a failing UpdateToken does not
                        // leave the semaphore held and block every later caller.
                        m_TokenLock.Release();
                    }
                }

                return m_AuthResponse.AccessToken;
            }
        }

        private async Task UpdateToken()
        {
            // Tokens come from the authority's /connect/token path, and not from the API base
            // address.
            var uri = UrlCombine(m_AuthorityUri, "/connect/token");
            var requestUri = new Uri(uri);

            Logger.Debug(x => x.Message("About to invoke URI: [{0}]", uri));
            // The form body is built from m_Configuration, so it depends on Initialise having
            // added the client fields.
            var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUri)
            { Content = new FormUrlEncodedContent(m_Configuration) };

            try
            {
                var response = await m_HttpClient.SendAsync(requestMessage);

                // A non-success status becomes an HttpException carrying that status code; the
                // catch below logs it and rethrows.
                if (response.IsSuccessStatusCode == false)
                {
                    Logger.Error(x => x.Message("Response status code indicates it was unsuccessful. StatusCode:[{0}]", response.StatusCode));
                    throw new HttpException((int)response.StatusCode, $"The request to URI:[{uri}] was not successful");
                }

                var dataStr = await response.Content.ReadAsStringAsync();
                m_AuthResponse = JsonConvert.DeserializeObject<AuthResponse>(dataStr);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An Exception occured when trying to invoke the HTTP Client to Post to URI: [{0}]", uri).Exception(e));
                throw;
            }
            // Expiry is set only after a successful parse. For example, an ExpiresInSeconds of
            // 3600 gives an expiry 3590 seconds from now, so the token is refreshed ten seconds
            // early; values under 10 give a time already past, so the next call refreshes again.
            m_ExpiryTime = DateTime.Now + TimeSpan.FromSeconds(m_AuthResponse.ExpiresInSeconds - 10);
        }

        private string UrlCombine(string url1, string url2)
        {
            // If either part is empty, the other part is returned untouched, without trimming.
            if (url1.Length == 0)
            {
                return url2;
            }

            if (url2.Length == 0)
            {
                return url1;
            }

            // Separators are trimmed only at the joint, so "base/" and "/items" give "base/items";
            // a null argument throws at the Length check.
            url1 = url1.TrimEnd('/', '\\');
            url2 = url2.TrimStart('/', '\\');

            return $"{url1}/{url2}";
        }
    }
}
