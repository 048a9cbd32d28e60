// Stand-in for the GeneXus .NET runtime (GxClasses), which no package registry serves: the base of
// the generated REST services, with only the members that they call. The web host sets HttpSession
// before it calls an operation and reads StatusCode and StatusDescription after it.
using System;
using System.Net;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;

namespace GeneXus.Utils
{
   public class GxRestService
   {
      protected GxContext context;

      public GxRestService( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         StatusCode = HttpStatusCode.OK;
      }

      /// <summary>
      /// The web session of the client whose request this instance serves.
      /// </summary>
      public IGxSession HttpSession { get; set; }

      public HttpStatusCode StatusCode { get; private set; }

      public string StatusDescription { get; private set; }

      /// <summary>
      /// The service owns its context, so the procedures that it runs close its connections.
      /// </summary>
      protected bool RunAsMain
      {
         get { return true; }
      }

      /// <summary>
      /// Binds the context to the request's web session; true when the call may go on.
      /// </summary>
      protected bool ProcessHeaders( string serviceName )
      {
         if ( HttpSession != null )
         {
            context.SetSession(HttpSession);
         }
         return true;
      }

      /// <summary>
      /// Reports a failed call: it goes to the event log and the client gets an error status with
      /// the message.
      /// </summary>
      protected void WebException( Exception e )
      {
         GXUtil.SaveToEventLog(GetType().Name, e);
         StatusCode = HttpStatusCode.InternalServerError;
         StatusDescription = e.Message;
      }

      protected void Cleanup( )
      {
         context.CloseConnections();
      }
   }
}
