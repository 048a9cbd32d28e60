/*
 * Answers a grid column's filter dropdown on the policy endorsements list by returning up to 50
 * distinct values of one column, each with its row count, as JSON arrays. A caller enters through
 * execute, executeUdp or executeSubmit, and each of them runs initialize before executePrivate.
 * executePrivate first rebuilds the grid's current filters from the session or a saved grid state,
 * then picks a loader subroutine by the dropdown name. That loader copies the filters into the
 * cursor parameters and reads a cursor whose SQL polizas_dv_endososgetfilterdata__sc3 builds at
 * run time from whichever filters are set. The loader's rows are grouped on the fly into the
 * option and count collections that become the outputs.
 */
using System;
using System.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Http.Session;
using GeneXus.Management;
using GeneXus.Metadata;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Navigation;
using GeneXus.Reorg;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Programs.wwpbaseobjects;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Core.genexus.managementapi;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds all filter values, cursor row buffers and results as instance fields, so one instance
   /// serves one call: the subroutines talk to each other only through these fields.
   /// </summary>
   public class polizas_dv_endososgetfilterdata : GXProcedure
   {
      /// <summary>
      /// Used when the procedure runs on its own: it creates its own context, loads the data stores
      /// and sets IsMain, so cleanup later closes the connections it opened.
      /// </summary>
      public polizas_dv_endososgetfilterdata( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Used when another program calls in with its context: IsMain stays false, so cleanup leaves
      /// the caller's connections open.
      /// </summary>
      public polizas_dv_endososgetfilterdata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point; the three outputs come back as JSON arrays that are empty when
      /// the dropdown name matches neither known column.
      /// </summary>
      public void execute( string aP0_DDOName ,
                           string aP1_SearchTxt ,
                           string aP2_SearchTxtTo ,
                           out string aP3_OptionsJson ,
                           out string aP4_OptionsDescJson ,
                           out string aP5_OptionIndexesJson )
      {
         this.AV33DDOName = aP0_DDOName;
         this.AV31SearchTxt = aP1_SearchTxt;
         this.AV32SearchTxtTo = aP2_SearchTxtTo;
         // Outputs are reset first, so a run that returns early from a subroutine still hands back
         // empty strings rather than leftovers from an earlier call on this instance.
         this.AV37OptionsJson = "" ;
         this.AV40OptionsDescJson = "" ;
         this.AV42OptionIndexesJson = "" ;
         // initialize must come before executePrivate because it creates the collections, the
         // session handle and the cursor provider that executePrivate uses.
         initialize();
         executePrivate();
         aP3_OptionsJson=this.AV37OptionsJson;
         aP4_OptionsDescJson=this.AV40OptionsDescJson;
         aP5_OptionIndexesJson=this.AV42OptionIndexesJson;
      }

      /// <summary>
      /// Same as execute, but the option-count JSON comes back as the return value instead of a
      /// sixth out parameter.
      /// </summary>
      public string executeUdp( string aP0_DDOName ,
                                string aP1_SearchTxt ,
                                string aP2_SearchTxtTo ,
                                out string aP3_OptionsJson ,
                                out string aP4_OptionsDescJson )
      {
         execute(aP0_DDOName, aP1_SearchTxt, aP2_SearchTxtTo, out aP3_OptionsJson, out aP4_OptionsDescJson, out aP5_OptionIndexesJson);
         // Returns the field that execute just filled, which is the same text it also wrote to the
         // out parameter.
         return AV42OptionIndexesJson ;
      }

      /// <summary>
      /// Runs the work on a thread-pool thread using a fresh instance, so the filter inputs are
      /// copied onto that instance and not onto this one.
      /// </summary>
      public void executeSubmit( string aP0_DDOName ,
                                 string aP1_SearchTxt ,
                                 string aP2_SearchTxtTo ,
                                 out string aP3_OptionsJson ,
                                 out string aP4_OptionsDescJson ,
                                 out string aP5_OptionIndexesJson )
      {
         polizas_dv_endososgetfilterdata objpolizas_dv_endososgetfilterdata;
         objpolizas_dv_endososgetfilterdata = new polizas_dv_endososgetfilterdata();
         objpolizas_dv_endososgetfilterdata.AV33DDOName = aP0_DDOName;
         objpolizas_dv_endososgetfilterdata.AV31SearchTxt = aP1_SearchTxt;
         objpolizas_dv_endososgetfilterdata.AV32SearchTxtTo = aP2_SearchTxtTo;
         objpolizas_dv_endososgetfilterdata.AV37OptionsJson = "" ;
         objpolizas_dv_endososgetfilterdata.AV40OptionsDescJson = "" ;
         objpolizas_dv_endososgetfilterdata.AV42OptionIndexesJson = "" ;
         // The new instance takes its starting configuration from this context before initialize
         // builds its data store provider.
         objpolizas_dv_endososgetfilterdata.context.SetSubmitInitialConfig(context);
         objpolizas_dv_endososgetfilterdata.initialize();
         // PropagateCulture wraps the callback so the worker thread runs with the caller's
         // culture, which matters for the locale-based date and number parsing in S111.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpolizas_dv_endososgetfilterdata);
         aP3_OptionsJson=this.AV37OptionsJson;
         aP4_OptionsDescJson=this.AV40OptionsDescJson;
         aP5_OptionIndexesJson=this.AV42OptionIndexesJson;
      }

      /// <summary>
      /// Thread-pool callback: stateInfo is the instance that executeSubmit prepared, and any
      /// exception is written to the event log before it is thrown again.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((polizas_dv_endososgetfilterdata)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "Upgrades for Test", e);
            throw e ;
         }
      }

      /// <summary>
      /// Core flow: load the grid filters, run the loader that matches the dropdown name, then
      /// serialize the three collections into the output strings.
      /// </summary>
      void executePrivate( )
      {
         // The collections are created again here so that each run starts with empty lists, even
         // when initialize already made them.
         AV36Options = new GxSimpleCollection<string>();
         AV39OptionsDesc = new GxSimpleCollection<string>();
         AV41OptionIndexes = new GxSimpleCollection<string>();
         // Loads the WorkWithPlus context into AV9WWPContext; nothing later in this procedure
         // reads it.
         new loadwwpcontext(context ).execute( out  AV9WWPContext) ;
         /* Execute user subroutine: 'LOADGRIDSTATE' */
         S111 ();
         // returnInSub is the flag a subroutine would set to stop the whole procedure; when it is
         // set, cleanup runs and the outputs keep the empty values that execute assigned.
         if ( returnInSub )
         {
            cleanup();
            if (true) return;
         }
         // The dropdown name is matched without regard to case by upper-casing it first, so
         // "ddo_pctable_polizatipoendosonombre" also selects S121.
         if ( StringUtil.StrCmp(StringUtil.Upper( AV33DDOName), "DDO_PCTABLE_POLIZATIPOENDOSONOMBRE") == 0 )
         {
            /* Execute user subroutine: 'LOADPCTABLE_POLIZATIPOENDOSONOMBREOPTIONS' */
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( StringUtil.StrCmp(StringUtil.Upper( AV33DDOName), "DDO_PCTABLE_POLIZAPLANPAGODOCUMENTADOFOLIO") == 0 )
         {
            /* Execute user subroutine: 'LOADPCTABLE_POLIZAPLANPAGODOCUMENTADOFOLIOOPTIONS' */
            S131 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // The option and count lists are filled in step, so position i in the count array belongs
         // to position i in the options array; AV39OptionsDesc is serialized as it stands.
         AV37OptionsJson = AV36Options.ToJSonString(false);
         AV40OptionsDescJson = AV39OptionsDesc.ToJSonString(false);
         AV42OptionIndexesJson = AV41OptionIndexes.ToJSonString(false);
         cleanup();
      }

      /// <summary>
      /// Rebuilds the grid's filter state into the AV6x/AV7x fields so the dropdown query applies
      /// the same restrictions as the grid, apart from the column being searched.
      /// </summary>
      protected void S111( )
      {
         /* 'LOADGRIDSTATE' Routine */
         if ( StringUtil.StrCmp(AV44Session.Get("Polizas_dv_EndososGridState"), "") == 0 )
         {
            // An empty session entry means the grid state has not been stored in this session, so
            // the saved state under the same key is loaded through loadgridstate instead.
            AV46GridState.FromXml(new loadgridstate(context).executeUdp( "Polizas_dv_EndososGridState"), null, "WWPGridState", "PortalCorredores");
         }
         else
         {
            // The session copy wins whenever it is present, since it holds the filters the user
            // set most recently.
            AV46GridState.FromXml(AV44Session.Get("Polizas_dv_EndososGridState"), null, "WWPGridState", "PortalCorredores");
         }
         // GeneXus collections are indexed from 1, so the walk runs from 1 up to Count inclusive.
         AV81GXV1 = 1;
         while ( AV81GXV1 <= AV46GridState.gxTpr_Filtervalues.Count )
         {
            AV47GridStateFilterValue = AV46GridState.gxTpr_Filtervalues.Item(AV81GXV1);
            if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "TFPCTABLE_POLIZAAPOLIZAENDOSONUMERO") == 0 )
            {
               // Both range ends are parsed with "." as the decimal point and cast to short; a
               // value outside the short range makes the decimal-to-short cast throw
               // OverflowException, and 0 later means the bound is not applied.
               AV67TFPCTable_PolizaaPolizaEndosoNumero = (short)(NumberUtil.Val( AV47GridStateFilterValue.gxTpr_Value, "."));
               AV68TFPCTable_PolizaaPolizaEndosoNumero_To = (short)(NumberUtil.Val( AV47GridStateFilterValue.gxTpr_Valueto, "."));
            }
            else if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "TFPCTABLE_POLIZATIPOENDOSONOMBRE") == 0 )
            {
               AV69TFPCTable_PolizaTipoEndosoNombre = AV47GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "TFPCTABLE_POLIZATIPOENDOSONOMBRE_SEL") == 0 )
            {
               AV70TFPCTable_PolizaTipoEndosoNombre_Sel = AV47GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "TFPCTABLE_POLIZAPOLIZAENDOSOFECHAEMISION") == 0 )
            {
               // Dates are converted through the context's locale utilities; a result equal to
               // DateTime.MinValue is treated by whereP006X as no bound.
               AV71TFPCTable_PolizaPolizaEndosoFechaEmision = context.localUtil.CToT( AV47GridStateFilterValue.gxTpr_Value, 2);
               AV72TFPCTable_PolizaPolizaEndosoFechaEmision_To = context.localUtil.CToT( AV47GridStateFilterValue.gxTpr_Valueto, 2);
            }
            else if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "TFPCTABLE_POLIZAPOLIZAENDOSOMONTO") == 0 )
            {
               // The amount range stays decimal; as with the other ranges, 0 at either end drops
               // that end from the query.
               AV73TFPCTable_PolizaPolizaEndosoMonto = NumberUtil.Val( AV47GridStateFilterValue.gxTpr_Value, ".");
               AV74TFPCTable_PolizaPolizaEndosoMonto_To = NumberUtil.Val( AV47GridStateFilterValue.gxTpr_Valueto, ".");
            }
            else if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "TFPCTABLE_POLIZAPLANPAGODOCUMENTADOFOLIO") == 0 )
            {
               AV75TFPCTable_PolizaPlanPagoDocumentadoFolio = AV47GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "TFPCTABLE_POLIZAPLANPAGODOCUMENTADOFOLIO_SEL") == 0 )
            {
               AV76TFPCTable_PolizaPlanPagoDocumentadoFolio_Sel = AV47GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "PARM_&PCTABLE_POLIZASESIONID") == 0 )
            {
               // Names with the PARM_& prefix carry the grid's page parameters, the session id and
               // policy number, which always restrict the query.
               AV77PCTable_PolizaSesionId = AV47GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV47GridStateFilterValue.gxTpr_Name, "PARM_&PCTABLE_POLIZAAPOLIZANUMERO") == 0 )
            {
               AV78PCTable_PolizaaPolizaNumero = AV47GridStateFilterValue.gxTpr_Value;
            }
            AV81GXV1 = AV81GXV1+1;
         }
      }

      protected void S121( )
      {
         /* 'LOADPCTABLE_POLIZATIPOENDOSONOMBREOPTIONS' Routine */
         AV69TFPCTable_PolizaTipoEndosoNombre = AV31SearchTxt;
         // Clearing the column's own _Sel lets the dropdown list every value that matches the
         // typed prefix, instead of narrowing to the value already selected; the filters on other
         // columns stay in force.
         AV70TFPCTable_PolizaTipoEndosoNombre_Sel = "";
         // The ds copies are the values passed to the query; all twelve are refreshed here so
         // nothing is left from an earlier run.
         AV83Polizas_dv_endososds_1_pctable_polizasesionid = AV77PCTable_PolizaSesionId;
         AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero = AV78PCTable_PolizaaPolizaNumero;
         AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero = AV67TFPCTable_PolizaaPolizaEndosoNumero;
         AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to = AV68TFPCTable_PolizaaPolizaEndosoNumero_To;
         AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre = AV69TFPCTable_PolizaTipoEndosoNombre;
         AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel = AV70TFPCTable_PolizaTipoEndosoNombre_Sel;
         AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision = AV71TFPCTable_PolizaPolizaEndosoFechaEmision;
         AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to = AV72TFPCTable_PolizaPolizaEndosoFechaEmision_To;
         AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto = AV73TFPCTable_PolizaPolizaEndosoMonto;
         AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to = AV74TFPCTable_PolizaPolizaEndosoMonto_To;
         AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio = AV75TFPCTable_PolizaPlanPagoDocumentadoFolio;
         AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel = AV76TFPCTable_PolizaPlanPagoDocumentadoFolio_Sel;
         // The first ten values in this array are the constraints that getDynamicStatement casts
         // by position to build the SQL, so their order and types must match conditional_P006X2's
         // parameters.
         pr_sc3.dynParam(0, new Object[]{ new Object[]{
                                              AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero ,
                                              AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to ,
                                              AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel ,
                                              AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre ,
                                              AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision ,
                                              AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to ,
                                              AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto ,
                                              AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to ,
                                              AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel ,
                                              AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio ,
                                              A576PCTable_PolizaaPolizaEndosoNumero ,
                                              A578PCTable_PolizaTipoEndosoNombre ,
                                              A579PCTable_PolizaPolizaEndosoFechaEmision ,
                                              A580PCTable_PolizaPolizaEndosoMonto ,
                                              A597PCTable_PolizaPlanPagoDocumentadoFolio ,
                                              A573PCTable_PolizaSesionId ,
                                              AV77PCTable_PolizaSesionId ,
                                              A575PCTable_PolizaaPolizaNumero ,
                                              AV78PCTable_PolizaaPolizaNumero ,
                                              AV83Polizas_dv_endososds_1_pctable_polizasesionid ,
                                              AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero } ,
                                              new int[]{
                                              2, 2, 7, 7, 8, 8, 9, 9, 7, 7, 2, 10, 7, 10, 8, 10, 9, 10, 7, 10, 7, 7, 7, 10, 7, 7, 7
                                              }
         });
         // Builds the prefix pattern for LIKE: RTrim removes trailing blanks before "%" is
         // appended, so a search text of "Can  " becomes "Can%" and matches every type name that
         // starts with Can.
         lV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre = StringUtil.Concat( StringUtil.RTrim( AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre), "%", "");
         lV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio = StringUtil.Concat( StringUtil.RTrim( AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio), "%", "");
         /* Using cursor P006X2 */
         pr_sc3.execute(0, new Object[] {AV83Polizas_dv_endososds_1_pctable_polizasesionid, AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero, AV77PCTable_PolizaSesionId, AV78PCTable_PolizaaPolizaNumero, AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero, AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to, lV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre, AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel, AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision, AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to, AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto, AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to, lV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio, AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel});
         // Outer loop over the rows; it ends once the cursor reports status 101 after a read, or
         // when the option limit is reached.
         while ( (pr_sc3.getStatus(0) != 101) )
         {
            // BRK6X2 records whether the inner loop advanced the cursor; it starts false for each
            // group.
            BRK6X2 = false;
            A573PCTable_PolizaSesionId = P006X2_A573PCTable_PolizaSesionId[0];
            A575PCTable_PolizaaPolizaNumero = P006X2_A575PCTable_PolizaaPolizaNumero[0];
            n575PCTable_PolizaaPolizaNumero = P006X2_n575PCTable_PolizaaPolizaNumero[0];
            A578PCTable_PolizaTipoEndosoNombre = P006X2_A578PCTable_PolizaTipoEndosoNombre[0];
            n578PCTable_PolizaTipoEndosoNombre = P006X2_n578PCTable_PolizaTipoEndosoNombre[0];
            A597PCTable_PolizaPlanPagoDocumentadoFolio = P006X2_A597PCTable_PolizaPlanPagoDocumentadoFolio[0];
            n597PCTable_PolizaPlanPagoDocumentadoFolio = P006X2_n597PCTable_PolizaPlanPagoDocumentadoFolio[0];
            A580PCTable_PolizaPolizaEndosoMonto = P006X2_A580PCTable_PolizaPolizaEndosoMonto[0];
            n580PCTable_PolizaPolizaEndosoMonto = P006X2_n580PCTable_PolizaPolizaEndosoMonto[0];
            A579PCTable_PolizaPolizaEndosoFechaEmision = P006X2_A579PCTable_PolizaPolizaEndosoFechaEmision[0];
            n579PCTable_PolizaPolizaEndosoFechaEmision = P006X2_n579PCTable_PolizaPolizaEndosoFechaEmision[0];
            A576PCTable_PolizaaPolizaEndosoNumero = P006X2_A576PCTable_PolizaaPolizaEndosoNumero[0];
            n576PCTable_PolizaaPolizaEndosoNumero = P006X2_n576PCTable_PolizaaPolizaEndosoNumero[0];
            A574PCTable_PolizaSecuencia = P006X2_A574PCTable_PolizaSecuencia[0];
            // The count is reset for each group, because each distinct type name gets its own
            // tally.
            AV43count = 0;
            // Control break: the query orders by session id, policy number and type name, so rows
            // with the same three values arrive together and this loop counts them before moving
            // on.
            while ( (pr_sc3.getStatus(0) != 101) && ( StringUtil.StrCmp(P006X2_A573PCTable_PolizaSesionId[0], A573PCTable_PolizaSesionId) == 0 ) && ( StringUtil.StrCmp(P006X2_A575PCTable_PolizaaPolizaNumero[0], A575PCTable_PolizaaPolizaNumero) == 0 ) && ( StringUtil.StrCmp(P006X2_A578PCTable_PolizaTipoEndosoNombre[0], A578PCTable_PolizaTipoEndosoNombre) == 0 ) )
            {
               BRK6X2 = false;
               A574PCTable_PolizaSecuencia = P006X2_A574PCTable_PolizaSecuencia[0];
               // For example, three rows with the same session, policy and type name "Cancelacion"
               // give a count of 3 before the loop stops at the first row that differs.
               AV43count = AV43count+1;
               BRK6X2 = true;
               pr_sc3.readNext(0);
            }
            // Blank or null type names are skipped and take no slot among the 50, but their rows
            // have still been read and counted.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A578PCTable_PolizaTipoEndosoNombre)) )
            {
               AV35Option = A578PCTable_PolizaTipoEndosoNombre;
               AV36Options.Add(AV35Option, 0);
               // The count is formatted with a picture that groups thousands and then trimmed of
               // its padding, so 1234 goes out as a grouped string such as "1,234".
               AV41OptionIndexes.Add(StringUtil.Trim( context.localUtil.Format( AV43count, "Z,ZZZ,ZZZ,ZZ9")), 0);
            }
            // Options only grow one at a time, so the count lands exactly on 50 and the loop stops
            // there; any further distinct values are not returned.
            if ( AV36Options.Count == 50 )
            {
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            // If the inner loop did not advance the cursor, it is advanced here so the outer loop
            // cannot read the same row forever.
            if ( ! BRK6X2 )
            {
               BRK6X2 = true;
               pr_sc3.readNext(0);
            }
         }
         // The cursor is closed on both exits, the normal end and the break at 50.
         pr_sc3.close(0);
      }

      /// <summary>
      /// Mirrors S121 for the documented folio column, using cursor 1 (P006X3), which orders by
      /// folio instead of type name.
      /// </summary>
      protected void S131( )
      {
         /* 'LOADPCTABLE_POLIZAPLANPAGODOCUMENTADOFOLIOOPTIONS' Routine */
         AV75TFPCTable_PolizaPlanPagoDocumentadoFolio = AV31SearchTxt;
         // The folio column's own _Sel is cleared so the typed prefix, not the current selection,
         // decides which folios are offered; the type name filters still apply.
         AV76TFPCTable_PolizaPlanPagoDocumentadoFolio_Sel = "";
         AV83Polizas_dv_endososds_1_pctable_polizasesionid = AV77PCTable_PolizaSesionId;
         AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero = AV78PCTable_PolizaaPolizaNumero;
         AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero = AV67TFPCTable_PolizaaPolizaEndosoNumero;
         AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to = AV68TFPCTable_PolizaaPolizaEndosoNumero_To;
         AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre = AV69TFPCTable_PolizaTipoEndosoNombre;
         AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel = AV70TFPCTable_PolizaTipoEndosoNombre_Sel;
         AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision = AV71TFPCTable_PolizaPolizaEndosoFechaEmision;
         AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to = AV72TFPCTable_PolizaPolizaEndosoFechaEmision_To;
         AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto = AV73TFPCTable_PolizaPolizaEndosoMonto;
         AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to = AV74TFPCTable_PolizaPolizaEndosoMonto_To;
         AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio = AV75TFPCTable_PolizaPlanPagoDocumentadoFolio;
         AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel = AV76TFPCTable_PolizaPlanPagoDocumentadoFolio_Sel;
         pr_sc3.dynParam(1, new Object[]{ new Object[]{
                                              AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero ,
                                              AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to ,
                                              AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel ,
                                              AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre ,
                                              AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision ,
                                              AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to ,
                                              AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto ,
                                              AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to ,
                                              AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel ,
                                              AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio ,
                                              A576PCTable_PolizaaPolizaEndosoNumero ,
                                              A578PCTable_PolizaTipoEndosoNombre ,
                                              A579PCTable_PolizaPolizaEndosoFechaEmision ,
                                              A580PCTable_PolizaPolizaEndosoMonto ,
                                              A597PCTable_PolizaPlanPagoDocumentadoFolio ,
                                              A573PCTable_PolizaSesionId ,
                                              AV77PCTable_PolizaSesionId ,
                                              A575PCTable_PolizaaPolizaNumero ,
                                              AV78PCTable_PolizaaPolizaNumero ,
                                              AV83Polizas_dv_endososds_1_pctable_polizasesionid ,
                                              AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero } ,
                                              new int[]{
                                              2, 2, 7, 7, 8, 8, 9, 9, 7, 7, 2, 10, 7, 10, 8, 10, 9, 10, 7, 10, 7, 7, 7, 10, 7, 7, 7
                                              }
         });
         lV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre = StringUtil.Concat( StringUtil.RTrim( AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre), "%", "");
         lV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio = StringUtil.Concat( StringUtil.RTrim( AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio), "%", "");
         /* Using cursor P006X3 */
         pr_sc3.execute(1, new Object[] {AV83Polizas_dv_endososds_1_pctable_polizasesionid, AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero, AV77PCTable_PolizaSesionId, AV78PCTable_PolizaaPolizaNumero, AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero, AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to, lV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre, AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel, AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision, AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to, AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto, AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to, lV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio, AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel});
         // The read loop has the same shape as in S121, with the break on session id, policy
         // number and folio.
         while ( (pr_sc3.getStatus(1) != 101) )
         {
            BRK6X4 = false;
            A573PCTable_PolizaSesionId = P006X3_A573PCTable_PolizaSesionId[0];
            A575PCTable_PolizaaPolizaNumero = P006X3_A575PCTable_PolizaaPolizaNumero[0];
            n575PCTable_PolizaaPolizaNumero = P006X3_n575PCTable_PolizaaPolizaNumero[0];
            A597PCTable_PolizaPlanPagoDocumentadoFolio = P006X3_A597PCTable_PolizaPlanPagoDocumentadoFolio[0];
            n597PCTable_PolizaPlanPagoDocumentadoFolio = P006X3_n597PCTable_PolizaPlanPagoDocumentadoFolio[0];
            A580PCTable_PolizaPolizaEndosoMonto = P006X3_A580PCTable_PolizaPolizaEndosoMonto[0];
            n580PCTable_PolizaPolizaEndosoMonto = P006X3_n580PCTable_PolizaPolizaEndosoMonto[0];
            A579PCTable_PolizaPolizaEndosoFechaEmision = P006X3_A579PCTable_PolizaPolizaEndosoFechaEmision[0];
            n579PCTable_PolizaPolizaEndosoFechaEmision = P006X3_n579PCTable_PolizaPolizaEndosoFechaEmision[0];
            A578PCTable_PolizaTipoEndosoNombre = P006X3_A578PCTable_PolizaTipoEndosoNombre[0];
            n578PCTable_PolizaTipoEndosoNombre = P006X3_n578PCTable_PolizaTipoEndosoNombre[0];
            A576PCTable_PolizaaPolizaEndosoNumero = P006X3_A576PCTable_PolizaaPolizaEndosoNumero[0];
            n576PCTable_PolizaaPolizaEndosoNumero = P006X3_n576PCTable_PolizaaPolizaEndosoNumero[0];
            A574PCTable_PolizaSecuencia = P006X3_A574PCTable_PolizaSecuencia[0];
            AV43count = 0;
            // Equal folios are next to each other because of the ORDER BY in conditional_P006X3,
            // so each group yields one option and its row count.
            while ( (pr_sc3.getStatus(1) != 101) && ( StringUtil.StrCmp(P006X3_A573PCTable_PolizaSesionId[0], A573PCTable_PolizaSesionId) == 0 ) && ( StringUtil.StrCmp(P006X3_A575PCTable_PolizaaPolizaNumero[0], A575PCTable_PolizaaPolizaNumero) == 0 ) && ( StringUtil.StrCmp(P006X3_A597PCTable_PolizaPlanPagoDocumentadoFolio[0], A597PCTable_PolizaPlanPagoDocumentadoFolio) == 0 ) )
            {
               BRK6X4 = false;
               A574PCTable_PolizaSecuencia = P006X3_A574PCTable_PolizaSecuencia[0];
               AV43count = AV43count+1;
               BRK6X4 = true;
               pr_sc3.readNext(1);
            }
            // Folios that are blank after RTrim are left out of the options, though their rows
            // were consumed.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A597PCTable_PolizaPlanPagoDocumentadoFolio)) )
            {
               AV35Option = A597PCTable_PolizaPlanPagoDocumentadoFolio;
               AV36Options.Add(AV35Option, 0);
               AV41OptionIndexes.Add(StringUtil.Trim( context.localUtil.Format( AV43count, "Z,ZZZ,ZZZ,ZZ9")), 0);
            }
            // As in S121, the fiftieth distinct folio ends the scan.
            if ( AV36Options.Count == 50 )
            {
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            if ( ! BRK6X4 )
            {
               BRK6X4 = true;
               pr_sc3.readNext(1);
            }
         }
         // Closes cursor 1 both on normal end and after the limit break.
         pr_sc3.close(1);
      }

      /// <summary>
      /// Runs once at the end of every path through executePrivate, including early returns.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that opened its own context closes the connections; a nested call
         // leaves them to its caller.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         // exitApplication is called even for a nested instance.
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Sets every field to an empty or minimum value and wires the cursor provider; execute and
      /// executeSubmit both call it before any query runs.
      /// </summary>
      public override void initialize( )
      {
         AV36Options = new GxSimpleCollection<string>();
         AV39OptionsDesc = new GxSimpleCollection<string>();
         AV41OptionIndexes = new GxSimpleCollection<string>();
         // The WWP context object is created empty here and filled by loadwwpcontext at the start
         // of executePrivate.
         AV9WWPContext = new GeneXus.Programs.wwpbaseobjects.SdtWWPContext(context);
         // The session handle is what S111 reads the stored grid state from.
         AV44Session = context.GetSession();
         AV46GridState = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState(context);
         AV47GridStateFilterValue = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue(context);
         AV69TFPCTable_PolizaTipoEndosoNombre = "";
         AV70TFPCTable_PolizaTipoEndosoNombre_Sel = "";
         // DateTime.MinValue doubles as "no date filter", so starting at it leaves the date range
         // open until S111 reads a value.
         AV71TFPCTable_PolizaPolizaEndosoFechaEmision = DateTime.MinValue;
         AV72TFPCTable_PolizaPolizaEndosoFechaEmision_To = DateTime.MinValue;
         AV75TFPCTable_PolizaPlanPagoDocumentadoFolio = "";
         AV76TFPCTable_PolizaPlanPagoDocumentadoFolio_Sel = "";
         AV77PCTable_PolizaSesionId = "";
         AV78PCTable_PolizaaPolizaNumero = "";
         AV83Polizas_dv_endososds_1_pctable_polizasesionid = "";
         AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero = "";
         AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre = "";
         AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel = "";
         AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision = DateTime.MinValue;
         AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to = DateTime.MinValue;
         AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio = "";
         AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel = "";
         scmdbuf = "";
         lV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre = "";
         lV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio = "";
         A578PCTable_PolizaTipoEndosoNombre = "";
         A579PCTable_PolizaPolizaEndosoFechaEmision = DateTime.MinValue;
         A597PCTable_PolizaPlanPagoDocumentadoFolio = "";
         A573PCTable_PolizaSesionId = "";
         A575PCTable_PolizaaPolizaNumero = "";
         // Each one-element array is a row buffer: getResults writes the current row's column into
         // element 0, and the read loops copy it into the matching A or n field.
         P006X2_A573PCTable_PolizaSesionId = new string[] {""} ;
         P006X2_A575PCTable_PolizaaPolizaNumero = new string[] {""} ;
         P006X2_n575PCTable_PolizaaPolizaNumero = new bool[] {false} ;
         P006X2_A578PCTable_PolizaTipoEndosoNombre = new string[] {""} ;
         P006X2_n578PCTable_PolizaTipoEndosoNombre = new bool[] {false} ;
         P006X2_A597PCTable_PolizaPlanPagoDocumentadoFolio = new string[] {""} ;
         P006X2_n597PCTable_PolizaPlanPagoDocumentadoFolio = new bool[] {false} ;
         P006X2_A580PCTable_PolizaPolizaEndosoMonto = new decimal[1] ;
         P006X2_n580PCTable_PolizaPolizaEndosoMonto = new bool[] {false} ;
         P006X2_A579PCTable_PolizaPolizaEndosoFechaEmision = new DateTime[] {DateTime.MinValue} ;
         P006X2_n579PCTable_PolizaPolizaEndosoFechaEmision = new bool[] {false} ;
         P006X2_A576PCTable_PolizaaPolizaEndosoNumero = new short[1] ;
         P006X2_n576PCTable_PolizaaPolizaEndosoNumero = new bool[] {false} ;
         P006X2_A574PCTable_PolizaSecuencia = new int[1] ;
         AV35Option = "";
         P006X3_A573PCTable_PolizaSesionId = new string[] {""} ;
         P006X3_A575PCTable_PolizaaPolizaNumero = new string[] {""} ;
         P006X3_n575PCTable_PolizaaPolizaNumero = new bool[] {false} ;
         P006X3_A597PCTable_PolizaPlanPagoDocumentadoFolio = new string[] {""} ;
         P006X3_n597PCTable_PolizaPlanPagoDocumentadoFolio = new bool[] {false} ;
         P006X3_A580PCTable_PolizaPolizaEndosoMonto = new decimal[1] ;
         P006X3_n580PCTable_PolizaPolizaEndosoMonto = new bool[] {false} ;
         P006X3_A579PCTable_PolizaPolizaEndosoFechaEmision = new DateTime[] {DateTime.MinValue} ;
         P006X3_n579PCTable_PolizaPolizaEndosoFechaEmision = new bool[] {false} ;
         P006X3_A578PCTable_PolizaTipoEndosoNombre = new string[] {""} ;
         P006X3_n578PCTable_PolizaTipoEndosoNombre = new bool[] {false} ;
         P006X3_A576PCTable_PolizaaPolizaEndosoNumero = new short[1] ;
         P006X3_n576PCTable_PolizaaPolizaEndosoNumero = new bool[] {false} ;
         P006X3_A574PCTable_PolizaSecuencia = new int[1] ;
         // The buffer lists must follow the exact order that getResults uses for each cursor's buf
         // indices; cursor 0 gets the P006X2 arrays and cursor 1 gets the P006X3 arrays, whose
         // column order differs.
         pr_sc3 = new DataStoreProvider(context, new polizas_dv_endososgetfilterdata__sc3(),
            new Object[][] {
                new Object[] {
               P006X2_A573PCTable_PolizaSesionId, P006X2_A575PCTable_PolizaaPolizaNumero, P006X2_n575PCTable_PolizaaPolizaNumero, P006X2_A578PCTable_PolizaTipoEndosoNombre, P006X2_n578PCTable_PolizaTipoEndosoNombre, P006X2_A597PCTable_PolizaPlanPagoDocumentadoFolio, P006X2_n597PCTable_PolizaPlanPagoDocumentadoFolio, P006X2_A580PCTable_PolizaPolizaEndosoMonto, P006X2_n580PCTable_PolizaPolizaEndosoMonto, P006X2_A579PCTable_PolizaPolizaEndosoFechaEmision,
               P006X2_n579PCTable_PolizaPolizaEndosoFechaEmision, P006X2_A576PCTable_PolizaaPolizaEndosoNumero, P006X2_n576PCTable_PolizaaPolizaEndosoNumero, P006X2_A574PCTable_PolizaSecuencia
               }
               , new Object[] {
               P006X3_A573PCTable_PolizaSesionId, P006X3_A575PCTable_PolizaaPolizaNumero, P006X3_n575PCTable_PolizaaPolizaNumero, P006X3_A597PCTable_PolizaPlanPagoDocumentadoFolio, P006X3_n597PCTable_PolizaPlanPagoDocumentadoFolio, P006X3_A580PCTable_PolizaPolizaEndosoMonto, P006X3_n580PCTable_PolizaPolizaEndosoMonto, P006X3_A579PCTable_PolizaPolizaEndosoFechaEmision, P006X3_n579PCTable_PolizaPolizaEndosoFechaEmision, P006X3_A578PCTable_PolizaTipoEndosoNombre,
               P006X3_n578PCTable_PolizaTipoEndosoNombre, P006X3_A576PCTable_PolizaaPolizaEndosoNumero, P006X3_n576PCTable_PolizaaPolizaEndosoNumero, P006X3_A574PCTable_PolizaSecuencia
               }
            }
         );
         // The error code starts at zero for this run.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Endorsement number range from the grid filter; 0 at either end means that end is open.
      /// </summary>
      private short AV67TFPCTable_PolizaaPolizaEndosoNumero ;
      private short AV68TFPCTable_PolizaaPolizaEndosoNumero_To ;
      private short AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero ;
      private short AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to ;
      private short A576PCTable_PolizaaPolizaEndosoNumero ;
      /// <summary>
      /// Loop index for the grid state's filter list in S111, starting at 1.
      /// </summary>
      private int AV81GXV1 ;
      private int A574PCTable_PolizaSecuencia ;
      /// <summary>
      /// Rows in the current group; long, so large groups cannot overflow the count.
      /// </summary>
      private long AV43count ;
      private decimal AV73TFPCTable_PolizaPolizaEndosoMonto ;
      private decimal AV74TFPCTable_PolizaPolizaEndosoMonto_To ;
      private decimal AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto ;
      private decimal AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to ;
      private decimal A580PCTable_PolizaPolizaEndosoMonto ;
      private string scmdbuf ;
      private DateTime AV71TFPCTable_PolizaPolizaEndosoFechaEmision ;
      private DateTime AV72TFPCTable_PolizaPolizaEndosoFechaEmision_To ;
      private DateTime AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision ;
      private DateTime AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to ;
      private DateTime A579PCTable_PolizaPolizaEndosoFechaEmision ;
      private bool returnInSub ;
      /// <summary>
      /// Control-break flag for cursor 0; BRK6X4 at the bottom plays the same role for cursor 1.
      /// </summary>
      private bool BRK6X2 ;
      /// <summary>
      /// The n-prefixed flags hold whether the matching column was NULL in the current row, as
      /// reported by wasNull in getResults.
      /// </summary>
      private bool n575PCTable_PolizaaPolizaNumero ;
      private bool n578PCTable_PolizaTipoEndosoNombre ;
      private bool n597PCTable_PolizaPlanPagoDocumentadoFolio ;
      private bool n580PCTable_PolizaPolizaEndosoMonto ;
      private bool n579PCTable_PolizaPolizaEndosoFechaEmision ;
      private bool n576PCTable_PolizaaPolizaEndosoNumero ;
      private bool BRK6X4 ;
      private string AV42OptionIndexesJson ;
      private string AV37OptionsJson ;
      private string AV40OptionsDescJson ;
      private string AV33DDOName ;
      private string AV31SearchTxt ;
      private string AV32SearchTxtTo ;
      private string AV69TFPCTable_PolizaTipoEndosoNombre ;
      private string AV70TFPCTable_PolizaTipoEndosoNombre_Sel ;
      private string AV75TFPCTable_PolizaPlanPagoDocumentadoFolio ;
      private string AV76TFPCTable_PolizaPlanPagoDocumentadoFolio_Sel ;
      private string AV77PCTable_PolizaSesionId ;
      private string AV78PCTable_PolizaaPolizaNumero ;
      private string AV83Polizas_dv_endososds_1_pctable_polizasesionid ;
      private string AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero ;
      private string AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre ;
      private string AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel ;
      private string AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio ;
      private string AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel ;
      private string lV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre ;
      private string lV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio ;
      private string A578PCTable_PolizaTipoEndosoNombre ;
      private string A597PCTable_PolizaPlanPagoDocumentadoFolio ;
      private string A573PCTable_PolizaSesionId ;
      private string A575PCTable_PolizaaPolizaNumero ;
      private string AV35Option ;
      private GeneXus.Http.IGxSession AV44Session ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Provider for the SC3 data store; cursor index 0 is the type name query and index 1 is the
      /// folio query.
      /// </summary>
      private IDataStoreProvider pr_sc3 ;
      /// <summary>
      /// Row buffers for cursor 0, in the order of its SELECT columns; the P006X3 set further down
      /// follows cursor 1's column order.
      /// </summary>
      private string[] P006X2_A573PCTable_PolizaSesionId ;
      private string[] P006X2_A575PCTable_PolizaaPolizaNumero ;
      private bool[] P006X2_n575PCTable_PolizaaPolizaNumero ;
      private string[] P006X2_A578PCTable_PolizaTipoEndosoNombre ;
      private bool[] P006X2_n578PCTable_PolizaTipoEndosoNombre ;
      private string[] P006X2_A597PCTable_PolizaPlanPagoDocumentadoFolio ;
      private bool[] P006X2_n597PCTable_PolizaPlanPagoDocumentadoFolio ;
      private decimal[] P006X2_A580PCTable_PolizaPolizaEndosoMonto ;
      private bool[] P006X2_n580PCTable_PolizaPolizaEndosoMonto ;
      private DateTime[] P006X2_A579PCTable_PolizaPolizaEndosoFechaEmision ;
      private bool[] P006X2_n579PCTable_PolizaPolizaEndosoFechaEmision ;
      private short[] P006X2_A576PCTable_PolizaaPolizaEndosoNumero ;
      private bool[] P006X2_n576PCTable_PolizaaPolizaEndosoNumero ;
      private int[] P006X2_A574PCTable_PolizaSecuencia ;
      private string[] P006X3_A573PCTable_PolizaSesionId ;
      private string[] P006X3_A575PCTable_PolizaaPolizaNumero ;
      private bool[] P006X3_n575PCTable_PolizaaPolizaNumero ;
      private string[] P006X3_A597PCTable_PolizaPlanPagoDocumentadoFolio ;
      private bool[] P006X3_n597PCTable_PolizaPlanPagoDocumentadoFolio ;
      private decimal[] P006X3_A580PCTable_PolizaPolizaEndosoMonto ;
      private bool[] P006X3_n580PCTable_PolizaPolizaEndosoMonto ;
      private DateTime[] P006X3_A579PCTable_PolizaPolizaEndosoFechaEmision ;
      private bool[] P006X3_n579PCTable_PolizaPolizaEndosoFechaEmision ;
      private string[] P006X3_A578PCTable_PolizaTipoEndosoNombre ;
      private bool[] P006X3_n578PCTable_PolizaTipoEndosoNombre ;
      private short[] P006X3_A576PCTable_PolizaaPolizaEndosoNumero ;
      private bool[] P006X3_n576PCTable_PolizaaPolizaEndosoNumero ;
      private int[] P006X3_A574PCTable_PolizaSecuencia ;
      private string aP3_OptionsJson ;
      private string aP4_OptionsDescJson ;
      private string aP5_OptionIndexesJson ;
      private GxSimpleCollection<string> AV36Options ;
      private GxSimpleCollection<string> AV39OptionsDesc ;
      private GxSimpleCollection<string> AV41OptionIndexes ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPContext AV9WWPContext ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState AV46GridState ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue AV47GridStateFilterValue ;
   }

   /// <summary>
   /// Describes the two cursors to the data layer: their SQL built at run time, their parameter
   /// list and how each result column is copied into the row buffers.
   /// </summary>
   public class polizas_dv_endososgetfilterdata__sc3 : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds cursor 0's statement from the active filters and returns it together with the
      /// marker array that tells which parameters the WHERE clause left out.
      /// </summary>
      protected Object[] conditional_P006X2( IGxContext context ,
                                             short AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero ,
                                             short AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to ,
                                             string AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel ,
                                             string AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre ,
                                             DateTime AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision ,
                                             DateTime AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to ,
                                             decimal AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto ,
                                             decimal AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to ,
                                             string AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel ,
                                             string AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio )
      {
         string scmdbuf;
         // One marker per parameter in the shared list of 14; entries whose condition is added
         // stay 0.
         short[] GXv_int1 = new short[14];
         // Only the columns read by getResults are selected; their positions 1 to 8 are the
         // ordinals used in case 0 of getResults.
         scmdbuf = "SELECT [PCTable_PolizaSesionId], [PCTable_PolizaaPolizaNumero], [PCTable_PolizaTipoEndosoNombre], [PCTable_PolizaPlanPagoDocumentadoFolio], [PCTable_PolizaPolizaEndosoMonto], [PCTable_PolizaPolizaEndosoFechaEmision], [PCTable_PolizaaPolizaEndosoNumero], [PCTable_PolizaSecuencia] FROM [PCTable_Poliza]";
         scmdbuf += whereP006X(GXv_int1, AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero, AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to, AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel, AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre, AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision, AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to, AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto, AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to, AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel, AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio);
         // This ORDER BY is what puts equal type names next to each other within a session and
         // policy, which the grouping loop in S121 depends on.
         scmdbuf += " ORDER BY [PCTable_PolizaSesionId], [PCTable_PolizaaPolizaNumero], [PCTable_PolizaTipoEndosoNombre]";
         return new Object[] {scmdbuf, GXv_int1} ;
      }

      /// <summary>
      /// Same as conditional_P006X2, but selects the folio third and sorts by it, for S131's
      /// grouping.
      /// </summary>
      protected Object[] conditional_P006X3( IGxContext context ,
                                             short AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero ,
                                             short AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to ,
                                             string AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel ,
                                             string AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre ,
                                             DateTime AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision ,
                                             DateTime AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to ,
                                             decimal AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto ,
                                             decimal AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to ,
                                             string AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel ,
                                             string AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio )
      {
         string scmdbuf;
         short[] GXv_int1 = new short[14];
         // Here the folio is column 3 and the type name column 6, which is why case 1 of
         // getResults fills the buffers in a different order than case 0.
         scmdbuf = "SELECT [PCTable_PolizaSesionId], [PCTable_PolizaaPolizaNumero], [PCTable_PolizaPlanPagoDocumentadoFolio], [PCTable_PolizaPolizaEndosoMonto], [PCTable_PolizaPolizaEndosoFechaEmision], [PCTable_PolizaTipoEndosoNombre], [PCTable_PolizaaPolizaEndosoNumero], [PCTable_PolizaSecuencia] FROM [PCTable_Poliza]";
         scmdbuf += whereP006X(GXv_int1, AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero, AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to, AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel, AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre, AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision, AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to, AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto, AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to, AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel, AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio);
         // Grouping in S131 works only because rows with the same folio arrive one after another
         // under this ordering.
         scmdbuf += " ORDER BY [PCTable_PolizaSesionId], [PCTable_PolizaaPolizaNumero], [PCTable_PolizaPlanPagoDocumentadoFolio]";
         return new Object[] {scmdbuf, GXv_int1} ;
      }

      /// <summary>
      /// The WHERE clause that both cursors share: the session id and policy number always, then one
      /// condition for each filter that is set. GXv_int1 marks with 1 each parameter (in the order
      /// that execute passes them) whose condition is left out. A _SEL value wins over the prefix
      /// of the same column.
      /// </summary>
      private string whereP006X( short[] GXv_int1 ,
                                 short AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero ,
                                 short AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to ,
                                 string AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel ,
                                 string AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre ,
                                 DateTime AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision ,
                                 DateTime AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to ,
                                 decimal AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto ,
                                 decimal AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to ,
                                 string AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel ,
                                 string AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio )
      {
         // AddWhere joins the conditions into the WHERE clause; the first four are added on every
         // call, so parameters 0 to 3 are never marked as left out.
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         // The session and policy conditions appear both through the ds copies and through the raw
         // values; S121 and S131 set both pairs to the same values before the query runs.
         AddWhere(sWhereString, "([PCTable_PolizaSesionId] = @AV83Polizas_dv_endososds_1_pctable_polizasesionid and [PCTable_PolizaaPolizaNumero] = @AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero)");
         AddWhere(sWhereString, "([PCTable_PolizaSesionId] = @AV77PCTable_PolizaSesionId)");
         AddWhere(sWhereString, "([PCTable_PolizaaPolizaNumero] = @AV78PCTable_PolizaaPolizaNumero)");
         // A lower bound of 0 is treated as no bound: with AV85 = 0, slot 4 is marked and the >=
         // condition is not added.
         if ( ! (0==AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaaPolizaEndosoNumero] >= @AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         if ( ! (0==AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaaPolizaEndosoNumero] <= @AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to)");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         // Example: with a prefix of "Can" and an empty _Sel, the LIKE on "Can%" is used; with
         // _Sel "Cancelacion", only the equality below applies and slot 6 is marked.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel)) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre)) ) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaTipoEndosoNombre] like @lV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre)");
         }
         else
         {
            GXv_int1[6] = 1;
         }
         // A non-blank selection adds an exact match on the type name.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel)) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaTipoEndosoNombre] = @AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel)");
         }
         else
         {
            GXv_int1[7] = 1;
         }
         // Date bounds count as set only when they differ from DateTime.MinValue, so a date that
         // fails to parse leaves the range open on that side.
         if ( ! (DateTime.MinValue==AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaPolizaEndosoFechaEmision] >= @AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision)");
         }
         else
         {
            GXv_int1[8] = 1;
         }
         if ( ! (DateTime.MinValue==AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaPolizaEndosoFechaEmision] <= @AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to)");
         }
         else
         {
            GXv_int1[9] = 1;
         }
         // Amount bounds follow the zero-means-open rule, so a filter of exactly 0 cannot be
         // applied as a bound.
         if ( ! (0==AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaPolizaEndosoMonto] >= @AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto)");
         }
         else
         {
            GXv_int1[10] = 1;
         }
         if ( ! (0==AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaPolizaEndosoMonto] <= @AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to)");
         }
         else
         {
            GXv_int1[11] = 1;
         }
         // The folio prefix and the folio selection follow the same precedence as the type name
         // pair above.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel)) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio)) ) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaPlanPagoDocumentadoFolio] like @lV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio)");
         }
         else
         {
            GXv_int1[12] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel)) )
         {
            AddWhere(sWhereString, "([PCTable_PolizaPlanPagoDocumentadoFolio] = @AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel)");
         }
         else
         {
            GXv_int1[13] = 1;
         }
         return sWhereString.ToString() ;
      }

      /// <summary>
      /// The data layer calls this with a cursor index and the constraints passed to dynParam; each
      /// of the first ten array entries is cast to the type its position requires.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P006X2(context, (short)dynConstraints[0] , (short)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (DateTime)dynConstraints[4] , (DateTime)dynConstraints[5] , (decimal)dynConstraints[6] , (decimal)dynConstraints[7] , (string)dynConstraints[8] , (string)dynConstraints[9] );
               case 1 :
                     return conditional_P006X3(context, (short)dynConstraints[0] , (short)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (DateTime)dynConstraints[4] , (DateTime)dynConstraints[5] , (decimal)dynConstraints[6] , (decimal)dynConstraints[7] , (string)dynConstraints[8] , (string)dynConstraints[9] );
         }
         // Any other cursor index falls through to the base class.
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// This name must match the store the procedure got with GetDataStore("SC3").
      /// </summary>
      public string getDataStoreName( )
      {
         return "SC3";
      }

      /// <summary>
      /// Returns the two cursors in index order, so index 0 and index 1 line up with the execute
      /// and dynParam calls in S121 and S131.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new ICursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         };
      }

      /// <summary>
      /// Static, so every instance shares the definitions once they have been built.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Built only on the first call; later calls reuse the same definitions.
         if ( def == null )
         {
            // Both cursors take the same parameters, in the order that execute passes them.
            Object[] prmP006X2;
            prmP006X2 = new Object[] {
            new ParDef("AV83Polizas_dv_endososds_1_pctable_polizasesionid",GXType.NVarChar) ,
            new ParDef("AV84Polizas_dv_endososds_2_pctable_polizaapolizanumero",GXType.NVarChar) ,
            new ParDef("AV77PCTable_PolizaSesionId",GXType.NVarChar) ,
            new ParDef("AV78PCTable_PolizaaPolizaNumero",GXType.NVarChar) ,
            new ParDef("AV85Polizas_dv_endososds_3_tfpctable_polizaapolizaendosonumero",GXType.Int16) ,
            new ParDef("AV86Polizas_dv_endososds_4_tfpctable_polizaapolizaendosonumero_to",GXType.Int16) ,
            new ParDef("lV87Polizas_dv_endososds_5_tfpctable_polizatipoendosonombre",GXType.NVarChar) ,
            new ParDef("AV88Polizas_dv_endososds_6_tfpctable_polizatipoendosonombre_sel",GXType.NVarChar) ,
            new ParDef("AV89Polizas_dv_endososds_7_tfpctable_polizapolizaendosofechaemision",GXType.DateTime) ,
            new ParDef("AV90Polizas_dv_endososds_8_tfpctable_polizapolizaendosofechaemision_to",GXType.DateTime) ,
            new ParDef("AV91Polizas_dv_endososds_9_tfpctable_polizapolizaendosomonto",GXType.Decimal) ,
            new ParDef("AV92Polizas_dv_endososds_10_tfpctable_polizapolizaendosomonto_to",GXType.Decimal) ,
            new ParDef("lV93Polizas_dv_endososds_11_tfpctable_polizaplanpagodocumentadofolio",GXType.NVarChar) ,
            new ParDef("AV94Polizas_dv_endososds_12_tfpctable_polizaplanpagodocumentadofolio_sel",GXType.NVarChar)
            };
            // Both definitions hold the placeholder "scmdbuf", since the real text comes from
            // getDynamicStatement at run time.
            def= new CursorDef[] {
                new CursorDef("P006X2", "scmdbuf", prmP006X2)
               ,new CursorDef("P006X3", "scmdbuf", prmP006X2)
            };
         }
      }

      /// <summary>
      /// Copies the current row into the one-element buffers that initialize registered; the buf
      /// index order must match those lists, and the column ordinals must match the SELECT.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Cursor 0 rows: the session id and sequence have no null flag, and every other
               // column writes its value followed by its wasNull flag.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(6);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((short[]) buf[11])[0] = rslt.getShort(7);
                  ((bool[]) buf[12])[0] = rslt.wasNull(7);
                  ((int[]) buf[13])[0] = rslt.getInt(8);
                  return;
               // Cursor 1 rows: the folio moves to buf 3 and the type name to buf 9, matching the
               // P006X3 buffer order and its SELECT.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((decimal[]) buf[5])[0] = rslt.getDecimal(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((string[]) buf[9])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((short[]) buf[11])[0] = rslt.getShort(7);
                  ((bool[]) buf[12])[0] = rslt.wasNull(7);
                  ((int[]) buf[13])[0] = rslt.getInt(8);
                  return;
         }
      }

   }

}
