/*
 * Copies work type cost records from an account or contact onto the triggering record when both
 * carry billing type option 468780004. Execute reads the Target entity from the plugin context and
 * checks its privavia_billingtype. It then loads the referenced account and contact through an
 * XrmContext built on the organization service, and passes the privavia_worktypecost records of
 * each matching party to createWorkTypeCostForJob. That method creates one copy per source, linked
 * through privavia_jobid, and saves them together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Xrm;


namespace ElveRo
{
   public class GettingWTCForJob: IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Passing null creates the service under the system user, so the queries and creates
            // run with its privileges rather than the caller's.
            IOrganizationService service = factory.CreateOrganizationService(null);
            ITracingService tracing = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            tracing.Trace("start");
            XrmContext xrmContext = new XrmContext(service);

            // Target is null when the message has no Target or carries something other than an
            // Entity.
            Entity target = context.InputParameters.Contains("Target") &&  context.InputParameters["Target"]
            is Entity ? (Entity)context.InputParameters["Target"] : null;
                // On an update the Target holds only the attributes sent in the request, so this
                // branch runs only when billing type was part of the change.
                if(target.Attributes.Contains("privavia_billingtype"))
                {
                  if (target.Attributes.Contains("privavia_billingtype") && target["privavia_billingtype"] != null
                  && ((OptionSetValue)target["privavia_billingtype"]).Value == 468780004)
                  {
                        if (target.Attributes.Contains("privavia_account") && target["privavia_account"] != null)
                        {
                           
                            tracing.Trace("AccountId :" + ((EntityReference)target["privavia_account"]).Id);
                             Account account = xrmContext.AccountSet.Where(a => a.Id == ((EntityReference)target["privavia_account"]).Id).SingleOrDefault();
                             // The account's own billing type must equal the same option value; a
                             // matching target alone copies nothing.
                             if (account.Attributes.Contains("privavia_billingtype") && ((OptionSetValue)account["privavia_billingtype"]).Value == 468780004)
                             {
                                 List<privavia_worktypecost> wtccoll = xrmContext.privavia_worktypecostSet.Where(w => w.privavia_accountid.Id == account.Id).ToList<privavia_worktypecost>();
                                 tracing.Trace(wtccoll.Count.ToString());
                                 createWorkTypeCostForJob(wtccoll, target, xrmContext, tracing);

                                 tracing.Trace("Created Account");
                             }
                        }
                        // Not an else branch: when both account and contact are set and both
                        // match, cost records from both are copied.
                        if (target.Attributes.Contains("privavia_contactid") && target["privavia_contactid"] != null)
                        {
                            Contact cont = xrmContext.ContactSet.Where(a => a.Id == ((EntityReference)target["privavia_contactid"]).Id).SingleOrDefault();
                            if (cont.Attributes.Contains("privavia_billingtype") && ((OptionSetValue)cont["privavia_billingtype"]).Value == 468780004)
                            {
                                tracing.Trace("ContactId" + ((EntityReference)target["privavia_contactid"]).Id);
                                List<privavia_worktypecost> wtccoll = xrmContext.privavia_worktypecostSet.Where(w => w.privavia_contactid.Id == cont.Id).ToList<privavia_worktypecost>();
                                createWorkTypeCostForJob(wtccoll, target, xrmContext, tracing);

                                tracing.Trace("Created Con");
                            }
                        }

                   }
                }
        }
        /// <summary>
        /// Queues one new privavia_worktypecost per source record and sends them all with the
        /// single SaveChanges after the loop; three account cost records become three new records
        /// on the target, and an empty list creates nothing.
        /// </summary>
        public void createWorkTypeCostForJob(List<privavia_worktypecost>  wtccoll, Entity target, XrmContext xrmContext,ITracingService traceing)
        {
            foreach (var wtc in wtccoll)
            {
                privavia_worktypecost wtcfrjob = new privavia_worktypecost();
                wtcfrjob.privavia_jobid = new EntityReference(target.LogicalName,target.Id);
                wtcfrjob.privavia_cost = wtc.privavia_cost;
                wtcfrjob.privavia_price = wtc.privavia_price;
                wtcfrjob.privavia_worktype = wtc.privavia_worktype;
                wtcfrjob.privavia_name = wtc.privavia_name;
                // The resource lookup is set only when the source has one, so otherwise the copy
                // carries no resource attribute.
                if (wtc.privavia_resourceid != null)
                    wtcfrjob.privavia_resourceid = wtc.privavia_resourceid;
                xrmContext.AddObject(wtcfrjob);
                traceing.Trace("created");
            }
            xrmContext.SaveChanges();

        }

    }
}
