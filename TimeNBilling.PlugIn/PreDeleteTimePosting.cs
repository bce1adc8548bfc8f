/*
 * Before a time posting is deleted, subtracts its hours from the timesheets that cover the
 * posting's date for the same resource. Execute first checks the licence and loads the posting by
 * the primary entity id. It converts the posting date to the user's local time and finds
 * timesheets whose start and end dates bracket that date with a FetchXML query. For each match it
 * writes reduced billable, non-billable and grand-total hours back with an update. Without a valid
 * licence, the delete is stopped with an exception.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Xrm.Sdk.Client;
using Xrm;
using System.Linq.Expressions;
namespace TimeNBilling.PlugIn
{
    public class PreDeleteTimePosting : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            // Obtain the execution context service.
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

            // Obtain the organization service reference.
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));

            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
            XrmContext ctx = new XrmContext(service);
            ITracingService trace = (ITracingService)serviceProvider.GetService(typeof(ITracingService));

            // Returning when depth exceeds 1 skips deletes raised from inside another plugin or
            // workflow.
            if (context.Depth > 1)
                return;

            if (LiceneCheck.checkLicensing(service))
            {


                decimal sheetBillableMinutes = 0;
                decimal sheetNonBillableMinutes = 0;
                decimal sheetTotalMinutes = 0;
                decimal postBillableMinutes = 0;
                decimal postNonBillableMinutes = 0;
                decimal postTotalMinutes = 0;

                // The posting is read here, before its deletion, because its hour fields are
                // needed to compute the new timesheet totals.
                var timepost = (from t in ctx.privavia_timepostingSet
                            where t.Id == context.PrimaryEntityId
                            select t).FirstOrDefault();
                if (context.MessageName == "Delete")
                {
                    // A posting without a resource leaves every timesheet unchanged, since no
                    // timesheet can be matched.
                    Guid ResourceID = timepost.Attributes.Contains("privavia_resourceid") ? timepost.GetAttributeValue<EntityReference>("privavia_resourceid").Id : Guid.Empty;
                    if (ResourceID != Guid.Empty)
                    {
                        DateTime? timepostDate = (DateTime)timepost["privavia_timepostdate"];
                        var usersettings = ctx.UserSettingsSet.Where(us => us.SystemUserId == (Guid?)context.UserId).ToList();
                        // Stored dates are UTC, and subtracting the calling user's TimeZoneBias in
                        // minutes gives local time: a bias of -330 shifts 18:00 UTC to 23:30, so
                        // the match follows the user's calendar day. This requires at least one
                        // settings row for the user.
                        timepostDate = timepostDate.Value.AddMinutes(-Convert.ToDouble(usersettings[0].TimeZoneBias));

                        // Only the date part is compared, so a timesheet matches when its start
                        // date is on or before the posting date and its end date is on or after
                        // it.
                        string fetchXml = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timesheet'><attribute name='privavia_timesheetid' /><attribute name='privavia_startdate' /><attribute name='privavia_resourceid' /><attribute name='privavia_enddate' /><attribute name='privavia_name' /><attribute name='privavia_billablehours' /><attribute name='privavia_nonbillablehours' /><attribute name='privavia_grandtotal' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_startdate' operator='on-or-before' value='"
                                      + timepostDate.Value.ToString("yyyy-MM-dd") + "' /><condition attribute='privavia_enddate' operator='on-or-after' value='"
                                      + timepostDate.Value.ToString("yyyy-MM-dd") + "' /><condition attribute='privavia_resourceid' operator='eq' value='"
                                      + ResourceID + "' /> /></filter></entity></fetch>";
                        var result = service.RetrieveMultiple(new FetchExpression(fetchXml));

                        foreach (var e in result.Entities)
                        {
                            // Timesheet fields hold hours and are multiplied by 60 to get minutes.
                            // A field missing on one timesheet keeps the value from the previous
                            // timesheet in the loop, or 0 for the first.
                            if (e.Attributes.Contains("privavia_billablehours"))
                                sheetBillableMinutes = Convert.ToDecimal(e["privavia_billablehours"]) * 60;
                            if (e.Attributes.Contains("privavia_nonbillablehours"))
                                sheetNonBillableMinutes = Convert.ToDecimal(e["privavia_nonbillablehours"]) * 60;
                            if (e.Attributes.Contains("privavia_grandtotal"))
                                sheetTotalMinutes = Convert.ToDecimal(e["privavia_grandtotal"]) * 60;
                            trace.Trace("bhrs:" + sheetBillableMinutes + "----nonbhrs:" + sheetNonBillableMinutes + "----total@:" + sheetTotalMinutes, new object[0]);
                            // Posting values are subtracted as read, without scaling. The
                            // posting's actualbillablehours feeds the billable figure, and its
                            // billablehours feeds the grand total.
                            if (timepost.Attributes.Contains("privavia_actualbillablehours"))
                                postBillableMinutes = Convert.ToDecimal(timepost["privavia_actualbillablehours"]);
                            if (timepost.Attributes.Contains("privavia_nonbillablehours"))
                                postNonBillableMinutes = Convert.ToDecimal(timepost["privavia_nonbillablehours"]);
                            if (timepost.Attributes.Contains("privavia_billablehours"))
                                postTotalMinutes = Convert.ToDecimal(timepost["privavia_billablehours"]);

                            trace.Trace("bhrs:" + postBillableMinutes + "----nonbhrs:" + postNonBillableMinutes + "----total@:" + postTotalMinutes, new object[0]);

                            // Each difference is floored at 0 so no total goes negative: a sheet
                            // with 2 billable hours gives 120 minutes, minus a posting value of 30
                            // leaves 90, written back as 1.5 hours.
                            decimal Billableminutes = sheetBillableMinutes - postBillableMinutes > 0 ? (sheetBillableMinutes - postBillableMinutes) : (0);
                            decimal Nonbillableminutes = (Convert.ToDecimal(0));
                            // Non-billable stays 0 unless the sheet value is at least the posting
                            // value; on equality the inner check also yields 0.
                            if (sheetNonBillableMinutes >= postNonBillableMinutes)
                                Nonbillableminutes = sheetNonBillableMinutes - postNonBillableMinutes > 0 ? (sheetNonBillableMinutes - postNonBillableMinutes) : (0);
                            decimal Totalminutes = sheetTotalMinutes - postTotalMinutes > 0 ? (sheetTotalMinutes - postTotalMinutes) : (0);

                            trace.Trace("TimesheetBillablehrs---." + Billableminutes + "TimesheetNonBillablehrs----" + Nonbillableminutes + "TimesheetTotalhrs---" + Totalminutes, new object[0]);
                            // A new entity carrying only the id and the three totals limits the
                            // update to those columns, each divided by 60 back into hours.
                            Entity entity = new Entity();
                            entity.Id = e.Id;
                            entity.LogicalName = "privavia_timesheet";
                            entity["privavia_billablehours"] = Billableminutes / 60;
                            entity["privavia_nonbillablehours"] = Nonbillableminutes / 60;
                            entity["privavia_grandtotal"] = Totalminutes / 60;
                            trace.Trace("billhrs:" + entity["privavia_billablehours"] + "-----nonbhrs:" + entity["privavia_nonbillablehours"] + "---grandtot" + entity["privavia_grandtotal"], new object[0]);
                            service.Update(entity);
                        }
                    }
                }
            }
            else
            {
                // Throwing here stops the delete, so postings cannot be removed without a licence.
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }
    }
}
