/*
 * Rebuilds the WWP context from the session entry "WWPContext". execute creates an empty
 * SdtWWPContext, initialize takes the session, and executePrivate parses the stored XML into that
 * object before execute hands it out through the out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs.wwpbaseobjects {
   public class loadwwpcontext : GXProcedure
   {
      public loadwwpcontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Returns the WWP context kept in the session as XML; a new one when the session has none.
      /// </summary>
      public void execute( out SdtWWPContext aP0_WWPContext )
      {
         // Created before parsing, so the caller always gets an object, whatever the session
         // holds.
         this.AV8WWPContext = new SdtWWPContext(context) ;
         initialize();
         executePrivate();
         aP0_WWPContext=this.AV8WWPContext;
      }

      void executePrivate( )
      {
         // Expects the root WWPContext in the namespace PortalCorredores; the value FromXml
         // returns is discarded.
         AV8WWPContext.FromXml(AV9Session.Get("WWPContext"), null, "WWPContext", "PortalCorredores");
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AV9Session = context.GetSession();
      }

      private SdtWWPContext AV8WWPContext ;
      private GeneXus.Http.IGxSession AV9Session ;
   }

}
