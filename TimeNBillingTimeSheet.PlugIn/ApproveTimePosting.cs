/*
 * Reacts to a state change on a timesheet by changing the state of the time postings whose post
 * date falls within the sheet's date range and whose resource matches the sheet's resource. It
 * runs only when the licence check passes and when it is not nested inside another plugin
 * operation. Before the sheet's start and end are cut down to dates, they are shifted from UTC
 * into the calling user's time zone, so the range follows that user's calendar days. Two requested
 * state/status pairs are handled, and any other pair changes nothing.
 */
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Messages;
using System;
using System.Linq;

namespace TimeNBillingTimeSheet.PlugIn
{
    /// <summary>
    /// Holds no fields, so each Execute call gets its services from the provider and keeps no state
    /// between calls.
    /// </summary>
    public class ApproveTimePosting:IPlugin
    {

        /// <summary>
        /// The branch taken depends on the new state and status in the input parameters, not on
        /// values stored on the sheet, so it follows the change being requested.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Queries and state changes run as the user who triggered the event, so that user's
            // privileges apply to every call below.
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
            // The typed context serves the LINQ lookups of the sheet and the user's settings,
            // while the fetch and the SetState requests go straight through the service.
            var crmContext = new Xrm.XrmContext(service);
            ITracingService tracer =(ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // When the licence check returns false the plugin silently does nothing; the check can
            // also throw, which aborts the whole operation.
            if (LiceneCheck.checkLicensing(service))
            {
                
                // Ends the run when it was set off by another plugin or workflow operation,
                // including the SetState requests sent below, so nested changes do not repeat this
                // logic.
                if (context.Depth > 1) return;
                // Only requests that carry an EntityMoniker reference reach the body; any other
                // input skips it.
                if (context.InputParameters.Contains("EntityMoniker") && context.InputParameters["EntityMoniker"] is EntityReference)
                {
                    // Loads the sheet being changed, which supplies the start date, the end date
                    // and the resource used in the fetch filter.
                    var sheet = crmContext.privavia_timesheetSet.Where(ts => ts.Id == context.PrimaryEntityId).FirstOrDefault();
                    // Status and State are cast directly, so both must be present alongside
                    // EntityMoniker.
                    var statusCode = ((OptionSetValue)context.InputParameters["Status"]).Value;
                    var stateCode = ((OptionSetValue)context.InputParameters["State"]).Value;
                    
                    // A requested state 1 with status 468780002 moves the matching postings to
                    // state 1, status 2.
                    if (stateCode == 1)
                        if(statusCode==468780002)
                        {
                            //get Timezone bias on current user
                            var setting = crmContext.UserSettingsSet.Where(us => us.Id == context.UserId).FirstOrDefault();
                            //convert Utc to the user's time zone
                            var startDate = (DateTime)sheet["privavia_startdate"];
                            var endDate = (DateTime)sheet["privavia_enddate"];
                            // The bias is in minutes and has the opposite sign to the UTC offset,
                            // so it is negated. For example, a bias of -60 becomes +60, and a
                            // stored start of 23:00 UTC becomes 00:00 the next day, which moves
                            // the date string forward by one day.
                            double timeZone = -Convert.ToDouble(setting["timezonebias"].ToString());
                            startDate = startDate.AddMinutes(timeZone);
                            endDate = endDate.AddMinutes(timeZone);
                            // Only the date part goes into the fetch, and the on-or-after and
                            // on-or-before operators compare whole days, so the first and the last
                            // day are both included.
                            var startDateStr = startDate.ToString("yyyy-MM-dd");
                            var endDateStr=endDate.ToString("yyyy-MM-dd");
                            // Postings are matched on post date and resource only, not on a link
                            // to this sheet, so every posting of that resource in the range is
                            // picked up. The date strings and the resource GUID are written
                            // directly into the XML.
                            var fetch = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'>
            <entity name='privavia_timeposting'>
                <attribute name='privavia_timepostingid' />
                <attribute name='privavia_timesheetid' />
                <attribute name='privavia_name' />
                <attribute name='privavia_description' />
                <attribute name='privavia_timepostdate' />
                <attribute name='privavia_projecttaskid' />
                <attribute name='privavia_worktypeid' />
                <attribute name='privavia_projectid' />
                <attribute name='privavia_contactid' />
                <attribute name='privavia_caseid' />
                <attribute name='privavia_billablehours' />
                <attribute name='privavia_actualbillablehours' />
                <attribute name='privavia_nonbillablehours' />
                <attribute name='privavia_accountid' />
                <attribute name='statuscode' />
                <attribute name='createdby' />
                <order attribute='privavia_name' descending='false' />
                <filter type='and'>
                    <filter type='and'>
                        <condition attribute='privavia_timepostdate' operator='on-or-after' value='"+ startDateStr
                        + "' />  <condition attribute='privavia_timepostdate' operator='on-or-before' value='"+endDateStr
                        + @"' />
                    </filter>
                    <condition attribute='privavia_resourceid' operator='eq' value='"+((EntityReference)sheet["privavia_resourceid"]).Id
                        +@"' />
                </filter>
                
            </entity>
            </fetch>";
                            // Runs the fetch through the service as the calling user.
                            var Result=service.RetrieveMultiple(new FetchExpression(fetch));
                            if (Result.Entities.Count > 0)
                            {
                                foreach(var item in Result.Entities)
                                {
                                    // Postings already at status 2 are skipped, so no request is
                                    // sent for them; statuscode is in the fetch's column list so
                                    // that this cast can read it.
                                    if (((OptionSetValue)item["statuscode"]).Value != 2)
                                    {
                                        // Each posting gets its own SetState request, and these
                                        // run one after another within the plugin's operation.
                                        var request = new SetStateRequest();
                                        request.EntityMoniker = new EntityReference("privavia_timeposting", item.Id);
                                        request.State = new OptionSetValue(1);
                                        request.Status = new OptionSetValue(2);
                                        service.Execute(request);

                                    }
                                }
                            }
                            
                           
                        }

                    // A requested state 0 with status 1 sets every matching posting to state 0,
                    // status 1, without checking its current status.
                    if (stateCode == 0)
                        if (statusCode == 1)
                        {
                            //get Timezone bias on current user
                            var setting = crmContext.UserSettingsSet.Where(us => us.Id == context.UserId).FirstOrDefault();
                            //convert Utc to the user's time zone
                            var startDate = (DateTime)sheet["privavia_startdate"];
                            var endDate = (DateTime)sheet["privavia_enddate"];
                            // Applies the same negated-bias shift as the first branch before the
                            // dates are formatted.
                            double timeZone = -Convert.ToDouble(setting["timezonebias"].ToString());
                            startDate = startDate.AddMinutes(timeZone);
                            endDate = endDate.AddMinutes(timeZone);
                            var startDateStr = startDate.ToString("yyyy-MM-dd");
                            var endDateStr = endDate.ToString("yyyy-MM-dd");
                            // Uses the same filter as the first branch and also selects the
                            // billing line item column.
                            var fetch = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'>
            <entity name='privavia_timeposting'>
                <attribute name='privavia_timepostingid' />
                <attribute name='privavia_timesheetid' />
                <attribute name='privavia_name' />
                <attribute name='privavia_description' />
                <attribute name='privavia_timepostdate' />
                <attribute name='privavia_projecttaskid' />
                <attribute name='privavia_worktypeid' />
                <attribute name='privavia_projectid' />
                <attribute name='privavia_contactid' />
                <attribute name='privavia_caseid' />
                <attribute name='privavia_billablehours' />
                <attribute name='privavia_billinglineitem' />
                <attribute name='privavia_actualbillablehours' />
                <attribute name='privavia_nonbillablehours' />
                <attribute name='privavia_accountid' />
                <attribute name='statuscode' />
                <attribute name='createdby' />
                <order attribute='privavia_name' descending='false' />
                <filter type='and'>
                    <filter type='and'>
                        <condition attribute='privavia_timepostdate' operator='on-or-after' value='" + startDateStr
                        + "' />  <condition attribute='privavia_timepostdate' operator='on-or-before' value='" + endDateStr
                        + @"' />
                    </filter>
                    <condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)sheet["privavia_resourceid"]).Id
                        + @"' />
                </filter>

            </entity>
            </fetch>";
                            var Result = service.RetrieveMultiple(new FetchExpression(fetch));
                            if (Result.Entities.Count > 0)
                            {
                                // Writes the number of postings found to the plugin trace log.
                                tracer.Trace("Timeposting count::" + Result.Entities.Count);
                                foreach (var item in Result.Entities)
                                {
                                    
                                        // Unlike the first branch, a request is sent even for
                                        // postings that are already at state 0, status 1.
                                        var request = new SetStateRequest();
                                        request.EntityMoniker = new EntityReference("privavia_timeposting", item.Id);
                                        request.State = new OptionSetValue(0);
                                        request.Status = new OptionSetValue(1);
                                        service.Execute(request);
                                    
                                }
                            }


                        }
                }
            }
        }
    }
}
