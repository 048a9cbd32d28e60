/*
 * Exposes a JSON POST endpoint at the service root that passes the filter name and search bounds
 * to a polizas_dv_endososgetfilterdata worker and returns its three JSON strings, which stay empty
 * if header processing fails.
 */
namespace GeneXus.Programs {
	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.polizas_dv_endososgetfilterdata_services")]
	[System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class polizas_dv_endososgetfilterdata_services : GeneXus.Utils.GxRestService
    {
        [System.ServiceModel.OperationContract]
        [System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, UriTemplate = "/")]
        public void execute(string DDOName, string SearchTxt, string SearchTxtTo, out string OptionsJson, out string OptionsDescJson, out string OptionIndexesJson )
        {
            // C# requires every out parameter to be assigned on all paths, including the early
            // return and exception handling, so they start empty.
            OptionsJson = "" ;
            OptionsDescJson = "" ;
            OptionIndexesJson = "" ;
            try
            {
                // A rejected request returns here before any worker is created.
                if ( ! ProcessHeaders("polizas_dv_endososgetfilterdata"))
                {
                	return  ;
                }
                polizas_dv_endososgetfilterdata worker = new polizas_dv_endososgetfilterdata( context ) ;
                worker.IsMain = RunAsMain ;
                worker.execute( DDOName, SearchTxt, SearchTxtTo, out OptionsJson, out OptionsDescJson, out OptionIndexesJson );
                worker.cleanup( );
            }
            catch (System.Exception e)
            {
                 WebException(e);
            }
            finally
            {
                // Runs after the early return too, so cleanup happens on every path.
                Cleanup();
            }
        }
	}
}
