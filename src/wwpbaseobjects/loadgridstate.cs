/*
 * Fetches a grid's saved state from the web session as raw XML text. executeUdp stores the key,
 * initialize takes the context's session, executePrivate reads the entry under that key and runs
 * cleanup, and the text is returned unparsed.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs.wwpbaseobjects {
   public class loadgridstate : GXProcedure
   {
      public loadgridstate( IGxContext context )
      {
         this.context = context;
         // Not main, so cleanup leaves closing the context's connections to the caller that owns
         // them.
         IsMain = false;
      }

      /// <summary>
      /// Returns the grid state XML saved in the session under GridStateKey, or "" when there is
      /// none.
      /// </summary>
      public string executeUdp( string aP0_GridStateKey )
      {
         this.AV8GridStateKey = aP0_GridStateKey;
         this.AV9GridStateXML = "" ;
         // Must run before executePrivate, which reads through the session that initialize sets.
         initialize();
         executePrivate();
         return AV9GridStateXML ;
      }

      void executePrivate( )
      {
         AV9GridStateXML = AV10Session.Get(AV8GridStateKey);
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
         AV10Session = context.GetSession();
      }

      private string AV8GridStateKey ;
      private string AV9GridStateXML ;
      private GeneXus.Http.IGxSession AV10Session ;
   }

}
