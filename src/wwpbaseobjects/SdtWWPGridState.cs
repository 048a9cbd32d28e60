/*
 * Reads a grid's saved filters from grid-state XML: readxml walks each FilterValue under
 * FilterValues in the root's own namespace, lets a new SdtWWPGridState_FilterValue read it, and
 * adds it to the collection that gxTpr_Filtervalues returns.
 */
using System;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   /// <summary>
   /// A grid's saved state, XML root WWPGridState with its filters as FilterValues/FilterValue.
   /// </summary>
   public class SdtWWPGridState : GxUserType
   {
      public SdtWWPGridState( IGxContext context )
      {
         this.context = context;
         // Created here, so gxTpr_Filtervalues gives an empty collection rather than null before
         // readxml runs or when the XML holds no filters.
         gxTv_SdtWWPGridState_Filtervalues = new GxSimpleCollection<SdtWWPGridState_FilterValue>();
      }

      public override void readxml( XElement element )
      {
         XNamespace ns = element.Name.Namespace;
         // Elements() on the FilterValues sequence takes the children of every FilterValues
         // element, so filters split over several such elements all count; a child in another
         // namespace is skipped.
         foreach ( XElement item in element.Elements(ns + "FilterValues").Elements(ns + "FilterValue") )
         {
            SdtWWPGridState_FilterValue filterValue = new SdtWWPGridState_FilterValue(context);
            filterValue.readxml(item);
            gxTv_SdtWWPGridState_Filtervalues.Add(filterValue, 0);
         }
      }

      public GxSimpleCollection<SdtWWPGridState_FilterValue> gxTpr_Filtervalues
      {
         get {
            return gxTv_SdtWWPGridState_Filtervalues ;
         }

      }

      protected GxSimpleCollection<SdtWWPGridState_FilterValue> gxTv_SdtWWPGridState_Filtervalues ;
   }

}
