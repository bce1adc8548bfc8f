/*
 * Copies work type cost records from an account or contact onto the triggering record, linking
 * each copy through privavia_jobtaskid. Execute acts only when the Target has no
 * privavia_projectid attribute and its privavia_billingtype is option 468780004. It then loads the
 * party from privavia_accountid, or from privavia_contactid when no account is set, and requires
 * the same billing type on that party. The party's privavia_worktypecost records go to
 * createWorkTypeCostForJobTask, which creates the copies and saves them in one batch.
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
    public class GettingWTCForJobTasks : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // A null user id runs the service as the system user.
            IOrganizationService service = factory.CreateOrganizationService(null);
            ITracingService tracing = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            tracing.Trace("start");
            XrmContext xrmContext = new XrmContext(service);

            Entity target = context.InputParameters.Contains("Target") && context.InputParameters["Target"]
            is Entity ? (Entity)context.InputParameters["Target"] : null;
            {
                    // Only attribute presence is tested, so a Target that includes
                    // privavia_projectid, even with a null value, is skipped entirely.
                    if (!(target.Attributes.Contains("privavia_projectid")))
                    {
                        if (target.Attributes.Contains("privavia_billingtype") && target["privavia_billingtype"] != null
                        && ((OptionSetValue)target["privavia_billingtype"]).Value == 468780004)
                        {
                            // The account takes precedence: the contact is consulted only when
                            // this lookup is absent or null.
                            if (target.Attributes.Contains("privavia_accountid") && target["privavia_accountid"] != null)
                            {
                                
                                tracing.Trace("AccountId :" + ((EntityReference)target["privavia_accountid"]).Id);
                                Account account = xrmContext.AccountSet.Where(a => a.Id == ((EntityReference)target["privavia_accountid"]).Id).SingleOrDefault();
                                // Copying needs a matching billing type on both the target and the
                                // account.
                                if (account.Attributes.Contains("privavia_billingtype") && ((OptionSetValue)account["privavia_billingtype"]).Value == 468780004)
                                {
                                    // Selects every cost record whose privavia_accountid points at
                                    // this account; if the result is empty, nothing is created.
                                    List<privavia_worktypecost> wtccoll = xrmContext.privavia_worktypecostSet.Where(w => w.privavia_accountid.Id == account.Id).ToList<privavia_worktypecost>();
                                    tracing.Trace(wtccoll.Count.ToString());
                                    createWorkTypeCostForJobTask(wtccoll, target, xrmContext, tracing);

                                    tracing.Trace("Created Account");
                                }

                            }

                            else if (target.Attributes.Contains("privavia_contactid") && target["privavia_contactid"] != null)
                            {
                                // Reached only when no account reference is present, so a target
                                // never receives costs from both an account and a contact.
                                Contact cont = xrmContext.ContactSet.Where(a => a.Id == ((EntityReference)target["privavia_contactid"]).Id).SingleOrDefault();
                                if (cont.Attributes.Contains("privavia_billingtype") && ((OptionSetValue)cont["privavia_billingtype"]).Value == 468780004)
                                {
                                    tracing.Trace("ContactId" + ((EntityReference)target["privavia_contactid"]).Id);
                                    List<privavia_worktypecost> wtccoll = xrmContext.privavia_worktypecostSet.Where(w => w.privavia_contactid.Id == cont.Id).ToList<privavia_worktypecost>();
                                    createWorkTypeCostForJobTask(wtccoll, target, xrmContext, tracing);

                                    tracing.Trace("Created Contact");
                                }
                            }

                        }
                    }
            }
        }
        /// <summary>
        /// Builds one privavia_worktypecost per source, copying cost, price, work type and name,
        /// and queues it on the context; two source records give two new records pointing at the
        /// target.
        /// </summary>
        public void createWorkTypeCostForJobTask(List<privavia_worktypecost> wtccoll, Entity target, XrmContext xrmContext, ITracingService traceing)
        {
            foreach (var wtc in wtccoll)
            {
                privavia_worktypecost wtcfrjobtask = new privavia_worktypecost();
                wtcfrjobtask.privavia_jobtaskid = new EntityReference(target.LogicalName, target.Id);
                wtcfrjobtask.privavia_cost = wtc.privavia_cost;
                wtcfrjobtask.privavia_price = wtc.privavia_price;
                wtcfrjobtask.privavia_worktype = wtc.privavia_worktype;
                wtcfrjobtask.privavia_name = wtc.privavia_name;
                if (wtc.privavia_resourceid != null)
                    wtcfrjobtask.privavia_resourceid = wtc.privavia_resourceid;
                xrmContext.AddObject(wtcfrjobtask);
                traceing.Trace("created");
            }
            // Called after the loop so all queued creates go out together; an exception from the
            // save propagates out of Execute.
            xrmContext.SaveChanges();

        }

    }
}
