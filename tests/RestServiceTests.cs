/*
 * Runs the same filter-data procedure through a RestHost on a loopback port and checks its JSON
 * answers and error statuses. The constructor starts a fresh host and client for each test, and
 * Dispose stops them. The shared handler keeps the session cookie, so later posts reach the same
 * server session.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using WebHost;
using Xunit;
using static PortalCorredores.Tests.Sc3;

namespace PortalCorredores.Tests
{
   public class RestServiceTests : IDisposable
   {
      const string Request = "{\"DDOName\":\"DDO_PCTABLE_POLIZATIPOENDOSONOMBRE\",\"SearchTxt\":\"\",\"SearchTxtTo\":\"\"}";
      readonly Uri service;
      readonly RestHost host;
      readonly HttpClientHandler handler = new HttpClientHandler { UseProxy = false };
      readonly HttpClient client;

      public RestServiceTests( )
      {
         // Binding to port 0 lets the system pick a free port, which is read and released before
         // the host takes it.
         TcpListener free = new TcpListener(IPAddress.Loopback, 0);
         free.Start();
         int port = ((IPEndPoint)free.LocalEndpoint).Port;
         free.Stop();
         service = new Uri("http://127.0.0.1:" + port + RestHost.ServicePath);
         host = new RestHost(port);
         host.Start();
         client = new HttpClient(handler);
      }

      public void Dispose( )
      {
         client.Dispose();
         host.Stop();
      }

      Task<HttpResponseMessage> Post( string body )
      {
         return client.PostAsync(service, new StringContent(body, Encoding.UTF8, "application/json"));
      }

      [Fact]
      public async Task OptionsFromTheGridStateInTheClientSession()
      {
         Create(Row("Aumento", "F-1"), Row("Aumento", "F-2"), Row("Endoso", "F-1"), Row("Anulacion", "F-1", session: "S2"));
         // The first post opens a server session that has no grid state yet, so it answers with no
         // options.
         Assert.Equal("[]", (string)JObject.Parse(await (await Post(Request)).Content.ReadAsStringAsync())["OptionsJson"]);
         string sessionId = handler.CookieContainer.GetCookies(service)[RestHost.SessionCookie].Value;
         // The grid state is put into the session named by the cookie, and the next post carries
         // that cookie.
         host.Sessions[sessionId].Set("Polizas_dv_EndososGridState", GridState());
         HttpResponseMessage response = await Post(Request);
         Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
         JObject answer = JObject.Parse(await response.Content.ReadAsStringAsync());
         Assert.Equal("[\"Aumento\",\"Endoso\"]", (string)answer["OptionsJson"]);
         Assert.Equal("[]", (string)answer["OptionsDescJson"]);
         // Aumento counts 2 and Endoso 1, while the S2 row stays out.
         Assert.Equal("[\"2\",\"1\"]", (string)answer["OptionIndexesJson"]);
      }

      [Fact]
      public async Task FailuresAnswerWithAnErrorStatus()
      {
         // Without the data store file the service answers 500 with a non-empty body, and a body
         // that is not JSON gets 400.
         File.Delete(DataSource);
         HttpResponseMessage missingFile = await Post(Request);
         Assert.Equal(HttpStatusCode.InternalServerError, missingFile.StatusCode);
         Assert.NotEmpty(await missingFile.Content.ReadAsStringAsync());
         Assert.Equal(HttpStatusCode.BadRequest, (await Post("DDOName=DDO_PCTABLE_POLIZATIPOENDOSONOMBRE")).StatusCode);
      }
   }
}
