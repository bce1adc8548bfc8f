/*
 * Recalculates the billing amounts of a billing line item record when the request's Target turns
 * its privavia_override flag off. Execute reads the stored record and finds the first parent it
 * references, in a fixed order: project task, project, case, account, contact. That parent's
 * billing type picks a pricing rule: a fixed cost, the parent's per-hour cost, or the linked
 * resource's price per hour. For the hourly rules, consumedHours sums the time postings attached
 * to this line item. Results are written into the Target entity of the incoming request rather
 * than through a separate update, and a fallback writes zero rates when no rule produced values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Xrm;
namespace TimeNBilling.PlugIn
{
     /// <summary>
     /// Implements IPlugin, so the platform invokes Execute; the class keeps no fields, so nothing
     /// carries over between calls.
     /// </summary>
     public class UpdateOfUseDefaultInBLI : IPlugin
    {

        /// <summary>
        /// Sets privavia_billingtype, privavia_totalamount, privavia_fixedcost, privavia_totalhours
        /// and privavia_perhourcost on Target according to the first parent lookup found. Each rule
        /// assigns values only when its source price field is non-null, and the local flag update
        /// records whether any rule applied.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            // Obtain the execution context service.
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            // Obtain the organization service reference.
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service runs as context.UserId, so the queries below see only records that user
            // may read.
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            // Obtain the tracing service
            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // Typed LINQ context over the same service; every privavia_*Set, IncidentSet,
            // AccountSet and ContactSet query below goes through it.
            XrmContext xrmContext = new XrmContext(service);
            // The Target holds only the attributes sent in this request, and all billing results
            // are written back into it.
            Entity bliEnt_Target = context.InputParameters["Target"] as Entity;
            // Full stored copy of the record with every column; the parent lookups and
            // privavia_resource are read from here, not from Target, since Target may lack
            // attributes that were not sent.
            var bliEnt = service.Retrieve(context.PrimaryEntityName,context.PrimaryEntityId, new ColumnSet(true));

            // Recalculation runs only when this request carries privavia_override; if the flag is
            // not part of the request nothing is changed.
            if (bliEnt_Target.Attributes.Contains("privavia_override"))
            {
                // Only a false value proceeds; when it is true, the amounts already in the request
                // or on the record are left as they are.
                if ((bool)bliEnt_Target.Attributes["privavia_override"] != true)
                {
                    // Set by any branch that wrote a full set of amounts; when it stays false, the
                    // block after the lookup chain writes zero rates.
                    bool update = false;



                    // The else-if chain sets precedence: project task first, then project, case,
                    // account, contact. Only the first lookup present on the stored record is
                    // used, even if others are set too.
                    if (bliEnt.Attributes.Contains("privavia_projecttask"))
                    {

                        // Loads the task named by the lookup; SingleOrDefault returns null when no
                        // task has that id.
                        privavia_projecttask projectTask = xrmContext.privavia_projecttaskSet.Where(pt => pt.privavia_projecttaskId == ((EntityReference)bliEnt.Attributes["privavia_projecttask"]).Id).SingleOrDefault();

                        // A task with its own billing type prices the line; otherwise the else
                        // branch falls back to the task's project.
                        if (projectTask.Contains("privavia_billingtype") && projectTask.Attributes["privavia_billingtype"] != null)
                        {
                            if (projectTask.privavia_billingtype != null)
                            {
                                // The billing type is copied before the rate checks, so it is set
                                // even when the matching cost is empty and the fallback later
                                // zeroes the amounts.
                                bliEnt_Target.Attributes["privavia_billingtype"] = projectTask.privavia_billingtype;
                                // The three billing-type checks are separate ifs, but the option
                                // value is a single number, so at most one of them matches.
                                if (projectTask.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)
                                {
                                    if (projectTask.privavia_fixedcost != null)
                                    {
                                        update = true;
                                        // Fixed pricing makes the total equal the fixed cost, with
                                        // totalhours 1 and per-hour cost 0. A fixed cost of 500
                                        // shows as 500 for 1 hour at 0 per hour.
                                        bliEnt_Target.Attributes["privavia_totalamount"] = new Money(projectTask.privavia_fixedcost.Value);
                                        bliEnt_Target.Attributes["privavia_fixedcost"] = projectTask.privavia_fixedcost;
                                        bliEnt_Target.Attributes["privavia_totalhours"] = 1M;
                                        bliEnt_Target.Attributes["privavia_perhourcost"] = new Money( 0);
                                    }
                                }
                                // Time pricing uses the task's own per-hour cost.
                                if (projectTask.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)
                                {
                                    if (projectTask.privavia_perhourcost != null)
                                    {
                                        update = true;
                                        // Hours come from the time postings linked to this line
                                        // item; see consumedHours.
                                        decimal consumedHrs = consumedHours(xrmContext, context);

                                        // The total is rate times hours, e.g. a per-hour cost of
                                        // 40 and 2.5 consumed hours give 100. Fixedcost is reset
                                        // to 0 so the two pricing modes do not mix on one line.
                                        bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(projectTask.privavia_perhourcost.Value) * consumedHrs);
                                        bliEnt_Target.Attributes["privavia_perhourcost"] = projectTask.privavia_perhourcost;
                                        bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                        bliEnt_Target.Attributes["privavia_fixedcost"] = new Money( 0);
                                    }
                                }
                                // Resource-wise pricing ignores the task's rates and takes the
                                // price per hour of the resource named on the stored line item.
                                if(projectTask.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)
                                {
                                    // Reads privavia_resource from the stored record with a direct
                                    // index, so the record must hold that lookup for this branch
                                    // to run.
                                    privavia_resource resource = xrmContext.privavia_resourceSet.
                                        SingleOrDefault(rs => rs.privavia_resourceId == 
                                        ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                                    if (resource.privavia_priceperhour != null)
                                    {
                                        update = true;
                                        decimal consumedHrs = consumedHours(xrmContext, context);
                                        bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                        // The per-hour cost is built as a new Money from the
                                        // resource's price value, so it always matches the rate
                                        // used in the total above.
                                        bliEnt_Target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                        bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                        bliEnt_Target.Attributes["privavia_fixedcost"] = new Money(0);
                                    }
                                }

                            }
                        }
                        else // get Default Project Billing
                        {
                            // Fallback path: the task has no billing type, so the project
                            // referenced by the task's privavia_projectid decides the pricing,
                            // using the same three rules as the task.
                            if (projectTask.Contains("privavia_projectid") && projectTask.Attributes["privavia_projectid"] != null)
                            {
                                // FirstOrDefault plus the null check below means that a task whose
                                // project cannot be read leaves update false and ends in the
                                // zero-rate fallback.
                                privavia_project project = xrmContext.privavia_projectSet.Where(p => p.Id == ((EntityReference)projectTask.Attributes["privavia_projectid"]).Id).FirstOrDefault();
                                if (project != null && project.privavia_billingtype != null)
                                {
                                    bliEnt_Target.Attributes["privavia_billingtype"] = project.privavia_billingtype;
                                    if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)
                                    {
                                        if (project.privavia_fixedcost != null)
                                        {
                                            update = true;
                                            bliEnt_Target.Attributes["privavia_totalamount"] = new Money(project.privavia_fixedcost.Value);
                                            bliEnt_Target.Attributes["privavia_fixedcost"] = project.privavia_fixedcost;
                                            bliEnt_Target.Attributes["privavia_totalhours"] = 1M;
                                            bliEnt_Target.Attributes["privavia_perhourcost"] = new Money( 0);
                                        }
                                    }
                                    if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)
                                    {
                                        if (project.privavia_perhourcost != null)
                                        {
                                            update = true;
                                            decimal consumedHrs = consumedHours(xrmContext, context);
                                            bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(project.privavia_perhourcost.Value) * consumedHrs);
                                            bliEnt_Target.Attributes["privavia_perhourcost"] = project.privavia_perhourcost;
                                            bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                            bliEnt_Target.Attributes["privavia_fixedcost"] = new Money( 0);
                                        }
                                    }

                                    // The resource rate still comes from the line item's
                                    // privavia_resource, not from the project.
                                    if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)
                                    {
                                        privavia_resource resource = xrmContext.privavia_resourceSet.
                                            SingleOrDefault(rs => rs.privavia_resourceId == 
                                            ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                                        if (resource.privavia_priceperhour != null)
                                        {
                                            update = true;
                                            decimal consumedHrs = consumedHours(xrmContext, context);
                                            bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                            bliEnt_Target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                            bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                            bliEnt_Target.Attributes["privavia_fixedcost"] = new Money( 0);
                                        }
                                    }
                                }
                            }
                        }


                    }

                    else if (bliEnt.Attributes.Contains("privavia_project"))
                    {
                        // Trace lines only write to the tracing service and change no data.
                        tracingService.Trace("Project");
                        // Reached only when the line item has no project task; the project is
                        // looked up directly from the line item's privavia_project.
                        privavia_project project = xrmContext.privavia_projectSet.
                                                 Where(pr => pr.privavia_projectId == ((EntityReference)bliEnt.Attributes["privavia_project"]).Id).
                                                 SingleOrDefault();

                        // With no billing type on the project nothing is written here, and the
                        // zero-rate fallback applies.
                        if (project.privavia_billingtype != null)
                        {
                            tracingService.Trace("Project Billing type : " + project.privavia_billingtype.ExtensionData);
                            bliEnt_Target.Attributes["privavia_billingtype"] = project.privavia_billingtype;
                            if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)
                            {
                                if (project.privavia_fixedcost != null)
                                {
                                    update = true;
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(project.privavia_fixedcost.Value);
                                    bliEnt_Target.Attributes["privavia_fixedcost"] = project.privavia_fixedcost;
                                    bliEnt_Target.Attributes["privavia_totalhours"] = 1M;
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = new Money( 0);
                                }
                            }
                            if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)
                            {
                                if (project.privavia_perhourcost != null)
                                {
                                    update = true;
                                    decimal consumedHrs = consumedHours(xrmContext, context);
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(project.privavia_perhourcost.Value) * consumedHrs);
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = project.privavia_perhourcost;
                                    bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                    bliEnt_Target.Attributes["privavia_fixedcost"] = new Money( 0);
                                }
                            }
                            if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)
                            {
                                privavia_resource resource = xrmContext.privavia_resourceSet.
                                    SingleOrDefault(rs => rs.privavia_resourceId == 
                                    ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                                if (resource.privavia_priceperhour != null)
                                {
                                    update = true;
                                    decimal consumedHrs = consumedHours(xrmContext, context);
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                    bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                    bliEnt_Target.Attributes["privavia_fixedcost"] = new Money( 0);
                                }
                            }
                        }
                    }

                    else if (bliEnt.Attributes.Contains("privavia_caseid"))
                    {
                        // Case-linked lines take their billing type and rates from the case
                        // record; the rules mirror the project ones.
                        Incident incident = xrmContext.IncidentSet.
                                                Where(ca => ca.IncidentId == ((EntityReference)bliEnt.Attributes["privavia_caseid"]).Id).
                                                SingleOrDefault();

                        // A case without a billing type writes nothing here, so the fallback sets
                        // the amounts.
                        if (incident.privavia_billingtype != null)
                        {
                            bliEnt_Target.Attributes["privavia_billingtype"] = incident.privavia_billingtype;
                            if (incident.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)
                            {
                                if (incident.privavia_fixedcost != null)
                                {
                                    update = true;
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(incident.privavia_fixedcost.Value);
                                    bliEnt_Target.Attributes["privavia_fixedcost"] = incident.privavia_fixedcost;
                                    bliEnt_Target.Attributes["privavia_totalhours"] = 1M;
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = new Money( 0);
                                }
                            }
                            if (incident.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)
                            {
                                if (incident.privavia_perhourcost != null)
                                {
                                    update = true;
                                    decimal consumedHrs = consumedHours(xrmContext, context);
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(incident.privavia_perhourcost.Value) * consumedHrs);
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = incident.privavia_perhourcost;
                                    bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                    bliEnt_Target.Attributes["privavia_fixedcost"] = new Money( 0);
                                }
                            }
                            if (incident.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)
                            {
                                privavia_resource resource = xrmContext.privavia_resourceSet.
                                    SingleOrDefault(rs => rs.privavia_resourceId == 
                                    ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                                if (resource.privavia_priceperhour != null)
                                {
                                    update = true;
                                    decimal consumedHrs = consumedHours(xrmContext, context);
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                    bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                    bliEnt_Target.Attributes["privavia_fixedcost"] = new Money( 0);
                                }

                            }
                        }
                    }
                    else if (bliEnt.Attributes.Contains("mtc_account"))
                    {
                        // Account-linked lines differ from the earlier parents in their Fixed
                        // rule, which reads no cost from the account.
                        Account account = xrmContext.AccountSet.
                                                Where(acc => acc.AccountId == ((EntityReference)bliEnt.Attributes["mtc_account"]).Id).
                                                SingleOrDefault();

                        if (account.privavia_billingtype != null)
                        {
                            bliEnt_Target.Attributes["privavia_billingtype"] = account.privavia_billingtype;
                            // Fixed on an account writes a total and fixed cost of 0 with 1 hour
                            // and sets update, so the fallback does not run. Per-hour cost is not
                            // written in this branch.
                            if (account.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)
                            {
                                update = true;
                                bliEnt_Target.Attributes["privavia_totalamount"] = new Money(0);
                                bliEnt_Target.Attributes["privavia_fixedcost"] = new Money(0);
                                bliEnt_Target.Attributes["privavia_totalhours"] = 1M;
                            }
                            // The Time and resource-wise rules for account and contact do not
                            // write privavia_fixedcost, so any value that field already has is
                            // left unchanged by them.
                            if (account.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)
                            {
                                if (account.privavia_perhourcost != null)
                                {
                                    update = true;
                                    decimal consumedHrs = consumedHours(xrmContext, context);
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(account.privavia_perhourcost.Value) * consumedHrs);
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = account.privavia_perhourcost;
                                    bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                }
                            }
                            if (account.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)
                            {
                                privavia_resource resource = xrmContext.privavia_resourceSet.
                                    SingleOrDefault(rs => rs.privavia_resourceId == 
                                    ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                                if (resource.privavia_priceperhour != null)
                                {
                                    update = true;
                                    decimal consumedHrs = consumedHours(xrmContext, context);
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                    bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                }
                            }
                        }
                    }
                    else if (bliEnt.Attributes.Contains("mtc_contactid"))
                    {
                        // Contact is the last parent checked; it is used only when none of the
                        // other lookups is on the record.
                        Contact contact = xrmContext.ContactSet.
                                                Where(con => con.ContactId == ((EntityReference)bliEnt.Attributes["mtc_contactid"]).Id).
                                                SingleOrDefault();

                        if (contact.privavia_billingtype != null)
                        {

                            // Unlike the other parents, the contact's billing type is copied
                            // inside each rule's branch, so a value that matches none of the three
                            // rules is not copied to Target.
                            if (contact.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)
                            {
                                bliEnt_Target.Attributes["privavia_billingtype"] = contact.privavia_billingtype;
                                update = true;
                                bliEnt_Target.Attributes["privavia_totalamount"] = new Money(0);
                                bliEnt_Target.Attributes["privavia_fixedcost"] = new Money(0);
                                bliEnt_Target.Attributes["privavia_totalhours"] = 1M;
                                bliEnt_Target.Attributes["privavia_billingtype"] = contact.privavia_billingtype;
                            }
                            if (contact.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)
                            {
                                bliEnt_Target.Attributes["privavia_billingtype"] = contact.privavia_billingtype;
                                if (contact.privavia_perhourcost != null)
                                {
                                    update = true;
                                    decimal consumedHrs = consumedHours(xrmContext, context);
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(contact.privavia_perhourcost.Value) * consumedHrs);
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = contact.privavia_perhourcost;
                                    bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                }
                            }
                            if (contact.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)
                            {
                                bliEnt_Target.Attributes["privavia_billingtype"] =contact.privavia_billingtype;
                                privavia_resource resource = xrmContext.privavia_resourceSet.
                                    SingleOrDefault(rs => rs.privavia_resourceId == 
                                    ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                                if (resource.privavia_priceperhour != null)
                                {
                                    update = true;
                                    decimal consumedHrs = consumedHours(xrmContext, context);
                                    bliEnt_Target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                    bliEnt_Target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                    bliEnt_Target.Attributes["privavia_totalhours"] = consumedHrs;
                                }
                            }
                        }
                    }

                    // Fallback when no rule produced amounts: amount and hourly rate are zeroed,
                    // but total hours still reflect the logged time. Billing type and fixed cost
                    // keep whatever was set earlier in this call or already stored.
                    if (update != true)
                    {
                        bliEnt_Target.Attributes["privavia_totalamount"] = new Money(0);
                        bliEnt_Target.Attributes["privavia_perhourcost"] = new Money(0);
                        // Counting the hours again here does not duplicate work, since this block
                        // runs only when no rate branch counted them.
                        bliEnt_Target.Attributes["privavia_totalhours"] = consumedHours(xrmContext, context);
                    }
                }

            }
        }



        /// <summary>
        /// Totals the hours of time postings that point at this line item (context.PrimaryEntityId)
        /// and have statuscode value 2. Each posting contributes its billable value minus its
        /// non-billable value, both divided by 60. With no matching postings the result is 0.
        /// </summary>
        public decimal consumedHours(XrmContext xrmContext, IPluginExecutionContext context)
        {
            decimal totalConsumedHours = 0;
            List<privavia_timeposting> tpList = new List<privavia_timeposting>();

            // The filter runs as a query through xrmContext, and ToList loads every matching
            // posting before the sum starts.
            tpList = xrmContext.privavia_timepostingSet.Where(tp => tp.privavia_billinglineitem.Id==context.PrimaryEntityId && tp.statuscode.Value==2).ToList();
            foreach (privavia_timeposting tp in tpList)
            {
                // A posting without billable hours adds nothing, and its non-billable hours are
                // then skipped as well.
                if (tp.Contains("privavia_billablehours") && tp.Attributes["privavia_billablehours"] != null)
                {
                    // Each value is converted through its string form and divided by 60. Billable
                    // 90 and non-billable 30 give 1.5 − 0.5 = 1.0 for that posting, and the total
                    // can go negative when non-billable exceeds billable.
                    totalConsumedHours = totalConsumedHours + Convert.ToDecimal(tp.Attributes["privavia_billablehours"].ToString()) / 60;
                    if (tp.Contains("privavia_nonbillablehours") && tp.Attributes["privavia_nonbillablehours"] != null)
                        totalConsumedHours = totalConsumedHours - Convert.ToDecimal(tp.Attributes["privavia_nonbillablehours"].ToString()) / 60;
                }
            }

            // Returned unrounded; callers multiply it straight into the total amount and also
            // store it as total hours.
            return totalConsumedHours;

        }
    }
}
