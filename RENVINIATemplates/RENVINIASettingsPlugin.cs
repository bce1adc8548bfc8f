/*
 * Allows only one time-and-billing settings record. Once the license check passes, and outside
 * nested calls, a target of that entity triggers an unfiltered count of the stored settings
 * records. Any existing record aborts the operation with an error.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using System;

namespace RENVINIATemplates
{
    public class RENVINIASettingsPlugin : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory servicefactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Queries run as the user who started the request, so only records that user can read
            // are counted.
            IOrganizationService service = servicefactory.CreateOrganizationService(context.UserId);
            Xrm.XrmContext tbcontext = new Xrm.XrmContext(service);

            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));

            // A false license result lets the operation go through with no check, unlike the job
            // task plugin, which throws.
            if (TimeNBilling.LiceneCheck.checkLicensing(service))
            {
                // Depth above 1 means another plugin or workflow started this run, and such nested
                // runs are not checked.
                if (context.Depth > 1) return;

                if (context.InputParameters.Contains("Target") && context.InputParameters["Target"] != null)
                {
                    tracingService.Trace("in context");
                    Entity target = context.InputParameters.Contains("Target") ? context.InputParameters["Target"] as Entity : null;
                    if (target.LogicalName == "privavia_timeandbillingsettings")
                    {
                        tracingService.Trace("LogicalName:" + target.LogicalName);
                        QueryExpression query = new QueryExpression("privavia_timeandbillingsettings");
                        query.ColumnSet = new ColumnSet(true);
                        // An empty filter matches every settings record.
                        query.Criteria = new FilterExpression();
                        RetrieveMultipleRequest request = new RetrieveMultipleRequest();
                        request.Query = query;
                        RetrieveMultipleResponse response = (RetrieveMultipleResponse)service.Execute(request);
                        tracingService.Trace("EntitesCount:" + response.EntityCollection.Entities.Count);
                       // Example: one stored settings record gives a count of 1, so the throw
                       // cancels the request.
                       if(response.EntityCollection.Entities.Count >= 1)
                        {
                            throw new InvalidPluginExecutionException("Cannot Create morethan One record");
                        }

                    }
                }


            }


        }
    }
}
