using System.IO;
using System.Net;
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
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var server = new HttpListener();
            server.Prefixes.Add($"http://localhost:{port}/");
            server.Start();
            var serving = Task.Run(async () =>
            {
                for (var i = 0; i < 2; i++)
                {
                    var context = await server.GetContextAsync();
                    var body = context.Request.Url.AbsolutePath == "/auth/connect/token"
                        ? "{\"access_token\":\"token-1\",\"token_type\":\"Bearer\",\"expires_in\":3600}"
                        : context.Request.Headers["Authorization"];
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });

            var client = new OAuthHttpClient();
            client.Initialise("client", "secret", "helios", $"http://localhost:{port}/auth", $"http://localhost:{port}/api");
            var response = await client.GetAsync("declarations");

            Assert.Equal("Bearer token-1", await response.Content.ReadAsStringAsync());
            await serving;
            server.Stop();
        }
    }
}
