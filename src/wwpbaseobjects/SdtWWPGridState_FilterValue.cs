/*
 * Holds one grid filter as three strings: the constructor sets Name, Value and ValueTo to "", and
 * readxml overwrites all three from the like-named children of the element, so a property read
 * afterwards gives text and never null.
 */
using System;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   /// <summary>
   /// One filter of a grid state: its Name, Value and ValueTo. A missing element reads as "".
   /// </summary>
   public class SdtWWPGridState_FilterValue : GxUserType
   {
      public SdtWWPGridState_FilterValue( IGxContext context )
      {
         this.context = context;
         gxTv_SdtWWPGridState_FilterValue_Name = "";
         gxTv_SdtWWPGridState_FilterValue_Value = "";
         gxTv_SdtWWPGridState_FilterValue_Valueto = "";
      }

      public override void readxml( XElement element )
      {
         XNamespace ns = element.Name.Namespace;
         // The explicit string cast gives null for a missing child, which ?? turns into ""; an
         // empty element such as <Name/> casts to "" directly. A child in another namespace than
         // its parent counts as missing.
         gxTv_SdtWWPGridState_FilterValue_Name = (string)element.Element(ns + "Name") ?? "";
         gxTv_SdtWWPGridState_FilterValue_Value = (string)element.Element(ns + "Value") ?? "";
         // Read from the element spelled ValueTo; a child named Valueto would not match, because
         // XML names are case-sensitive.
         gxTv_SdtWWPGridState_FilterValue_Valueto = (string)element.Element(ns + "ValueTo") ?? "";
      }

      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWWPGridState_FilterValue_Name ;
         }

      }

      public string gxTpr_Value
      {
         get {
            return gxTv_SdtWWPGridState_FilterValue_Value ;
         }

      }

      public string gxTpr_Valueto
      {
         get {
            return gxTv_SdtWWPGridState_FilterValue_Valueto ;
         }

      }

      protected string gxTv_SdtWWPGridState_FilterValue_Name ;
      protected string gxTv_SdtWWPGridState_FilterValue_Value ;
      protected string gxTv_SdtWWPGridState_FilterValue_Valueto ;
   }

}
