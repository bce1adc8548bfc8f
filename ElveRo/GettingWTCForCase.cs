/*
 * A Dynamics CRM plugin that copies work type cost records from a customer onto the record that
 * triggered it. Execute continues only when the target's privavia_billingtype has option value
 * 468780004 and the target has a customerid. It then loads that customer as an account or a
 * contact and checks that the customer has the same billing type value. If so, it collects the
 * work type costs linked to that customer and passes them to createWorkTypeCostForCase. That
 * method queues a copy of each one, linked to the target, and saves all the copies together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Crm.Sdk.Messages;
using Xrm;

namespace ElveRo
{
    public class GettingWTCForCase : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Passing null creates a service that runs as the system user rather than the calling
            // user.
            IOrganizationService service = serviceFactory.CreateOrganizationService(null);
            ITracingService trace = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            trace.Trace("startfffff");
             // The customer queries, AddObject and SaveChanges all go through this one context.
             var xrmContext = new XrmContext(service);
             // Holds the Entity from the "Target" input parameter, or null when it is absent or
             // not an Entity.
             var target = context.InputParameters.Contains("Target") && context.InputParameters["Target"] is Entity ? (Entity)context.InputParameters["Target"] : null;
             // A missing or null billing type skips all work.
             if (target.Attributes.Contains("privavia_billingtype") && target.Attributes["privavia_billingtype"] != null && ((OptionSetValue)target.Attributes["privavia_billingtype"]).Value == 468780004)
             {
                 if (target.Attributes.Contains("customerid"))
                 {

                     List<privavia_worktypecost> wtclist = new List<privavia_worktypecost>();


                     var customer = (EntityReference)target.Attributes["customerid"];




                     // Any logical name other than "account" is looked up as a contact.
                     if (customer.LogicalName == "account")
                     {
                         var recordForCustomer = xrmContext.AccountSet.Where(a => a.Id == customer.Id).SingleOrDefault();
                         // The customer must carry the same option value, 468780004, as the
                         // target.
                         if (recordForCustomer.Attributes.Contains("privavia_billingtype") && ((OptionSetValue)recordForCustomer.Attributes["privavia_billingtype"]).Value == 468780004)
                         {

                             // Cost records belonging to the account are matched on
                             // privavia_accountid.
                             wtclist = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_accountid.Id == customer.Id).ToList();
                             createWorkTypeCostForCase(wtclist, target, xrmContext, trace);
                             
                         }




                     }
                     else
                     {
                         var recordForCustomer = xrmContext.ContactSet.Where(a => a.Id == customer.Id).SingleOrDefault();
                         if (recordForCustomer.Attributes.Contains("privavia_billingtype") && ((OptionSetValue)recordForCustomer.Attributes["privavia_billingtype"]).Value == 468780004)
                         {
                             
                             // For contacts, cost records are matched on privavia_contactid
                             // instead.
                             wtclist = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_contactid.Id == customer.Id).ToList();
                             createWorkTypeCostForCase(wtclist, target, xrmContext, trace);
                             
                         }




                     }


                 }
             }

        }

        /// <summary>
        /// Each source record becomes a new record whose privavia_caseid points to the target. The
        /// cost, price, work type and name are copied, and the resource is copied only when it is
        /// set. Nothing is written to the server until SaveChanges runs.
        /// </summary>
        public void createWorkTypeCostForCase(List<privavia_worktypecost> wtccoll, Entity target, XrmContext xrmContext, ITracingService traceing) {



            foreach (privavia_worktypecost defaultwtc in wtccoll)
            {
                privavia_worktypecost caswtc = new privavia_worktypecost();
                caswtc.privavia_caseid = new EntityReference(target.LogicalName, target.Id);
                caswtc.privavia_cost = defaultwtc.privavia_cost;
                caswtc.privavia_price = defaultwtc.privavia_price;
                caswtc.privavia_worktype = defaultwtc.privavia_worktype;
                caswtc.privavia_name = defaultwtc.privavia_name;
                if (defaultwtc.privavia_resourceid != null)
                {
                    caswtc.privavia_resourceid = defaultwtc.privavia_resourceid;
                }
                xrmContext.AddObject(caswtc);
                // Traced once for each queued copy, before anything is saved.
                traceing.Trace("created");
            }

            // Sends all queued inserts in one call. With an empty list, nothing is queued.
            xrmContext.SaveChanges();

        }
    }
}
