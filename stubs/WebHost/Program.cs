// Stand-in for the web server (IIS with WCF's REST hosting), which does not run here: an
// HttpListener on 127.0.0.1 that serves the REST service the way its contract declares it (POST,
// wrapped JSON in and out) and, like ASP.NET, keeps one web session per client through a cookie.
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using GeneXus.Http;
using GeneXus.Programs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebHost
{
   public class RestHost
   {
      public const string SessionCookie = "ASP.NET_SessionId";
      public const string ServicePath = "/rest/polizas_dv_endososgetfilterdata";

      /// <summary>
      /// The clients' web sessions by the value of their session cookie.
      /// </summary>
      public readonly ConcurrentDictionary<string, GxSession> Sessions = new ConcurrentDictionary<string, GxSession>();

      private readonly HttpListener listener = new HttpListener();

      public RestHost( int port )
      {
         listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
      }

      public static void Main( )
      {
         int port = int.Parse(ConfigurationManager.AppSettings["Port"]);
         new RestHost(port).Start();
         Console.WriteLine("Serving http://127.0.0.1:" + port + ServicePath);
         Thread.Sleep(Timeout.Infinite);
      }

      public void Start( )
      {
         listener.Start();
         new Thread(Listen) { IsBackground = true }.Start();
      }

      public void Stop( )
      {
         listener.Close();
      }

      private void Listen( )
      {
         while ( true )
         {
            HttpListenerContext http;
            try
            {
               http = listener.GetContext();
            }
            catch ( Exception )
            {
               return;
            }
            ThreadPool.QueueUserWorkItem(state => Serve(http));
         }
      }

      private void Serve( HttpListenerContext http )
      {
         try
         {
            if ( http.Request.HttpMethod != "POST" || http.Request.Url.AbsolutePath.TrimEnd('/') != ServicePath )
            {
               Answer(http, HttpStatusCode.NotFound, "text/plain", "No service at " + http.Request.HttpMethod + " " + http.Request.Url.AbsolutePath);
               return;
            }
            JObject body;
            try
            {
               body = JObject.Parse(new StreamReader(http.Request.InputStream, Encoding.UTF8).ReadToEnd());
            }
            catch ( JsonException e )
            {
               Answer(http, HttpStatusCode.BadRequest, "text/plain", "The body is not a JSON object: " + e.Message);
               return;
            }
            polizas_dv_endososgetfilterdata_services service = new polizas_dv_endososgetfilterdata_services();
            service.HttpSession = ClientSession(http);
            string optionsJson, optionsDescJson, optionIndexesJson;
            service.execute((string)body["DDOName"], (string)body["SearchTxt"], (string)body["SearchTxtTo"], out optionsJson, out optionsDescJson, out optionIndexesJson);
            if ( service.StatusCode != HttpStatusCode.OK )
            {
               Answer(http, service.StatusCode, "text/plain", service.StatusDescription);
               return;
            }
            JObject answer = new JObject { { "OptionsJson", optionsJson }, { "OptionsDescJson", optionsDescJson }, { "OptionIndexesJson", optionIndexesJson } };
            Answer(http, HttpStatusCode.OK, "application/json", answer.ToString(Formatting.None));
         }
         catch ( Exception e )
         {
            Console.Error.WriteLine(e);
            Answer(http, HttpStatusCode.InternalServerError, "text/plain", e.Message);
         }
      }

      /// <summary>
      /// The session that the request's cookie names; a client without one gets a new session and
      /// its cookie with the answer.
      /// </summary>
      private GxSession ClientSession( HttpListenerContext http )
      {
         // Sessions are only ever added to this dictionary and never removed, unlike ASP.NET,
         // whose sessions expire after an idle timeout.
         Cookie cookie = http.Request.Cookies[SessionCookie];
         GxSession session;
         if ( cookie != null && Sessions.TryGetValue(cookie.Value, out session) )
         {
            return session;
         }
         string id = Guid.NewGuid().ToString("N");
         session = Sessions.GetOrAdd(id, key => new GxSession());
         // This cookie is not marked HttpOnly, unlike ASP.NET's session cookie, which is by
         // default.
         http.Response.AppendCookie(new Cookie(SessionCookie, id, "/"));
         return session;
      }

      private static void Answer( HttpListenerContext http, HttpStatusCode status, string contentType, string text )
      {
         byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
         http.Response.StatusCode = (int)status;
         http.Response.ContentType = contentType + "; charset=utf-8";
         http.Response.ContentLength64 = bytes.Length;
         http.Response.OutputStream.Write(bytes, 0, bytes.Length);
         http.Response.Close();
      }
   }
}
