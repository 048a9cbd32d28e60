// Stand-in for the GeneXus .NET runtime (GxClasses), which no package registry serves: the context,
// the web session and the procedure base class, with only the members that this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Http
{
   public interface IGxSession
   {
      string Get( string key );

      void Set( string key, string value );
   }

   /// <summary>
   /// The values that one client keeps between requests. A key that was never set reads as "".
   /// </summary>
   public class GxSession : IGxSession
   {
      private readonly Dictionary<string, string> values = new Dictionary<string, string>();

      public string Get( string key )
      {
         lock ( values )
         {
            string value;
            return values.TryGetValue(key, out value) ? value : "";
         }
      }

      public void Set( string key, string value )
      {
         lock ( values )
         {
            values[key] = value;
         }
      }
   }
}

namespace GeneXus.Application
{
   public interface IGxContext
   {
      LocalUtil localUtil { get; }

      short Gx_err { get; set; }

      IGxDataStore GetDataStore( string name );

      IGxSession GetSession( );

      void SetDefaultTheme( string theme );

      void SetSubmitInitialConfig( IGxContext context );

      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      internal readonly Dictionary<string, IGxDataStore> DataStores = new Dictionary<string, IGxDataStore>(StringComparer.OrdinalIgnoreCase);
      private readonly LocalUtil _localUtil = new LocalUtil();
      private IGxSession session = new GxSession();

      public LocalUtil localUtil
      {
         get { return _localUtil; }
      }

      public short Gx_err { get; set; }

      public string Theme { get; private set; }

      /// <summary>
      /// The data store of that name as DataStoreUtil.LoadDataStores registered it; null when the
      /// configuration names none.
      /// </summary>
      public IGxDataStore GetDataStore( string name )
      {
         IGxDataStore dataStore;
         return DataStores.TryGetValue(name, out dataStore) ? dataStore : null;
      }

      public IGxSession GetSession( )
      {
         return session;
      }

      /// <summary>
      /// Binds the context to the web session of the request being served.
      /// </summary>
      public void SetSession( IGxSession session )
      {
         this.session = session;
      }

      public void SetDefaultTheme( string theme )
      {
         Theme = theme;
      }

      /// <summary>
      /// A submitted procedure works for the same client as its caller, so it sees the caller's
      /// session.
      /// </summary>
      public void SetSubmitInitialConfig( IGxContext context )
      {
         session = context.GetSession();
      }

      public void CloseConnections( )
      {
         foreach ( IGxDataStore dataStore in DataStores.Values )
         {
            dataStore.Close();
         }
      }
   }
}

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context;

      public bool IsMain { get; set; }

      public abstract void initialize( );

      public abstract void cleanup( );

      /// <summary>
      /// Nothing is left to release here: cleanup has already closed the connections that the
      /// procedure owns.
      /// </summary>
      protected void exitApplication( )
      {
      }

      /// <summary>
      /// Wraps a thread-pool callback so that it runs with the culture of the thread that queues it.
      /// </summary>
      public static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
         return state => {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            callback(state);
         };
      }
   }
}
