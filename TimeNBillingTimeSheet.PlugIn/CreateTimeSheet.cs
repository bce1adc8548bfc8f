/*
 * Totals the time postings of a timesheet's resource within the sheet's start and end dates, then
 * writes the sums, each divided by 60, back onto the timesheet. One aggregate fetch computes the
 * three sums on the server, and a single Update stores them on the record named by the context's
 * primary entity id. This happens only when the licence check passes, the depth is 1, and the
 * target carries a start date, an end date and a resource.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using System;

namespace TimeNBillingTimeSheet.PlugIn
{
    public class CreateTimeSheet:IPlugin
    {

        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
            ITracingService tracer = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            if (LiceneCheck.checkLicensing(service))
            {
                if (context.Depth > 1) return;
                if (context.InputParameters.Contains("Target") && context.InputParameters["Target"] is Entity)
                {
                    var sheet = (Entity)context.InputParameters["Target"];
                    // Returns without updating when any of the three fields is missing from the
                    // target, because each one is needed to build the filter.
                    if (!sheet.Contains("privavia_startdate") || !sheet.Contains("privavia_enddate") || !sheet.Contains("privavia_resourceid")) return;
                    // Dates are formatted directly from the values in the target, with no
                    // time-zone shift.
                    var startDateStr = ((DateTime)sheet["privavia_startdate"]).ToString("yyyy-MM-dd");
                    var endDateStr = ((DateTime)sheet["privavia_enddate"]).ToString("yyyy-MM-dd");
                    // With aggregate='true' the server returns one row that holds the three sums
                    // under the given aliases.
                    var fetch = @"<fetch distinct='false' mapping='logical' aggregate='true'>
            <entity name='privavia_timeposting'>
                <attribute name='privavia_actualbillablehours' alias='billableHours' aggregate='sum' />
                <attribute name='privavia_nonbillablehours' alias='nonBillableHours' aggregate='sum' />
                <attribute name='privavia_billablehours' alias='totalHours' aggregate='sum' />
                <filter type='and'>
                    <condition attribute='privavia_timepostdate' operator='on-or-after' value='" + startDateStr
                        + "' />  <condition attribute='privavia_timepostdate' operator='on-or-before' value='" + endDateStr
                        + @"' />
                    <condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)sheet["privavia_resourceid"]).Id
                        + @"' />
                </filter>
            </entity>
            </fetch>";
                    decimal billableHours = 0, nonBillableHours = 0, totalHours = 0;
                    // The aggregate gives one row, so the loop assigns once. If an alias has no
                    // value, the null-conditional gives null and Convert.ToDecimal(null) yields 0.
                    foreach (var item in service.RetrieveMultiple(new FetchExpression(fetch)).Entities)
                    {
                        billableHours = Convert.ToDecimal(item.GetAttributeValue<AliasedValue>("billableHours")?.Value);
                        nonBillableHours = Convert.ToDecimal(item.GetAttributeValue<AliasedValue>("nonBillableHours")?.Value);
                        totalHours = Convert.ToDecimal(item.GetAttributeValue<AliasedValue>("totalHours")?.Value);
                    }
                    tracer.Trace("Timesheet totals::" + billableHours + "/" + nonBillableHours + "/" + totalHours);
                    // The new Entity carries only these three attributes, so the Update leaves the
                    // sheet's other fields unchanged.
                    var timesheet = new Entity("privavia_timesheet", context.PrimaryEntityId);
                    // Each sum is divided by 60 before it is stored; for example, a sum of 150
                    // gives 2.5.
                    timesheet["privavia_billablehours"] = billableHours / 60;
                    timesheet["privavia_nonbillablehours"] = nonBillableHours / 60;
                    timesheet["privavia_grandtotal"] = totalHours / 60;
                    // If this Update sets off this plugin again, that run happens at depth 2 and
                    // the depth check above ends it.
                    service.Update(timesheet);
                }
            }
        }
    }
}
