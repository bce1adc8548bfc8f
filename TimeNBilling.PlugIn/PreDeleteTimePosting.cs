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

            if (context.Depth > 1)
                return;

            if (LiceneCheck.checkLicensing(service))
            {


                decimal billablehours = 0;
                decimal nonbillablehours = 0;
                decimal total = 0;
                decimal weekbillhr = 0;
                decimal weeknonbillhr = 0;
                decimal weektotal = 0;

                var time = (from t in ctx.privavia_timepostingSet
                            where t.Id == context.PrimaryEntityId
                            select t).FirstOrDefault();
                if (context.MessageName == "Delete")
                {
                    Guid ResourceID = time.Attributes.Contains("privavia_resourceid") ? time.GetAttributeValue<EntityReference>("privavia_resourceid").Id : Guid.Empty;
                    if (ResourceID != Guid.Empty)
                    {
                        DateTime? enddate = (DateTime)time["privavia_timepostdate"];
                        var usersettings = ctx.UserSettingsSet.Where(us => us.SystemUserId == (Guid?)context.UserId).ToList();
                        Double temp = -Convert.ToDouble(usersettings[0].TimeZoneBias);
                        enddate = enddate.Value.AddMinutes(temp);

                        string sec = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timesheet'><attribute name='privavia_timesheetid' /><attribute name='privavia_startdate' /><attribute name='privavia_resourceid' /><attribute name='privavia_enddate' /><attribute name='privavia_name' /><attribute name='privavia_billablehours' /><attribute name='privavia_nonbillablehours' /><attribute name='privavia_grandtotal' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_startdate' operator='on-or-before' value='"
                                      + enddate.Value.ToString("yyyy-MM-dd") + "' /><condition attribute='privavia_enddate' operator='on-or-after' value='"
                                      + enddate.Value.ToString("yyyy-MM-dd") + "' /><condition attribute='privavia_resourceid' operator='eq' value='"
                                      + ResourceID + "' /> /></filter></entity></fetch>";
                        var result = service.RetrieveMultiple(new FetchExpression(sec));

                        foreach (var e in result.Entities)
                        {
                            if (e.Attributes.Contains("privavia_billablehours"))
                                billablehours = Convert.ToDecimal(e["privavia_billablehours"]) * 60;
                            if (e.Attributes.Contains("privavia_nonbillablehours"))
                                nonbillablehours = Convert.ToDecimal(e["privavia_nonbillablehours"]) * 60;
                            if (e.Attributes.Contains("privavia_grandtotal"))
                                total = Convert.ToDecimal(e["privavia_grandtotal"]) * 60;
                            trace.Trace("bhrs:" + billablehours + "----nonbhrs:" + nonbillablehours + "----total@:" + total, new object[0]);
                            if (time.Attributes.Contains("privavia_actualbillablehours"))
                                weekbillhr = Convert.ToDecimal(time["privavia_actualbillablehours"]);
                            if (time.Attributes.Contains("privavia_nonbillablehours"))
                                weeknonbillhr = Convert.ToDecimal(time["privavia_nonbillablehours"]);
                            if (time.Attributes.Contains("privavia_billablehours"))
                                weektotal = Convert.ToDecimal(time["privavia_billablehours"]);

                            trace.Trace("bhrs:" + weekbillhr + "----nonbhrs:" + weeknonbillhr + "----total@:" + weektotal, new object[0]);

                            decimal Billableminutes = billablehours - weekbillhr > 0 ? (billablehours - weekbillhr) : (0);
                            decimal Nonbillableminutes = (Convert.ToDecimal(0));
                            if (nonbillablehours >= weeknonbillhr)
                                Nonbillableminutes = nonbillablehours - weeknonbillhr > 0 ? (nonbillablehours - weeknonbillhr) : (0);
                            decimal Totalminutes = total - weektotal > 0 ? (total - weektotal) : (0);

                            trace.Trace("TimesheetBillablehrs---." + Billableminutes + "TimesheetNonBillablehrs----" + Nonbillableminutes + "TimesheetTotalhrs---" + Totalminutes, new object[0]);
                            Entity entity = new Entity();
                            entity.Id = result.Entities[0].Id;
                            entity.LogicalName = "privavia_timesheet";
                            entity["privavia_billablehours"] = Convert.ToDecimal(Billableminutes / 60);
                            entity["privavia_nonbillablehours"] = Convert.ToDecimal(Nonbillableminutes / 60);
                            entity["privavia_grandtotal"] = Convert.ToDecimal(Totalminutes / 60);
                            trace.Trace("billhrs:" + entity["privavia_billablehours"] + "-----nonbhrs:" + entity["privavia_nonbillablehours"] + "---grandtot" + entity["privavia_grandtotal"], new object[0]);
                            service.Update(entity);
                        }
                    }
                }
            }
            else
            {
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }
    }
}
