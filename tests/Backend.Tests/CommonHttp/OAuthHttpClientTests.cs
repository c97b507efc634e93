/*
 * Runs a local HTTP listener that serves as both the identity server and the API, so
 * OAuthHttpClient is tested end to end on the loopback address. Serve answers the token path with
 * a fixed bearer token and passes every other request, with its index, to the test's answer
 * function. The serving task ends once the given number of requests has been handled, so awaiting
 * it shows the client made at least that many.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Sequoia.Common.Http.Client;
using Xunit;

namespace Backend.Tests.CommonHttp
{
    public class OAuthHttpClientTests
    {
        [Fact]
        public async Task GetAsync_FetchesATokenAndSendsItAsBearer()
        {
            // Two requests are expected: the token request and the API call. The API answer echoes
            // the Authorization header the client sent.
            var (server, port, serving) = Serve(2, (context, i) => context.Request.Headers["Authorization"]);

            var client = new OAuthHttpClient();
            client.Initialise("client", "secret", "helios", $"http://localhost:{port}/auth", $"http://localhost:{port}/api");
            var response = await client.GetAsync("declarations");

            Assert.Equal("Bearer token-1", await response.Content.ReadAsStringAsync());
            await serving;
            server.Stop();
        }

        [Fact]
        public async Task SendAsync_AnsweredTooManyRequests_SendsTheRequestAgain()
        {
            // Three requests are expected: the token request at index 0, the first post at index 1
            // answered with 429, and the retry. The API answers echo the request body, so the
            // retried request must still carry its content.
            var (server, port, serving) = Serve(3, (context, i) =>
            {
                if (i == 1)
                    context.Response.StatusCode = 429;
                return new StreamReader(context.Request.InputStream).ReadToEnd();
            });

            var client = new OAuthHttpClient();
            client.Initialise("client", "secret", "helios", $"http://localhost:{port}/auth", $"http://localhost:{port}/api");
            try
            {
                var response = await client.SendAsync(new HttpRequestMessage(HttpMethod.Post, $"http://localhost:{port}/api/documents") { Content = new StringContent("document-1") });

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("document-1", await response.Content.ReadAsStringAsync());
                await serving;
            }
            finally
            {
                server.Stop();
            }
        }

        // An identity and API server on a free local port: answers the token request, and each other request (the i-th) with answer
        private static (HttpListener server, int port, Task serving) Serve(int requests, Func<HttpListenerContext, int, string> answer)
        {
            // Binding to port 0 lets the operating system pick a free port. The listener then
            // releases it so the HttpListener prefix can use it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var server = new HttpListener();
            server.Prefixes.Add($"http://localhost:{port}/");
            server.Start();
            var serving = Task.Run(async () =>
            {
                for (var i = 0; i < requests; i++)
                {
                    var context = await server.GetContextAsync();
                    // Requests for the token path get a bearer token whose expires_in is 3600
                    // seconds.
                    var body = context.Request.Url.AbsolutePath == "/auth/connect/token"
                        ? "{\"access_token\":\"token-1\",\"token_type\":\"Bearer\",\"expires_in\":3600}"
                        : answer(context, i);
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    // Closing the response sends it, together with any status code the answer
                    // function set, such as 429.
                    context.Response.Close();
                }
            });
            return (server, port, serving);
        }
    }
}
