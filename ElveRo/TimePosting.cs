/*
 * A Dynamics CRM plugin that, on a time posting's state change, finds the record the posting
 * belongs to, rolls posting totals into consumed hours on its project and project task, and
 * creates or updates billing line items. Execute does nothing past depth two and throws unless
 * LiceneCheck.checkLicensing passes. The parent record (case, project, task, account or contact)
 * is read with all columns, and whether it has privavia_billingtype picks between the project path
 * and the account/contact path. The posting's state and status codes, held in thread-static
 * fields, decide between CreateBillingLineItem and UpdatingBillingLineItems, with dblHours passed
 * as the hours.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Xrm;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Crm.Sdk.Messages;

namespace ElveRo
{
    public partial class TimePosting : IPlugin
    {
        // Define Variables
        private RetrieveMultipleRequest req;
        private RetrieveMultipleResponse res;
        private QueryExpression queryExpression;

        /// <summary>
        /// Static and thread-static, so each thread has its own copy that keeps its value from one
        /// execution on that thread to the next. Both are overwritten from the posting before they
        /// drive any decision.
        /// </summary>
        [ThreadStatic] static int intStatuscode;
        [ThreadStatic] static int intStatecode;

        public void Execute(IServiceProvider serviceProvider)
        {
            // Obtain the execution context service from the service provider.
            // Obtain the execution context from the service provider.
            IPluginExecutionContext context = (IPluginExecutionContext)
                serviceProvider.GetService(typeof(IPluginExecutionContext));

            // Obtain the organization service reference.
            IOrganizationServiceFactory factory =
                (IOrganizationServiceFactory)serviceProvider.GetService(
                typeof(IOrganizationServiceFactory));

            // Calls through this service run with the privileges of the user who started the
            // request.
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);

            //// Get the tracing service.
            ITracingService tracer = (ITracingService)serviceProvider.GetService(typeof(ITracingService));

            // The updates this plugin makes can start further plugin runs, each one level deeper.
            // Returning past depth two stops that chain from repeating.
            if (context.Depth > 2)
                return;

            // Wraps the service so the generated entity sets can be queried with LINQ.
            XrmContext xrm = new XrmContext(service);
            if(LiceneCheck.checkLicensing(service))

            {
            tracer.Trace("test1", new object[0]);

            // Only requests that carry an EntityMoniker reference, as state-change messages do,
            // are handled.
            if (context.InputParameters.Contains("EntityMoniker") && context.InputParameters["EntityMoniker"] is EntityReference)
            {
                Entity entity = null;
                // Loads the time posting that triggered the request by its primary id.
                privavia_timeposting ent = xrm.privavia_timepostingSet.FirstOrDefault(t => t.Id == context.PrimaryEntityId);

                // The checks below run in order, and a later match overwrites entity. A case
                // therefore wins over a project. A task counts only when there is no project
                // attribute. An account or contact counts only when none of the earlier links is
                // present. For example, a posting with both a project and a case resolves to the
                // incident.
                if (ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                entity = service.Retrieve("privavia_project", ((EntityReference)ent.Attributes["privavia_projectid"]).Id, new ColumnSet(true));

                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                entity = service.Retrieve("incident", ((EntityReference)ent.Attributes["privavia_caseid"]).Id, new ColumnSet(true));

                if (!ent.Contains("privavia_projectid") && ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                {
                    entity = service.Retrieve("privavia_projecttask", ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id, new ColumnSet(true));
                }

                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid"))
                    entity = service.Retrieve("account", ((EntityReference)ent.Attributes["privavia_accountid"]).Id, new ColumnSet(true));
                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid"))
                    entity = service.Retrieve("contact", ((EntityReference)ent.Attributes["privavia_contactid"]).Id, new ColumnSet(true));

                // A parent with privavia_billingtype takes the project path. One without it can
                // still reach the account/contact path below.
                if (entity != null && entity.Attributes.Contains("privavia_billingtype"))
                {
                    tracer.Trace("inproject", new object[0]);

                    if (ent != null && ent.privavia_projectid != null)
                    {
                        tracer.Trace("Job update has started for consumed hours", new object[0]);
                        // Finds every posting with statuscode 2 on the same project. ToList pulls
                        // the records into memory, so the Sum runs on the client.
                        var queryTimePosting = xrm.privavia_timepostingSet.Where(a => a.statuscode == (new OptionSetValue(2))).Where(t => t.privavia_projectid.Id == ent.privavia_projectid.Id);

                        int billableMinutes = queryTimePosting.ToList()
                                                              .Sum(a => a.privavia_billablehours.HasValue ? a.privavia_billablehours.Value : 0);
                        int nonbillableMinutes = xrm.privavia_timepostingSet.Where(a => a.statuscode == (new OptionSetValue(2))).Where(t => t.privavia_projectid.Id == ent.privavia_projectid.Id).ToList()
                                                              .Sum(a => a.privavia_nonbillablehours.HasValue ? a.privavia_nonbillablehours.Value : 0);

                        // A new entity with only Id and privavia_consumedhours set, so the update
                        // writes just that column.
                        privavia_project updateentity = new privavia_project();
                        updateentity.Id = ent.privavia_projectid.Id;
                        // The totals are treated as minutes. For example, billable 300 and
                        // non-billable 60 give (300 − 60) / 60 = 4 hours.
                        updateentity.privavia_consumedhours = (Convert.ToDecimal(billableMinutes) - Convert.ToDecimal(nonbillableMinutes)) / 60;
                        service.Update(updateentity);
                        tracer.Trace("Job  consumedhours has been updated", new object[0]);
                    }
                    tracer.Trace("intask", new object[0]);

                    if (ent != null && ent.privavia_projecttaskid != null)
                    {
                        tracer.Trace("JobTask update has strated for consumed hours", new object[0]);

                        // The same roll-up as above, keyed on the posting's project task instead
                        // of its project.
                        var queryTimePosting = xrm.privavia_timepostingSet.Where(a => a.statuscode == (new OptionSetValue(2))).Where(t => t.privavia_projecttaskid.Id == ent.privavia_projecttaskid.Id);

                        int billableMinutes = queryTimePosting.ToList()
                                                              .Sum(a => a.privavia_billablehours.HasValue ? a.privavia_billablehours.Value : 0);
                        int nonbillableMinutes = xrm.privavia_timepostingSet.Where(a => a.statuscode == (new OptionSetValue(2))).Where(t => t.privavia_projecttaskid.Id == ent.privavia_projecttaskid.Id).ToList()
                                                              .Sum(a => a.privavia_nonbillablehours.HasValue ? a.privavia_nonbillablehours.Value : 0);

                        privavia_projecttask updateentity = new privavia_projecttask();
                        updateentity.Id = ent.privavia_projecttaskid.Id;
                        updateentity.privavia_consumedhours = (Convert.ToDecimal(billableMinutes) - Convert.ToDecimal(nonbillableMinutes)) / 60;
                        service.Update(updateentity);
                        tracer.Trace("JobTask consumedhours has been updated", new object[0]);
                    }
                    tracer.Trace("before delete", new object[0]);
                    decimal decHour = 0;

                    // On Delete, the posting's billable minutes are converted to hours and taken
                    // off dblHours. The result is floored at zero. For example, 5 − 120/60 = 3,
                    // while 1 − 2 becomes 0.
                    if (context.MessageName == "Delete")
                    {
                        if (ent.Contains("privavia_billablehours") && ent["privavia_billablehours"] != null)
                        {
                          
                            decHour = Convert.ToDecimal(ent["privavia_billablehours"].ToString()) / 60;
                        }
                        dblHours = dblHours - decHour;
                        if (dblHours < 0)
                            dblHours = 0;
                    }

                    if (ent.Contains("statuscode") && ent.Attributes["statuscode"] != null && ent.Contains("statecode") && ent.Attributes["statecode"] != null)
                    {
                        // Runs before the fields are reassigned, so it logs the values left by the
                        // previous execution on this thread.
                        tracer.Trace("bbbbb" + intStatuscode + "---" + intStatecode, new object[0]);

                        intStatuscode = ((OptionSetValue)ent["statuscode"]).Value;
                        intStatecode = ((OptionSetValue)ent["statecode"]).Value;
                        // Statecode 1 with statuscode 2 creates a billing line item, but not when
                        // the parent's billing type is Fixed.
                        if (intStatecode == 1 && intStatuscode == 2)
                        {
                            if (((OptionSetValue)entity.Attributes["privavia_billingtype"]).Value != (int)privavia_Billingtype.Fixed)
                                CreateBillingLineItem(service, ent, dblHours, tracer, context);
                        }

                        // Statecode 0 with statuscode 1 goes to UpdatingBillingLineItems instead.
                        if (intStatecode == 0 && intStatuscode == 1)
                        {
                            UpdatingBillingLineItems(ent, xrm, service);
                        }
                    }
                }
                tracer.Trace("after Project", new object[0]);

                // Repeats the conditions from the account and contact lookups above, so entity
                // here is the account or contact that was retrieved.
                if ((!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid"))
                    || (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid")))
                {
                    // Only a parent without privavia_billingtype takes this path. It creates the
                    // line item on statecode 1 / statuscode 2 with no billing-type check.
                    if (entity != null && !entity.Attributes.Contains("privavia_billingtype"))
                    {
                        intStatuscode = ((OptionSetValue)ent["statuscode"]).Value;
                        intStatecode = ((OptionSetValue)ent["statecode"]).Value;
                        tracer.Trace("hfhfh" + ent.Attributes["privavia_name"].ToString(), new object[0]);
                        if (intStatecode == 1 && intStatuscode == 2)
                            CreateBillingLineItem(service, ent, dblHours, tracer, context);
                    }
                }
            }

            }
            else
            {
                 // InvalidPluginExecutionException cancels the operation and shows its message to
                 // the user.
                 throw new InvalidPluginExecutionException(" Please Purchase the License From LANTEBEX");
            }
           }
        }
}
