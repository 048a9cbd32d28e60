using System;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   /// <summary>
   /// The WWP context (XML root WWPContext). This project reads none of its fields.
   /// </summary>
   public class SdtWWPContext : GxUserType
   {
      public SdtWWPContext( IGxContext context )
      {
         this.context = context;
      }

      public override void readxml( XElement element )
      {
      }

   }

}
