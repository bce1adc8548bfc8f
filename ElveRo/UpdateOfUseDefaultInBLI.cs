/*
 * Recalculates the billing fields of a billing line item when an update sets privavia_override to
 * false, and writes every result into the Target entity of the running message rather than calling
 * Update itself. Execute reads the stored record to pick the source of billing rules: the project
 * task first (or the task's project when the task has no billing type), then the project, the
 * case, the account and the contact, taking the first lookup present. That source's billing type
 * selects a price rule: a fixed cost, the source's hourly rate, the line item's resource price per
 * hour, or a work-type cost price from GetWorkTypeCostPrice. The hour-based rules multiply that
 * price by consumedHours, which sums the time postings linked to the line item that have status
 * code 2. When no rule writes amounts, the amounts are set to zero and only the consumed hours are
 * kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Crm.Sdk.Messages;
using System.ServiceModel;
using Microsoft.Xrm.Sdk.Messages;
using Xrm;

namespace ElveRo
{
    public class UpdateOfUseDefaultInBLI : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));          
            // The organization service acts as context.UserId, so the LINQ queries through
            // XrmContext and the FetchXML queries in GetWorkTypeCostPrice run with that user's
            // permissions.
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
            ITracingService _tracer = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // This single context wraps the same service, serves every LINQ query below and is
            // passed to both helpers, so all reads go through one context.
            Xrm.XrmContext _context = new Xrm.XrmContext(service);
            // Results are written into this entity's attribute collection; no separate update
            // request is sent from this method.
            var target = context.InputParameters["Target"] as Entity;
            // The full stored record is read because the lookups that choose the billing source
            // (task, project, case, account, contact, resource) may be absent from the Target of
            // an update.
            var bliEnt = service.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));
            // Work starts only when this update carries privavia_override and sets it to false. If
            // the attribute is absent or true, the Target is left exactly as sent.
            if (target.Attributes.Contains("privavia_override") && !(bool)target.Attributes["privavia_override"])
            {
                // Set by any branch that writes amounts. Every such branch writes all four amount
                // fields, and when the flag stays false the closing block writes them. Either way,
                // once override is false the Target leaves with total amount, fixed cost, per-hour
                // cost and total hours set.
                var isBLIUpdated = false;
                // A project task outranks every other source. The else-if chain below is checked
                // only when the stored record has no task lookup.
                if (bliEnt.Attributes.Contains("privavia_projecttask"))
                {
                    // Loads the task that the stored line item refers to through the context's
                    // LINQ provider.
                    var projectTask = _context.privavia_projecttaskSet.SingleOrDefault(pt => pt.privavia_projecttaskId == ((EntityReference)bliEnt.Attributes["privavia_projecttask"]).Id);
                    // A task with its own billing type supplies the rules directly. Otherwise the
                    // else branch falls back to the task's parent project.
                    if (projectTask.Contains("privavia_billingtype") && (projectTask.Attributes["privavia_billingtype"] != null))
                    {
                        if (projectTask.privavia_billingtype != null)
                        {
                            // The billing type is copied before its case runs. It is therefore
                            // written even when that case finds no price and the closing fallback
                            // zeroes the amounts.
                            target.Attributes["privavia_billingtype"] = projectTask.privavia_billingtype;
                            // Fixed: the total equals the fixed cost, hours are forced to 1 and
                            // the per-hour cost is 0. For example, a fixed cost of 500 gives total
                            // 500, fixed cost 500 and hours 1.
                            if (projectTask.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)//fixed cost
                            {
                                if (projectTask.privavia_fixedcost != null)
                                {
                                    isBLIUpdated = true;
                                    target.Attributes["privavia_totalamount"] = new Money(projectTask.privavia_fixedcost.Value);
                                    target.Attributes["privavia_fixedcost"] = new Money(projectTask.privavia_fixedcost.Value);
                                    target.Attributes["privavia_totalhours"] = 1M;
                                    target.Attributes["privavia_perhourcost"] = new Money(0);
                                }
                            }
                            // Time: the total is the rate times the consumed hours. For example, a
                            // rate of 80 and postings worth 2.5 hours give total 200, per-hour
                            // cost 80, hours 2.5 and fixed cost 0.
                            if (projectTask.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)//per hour
                            {
                                if (projectTask.privavia_perhourcost != null)
                                {
                                    isBLIUpdated = true;
                                    // The hours come from this line item's time postings, not from
                                    // any field on the task.
                                    var consumedHrs = consumedHours(_context, context);
                                    target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(projectTask.privavia_perhourcost.Value) * consumedHrs);
                                    target.Attributes["privavia_perhourcost"] = new Money(projectTask.privavia_perhourcost.Value);
                                    target.Attributes["privavia_totalhours"] = consumedHrs;
                                    target.Attributes["privavia_fixedcost"] = new Money(0);
                                }
                            }
                            // The rate comes from the resource named on the stored line item, not
                            // from the task.
                            if (projectTask.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)//resource
                            {
                                var resource = _context.privavia_resourceSet.SingleOrDefault(rs => rs.privavia_resourceId == ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                                // For example, a resource price per hour of 50 and 4 consumed
                                // hours give total 200 and per-hour cost 50.
                                if (resource.privavia_priceperhour.HasValue)
                                {
                                    isBLIUpdated = true;
                                    var consumedHrs = consumedHours(_context, context);
                                    target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                    target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                    target.Attributes["privavia_totalhours"] = consumedHrs;
                                    target.Attributes["privavia_fixedcost"] = new Money(0);
                                }
                            }
                            // The option value 468780004 is compared as a raw integer rather than
                            // through the enum. Hours are computed before the posting lookup, and
                            // the price depends on a single posting.
                            if (projectTask.privavia_billingtype.Value == 468780004)//resource worktype cost
                            {
                                var consumedHrs = consumedHours(_context, context);
                                // Picks one posting linked to this line item, with no status
                                // filter and no ordering. Its work type, resource and scope
                                // lookups decide the price. consumedHours, by contrast, sums every
                                // linked posting with status code 2.
                                var tp = _context.privavia_timepostingSet.FirstOrDefault(tps => tps.privavia_billinglineitem.Id == context.PrimaryEntityId);
                                if (tp != null)
                                {
                                    isBLIUpdated = true;
                                    // For example, a work-type price of 60 and 3 consumed hours
                                    // give total 180, per-hour cost 60 and hours 3.
                                    var price = GetWorkTypeCostPrice(_context, context, tp, service);
                                    target.Attributes["privavia_totalamount"] = new Money(price * consumedHrs);
                                    target.Attributes["privavia_perhourcost"] = new Money(price);
                                    target.Attributes["privavia_totalhours"] = consumedHrs;
                                    target.Attributes["privavia_fixedcost"] = new Money(0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch runs when the task has no billing type. The rules then come
                        // from the project the task points to, using the same four price cases fed
                        // from the project's fields.
                        if (projectTask.Contains("privavia_projectid") && (projectTask.Attributes["privavia_projectid"] != null))
                        {
                            // Where plus FirstOrDefault yields null when no project matches, and
                            // the next condition handles that case.
                            var project = _context.privavia_projectSet.Where(p => p.Id == ((EntityReference)projectTask.Attributes["privavia_projectid"]).Id).FirstOrDefault();
                            if (project != null && project.privavia_billingtype != null)
                            {
                                // As in the task branch, the billing type is written before any
                                // price check.
                                target.Attributes["privavia_billingtype"] = project.privavia_billingtype;
                                if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)//fixed cost
                                {
                                    // Without a fixed cost nothing is written here, and the
                                    // closing fallback sets zero amounts.
                                    if (project.privavia_fixedcost != null)
                                    {
                                        isBLIUpdated = true;
                                        target.Attributes["privavia_totalamount"] = new Money(project.privavia_fixedcost.Value);
                                        target.Attributes["privavia_fixedcost"] = new Money(project.privavia_fixedcost.Value);
                                        target.Attributes["privavia_totalhours"] = 1M;
                                        target.Attributes["privavia_perhourcost"] = new Money(0);
                                    }
                                }
                                if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)//per hour
                                {
                                    if (project.privavia_perhourcost != null)
                                    {
                                        isBLIUpdated = true;
                                        var consumedHrs = consumedHours(_context, context);
                                        target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(project.privavia_perhourcost.Value) * consumedHrs);
                                        target.Attributes["privavia_perhourcost"] = new Money(project.privavia_perhourcost.Value);
                                        target.Attributes["privavia_totalhours"] = consumedHrs;
                                        target.Attributes["privavia_fixedcost"] = new Money(0);
                                    }
                                }
                                if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)//resource
                                {
                                    // Even when the project supplies the billing type, the
                                    // resource still comes from the stored line item's
                                    // privavia_resource lookup.
                                    var resource = _context.privavia_resourceSet.SingleOrDefault(rs => rs.privavia_resourceId == ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                                    if (resource.privavia_priceperhour.HasValue)
                                    {
                                        isBLIUpdated = true;
                                        var consumedHrs = consumedHours(_context, context);
                                        target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                        target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                        target.Attributes["privavia_totalhours"] = consumedHrs;
                                        target.Attributes["privavia_fixedcost"] = new Money(0);
                                    }
                                }
                                if (project.privavia_billingtype.Value == 468780004)//resource work type cost
                                {
                                    var consumedHrs = consumedHours(_context, context);
                                    // Among the 468780004 cases, only this path traces its
                                    // intermediate values: the consumed hours, the finding of a
                                    // posting and the resolved price.
                                    _tracer.Trace(consumedHrs.ToString());
                                    var tp = _context.privavia_timepostingSet.FirstOrDefault(tps => tps.privavia_billinglineitem.Id == context.PrimaryEntityId);
                                    if (tp != null)
                                    {
                                        isBLIUpdated = true;
                                        _tracer.Trace("Timepost Retrieved Sucessfully");
                                        var price = GetWorkTypeCostPrice(_context, context, tp,service);
                                        _tracer.Trace(price.ToString());
                                        target.Attributes["privavia_totalamount"] = new Money(price * consumedHrs);
                                        target.Attributes["privavia_perhourcost"] = new Money(price);
                                        target.Attributes["privavia_totalhours"] = consumedHrs;
                                        target.Attributes["privavia_fixedcost"] = new Money(0);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (bliEnt.Attributes.Contains("privavia_project"))
                {
                    // Reached only when the stored line item has no project task. The project
                    // linked directly to it supplies the rules.
                    _tracer.Trace("Project");
                    var project = _context.privavia_projectSet.SingleOrDefault(pr => pr.privavia_projectId == ((EntityReference)bliEnt.Attributes["privavia_project"]).Id);
                    if (project.privavia_billingtype != null)
                    {
                        // Traces the option's ExtensionData, not its numeric Value.
                        _tracer.Trace("Project Billing type : " + project.privavia_billingtype.ExtensionData);
                        target.Attributes["privavia_billingtype"] = project.privavia_billingtype;
                        // The same four price rules as the task branch, fed from the project's
                        // fixed cost and per-hour cost.
                        if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)//fixed cost
                        {
                            if (project.privavia_fixedcost != null)
                            {
                                isBLIUpdated = true;
                                target.Attributes["privavia_totalamount"] = new Money(project.privavia_fixedcost.Value);
                                target.Attributes["privavia_fixedcost"] = new Money(project.privavia_fixedcost.Value);
                                target.Attributes["privavia_totalhours"] = 1M;
                                target.Attributes["privavia_perhourcost"] = new Money(0);
                            }
                        }
                        if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)//per hour
                        {
                            if (project.privavia_perhourcost != null)
                            {
                                isBLIUpdated = true;
                                var consumedHrs = consumedHours(_context, context);
                                target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(project.privavia_perhourcost.Value) * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(project.privavia_perhourcost.Value);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                        if (project.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)//resource
                        {
                            // The resource is again taken from the line item's own
                            // privavia_resource lookup.
                            var resource = _context.privavia_resourceSet.SingleOrDefault(rs => rs.privavia_resourceId == ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                            if (resource.privavia_priceperhour.HasValue)
                            {
                                isBLIUpdated = true;
                                var consumedHrs = consumedHours(_context, context);
                                target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                        if (project.privavia_billingtype.Value == 468780004)//resource worktype cost
                        {
                            var consumedHrs = consumedHours(_context, context);
                            var tp = _context.privavia_timepostingSet.FirstOrDefault(tps => tps.privavia_billinglineitem.Id == context.PrimaryEntityId);
                            if (tp != null)
                            {
                                isBLIUpdated = true;
                                var price = GetWorkTypeCostPrice(_context, context, tp,service);
                                target.Attributes["privavia_totalamount"] = new Money(price * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(price);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                    }
                }
                else if (bliEnt.Attributes.Contains("privavia_caseid"))
                {
                    // Used when neither a task nor a project is linked. The case (incident) record
                    // supplies the billing type, fixed cost and per-hour cost under the same four
                    // rules.
                    var incident = _context.IncidentSet.SingleOrDefault(ca => ca.IncidentId == ((EntityReference)bliEnt.Attributes["privavia_caseid"]).Id);
                    if (incident.privavia_billingtype != null)
                    {
                        target.Attributes["privavia_billingtype"] = incident.privavia_billingtype;
                        if (incident.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)//fixed cost
                        {
                            if (incident.privavia_fixedcost != null)
                            {
                                isBLIUpdated = true;
                                target.Attributes["privavia_totalamount"] = new Money(incident.privavia_fixedcost.Value);
                                target.Attributes["privavia_fixedcost"] = new Money(incident.privavia_fixedcost.Value);
                                target.Attributes["privavia_totalhours"] = 1M;
                                target.Attributes["privavia_perhourcost"] = new Money(0);
                            }
                        }
                        if (incident.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)//per hour
                        {
                            if (incident.privavia_perhourcost != null)
                            {
                                isBLIUpdated = true;
                                var consumedHrs = consumedHours(_context, context);
                                target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(incident.privavia_perhourcost.Value) * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(incident.privavia_perhourcost.Value);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                        if (incident.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)//resource
                        {
                            var resource = _context.privavia_resourceSet.SingleOrDefault(rs => rs.privavia_resourceId == ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                            if (resource.privavia_priceperhour.HasValue)
                            {
                                isBLIUpdated = true;
                                var consumedHrs = consumedHours(_context, context);
                                target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                        if (incident.privavia_billingtype.Value == 468780004)//resource worktype cost
                        {
                            var consumedHrs = consumedHours(_context, context);
                            var tp = _context.privavia_timepostingSet.FirstOrDefault(tps => tps.privavia_billinglineitem.Id == context.PrimaryEntityId);
                            if (tp != null)
                            {
                                isBLIUpdated = true;
                                var price = GetWorkTypeCostPrice(_context, context, tp,service);
                                target.Attributes["privavia_totalamount"] = new Money(price * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(price);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                    }
                }
                else if (bliEnt.Attributes.Contains("mtc_account"))
                {
                    // Account source, reached when no task, project or case is linked to the line
                    // item.
                    var account = _context.AccountSet.SingleOrDefault(acc => acc.AccountId == ((EntityReference)bliEnt.Attributes["mtc_account"]).Id);
                    if (account.privavia_billingtype != null)
                    {
                        target.Attributes["privavia_billingtype"] = account.privavia_billingtype;
                        // For an account, Fixed writes zero amounts with hours 1. No fixed cost is
                        // read, and nothing gates the write, so this case always sets the flag.
                        if (account.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)//fixed cost
                        {
                            isBLIUpdated = true;
                            target.Attributes["privavia_totalamount"] = new Money(0);
                            target.Attributes["privavia_fixedcost"] = new Money(0);
                            target.Attributes["privavia_totalhours"] = 1M;
                            target.Attributes["privavia_perhourcost"] = new Money(0);
                        }
                        // For example, an account rate of 100 and 1.25 consumed hours give total
                        // 125.
                        if (account.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)//per hour
                        {
                            if (account.privavia_perhourcost != null)
                            {
                                isBLIUpdated = true;
                                var consumedHrs = consumedHours(_context, context);
                                target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(account.privavia_perhourcost.Value) * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(account.privavia_perhourcost.Value);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                        if (account.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)//resource
                        {
                            var resource = _context.privavia_resourceSet.SingleOrDefault(rs => rs.privavia_resourceId == ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                            if (resource.privavia_priceperhour.HasValue)
                            {
                                isBLIUpdated = true;
                                var consumedHrs = consumedHours(_context, context);
                                target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                        if (account.privavia_billingtype.Value == 468780004)//resource work type cost
                        {
                            var consumedHrs = consumedHours(_context, context);
                            var tp = _context.privavia_timepostingSet.FirstOrDefault(tps => tps.privavia_billinglineitem.Id == context.PrimaryEntityId);
                            if (tp != null)
                            {
                                isBLIUpdated = true;
                                var price = GetWorkTypeCostPrice(_context, context, tp, service);
                                target.Attributes["privavia_totalamount"] = new Money(price * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(price);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                    }
                }
                else if (bliEnt.Attributes.Contains("mtc_contactid"))
                {
                    // Contact source, the last lookup in the chain.
                    var contact = _context.ContactSet.SingleOrDefault(con => con.ContactId == ((EntityReference)bliEnt.Attributes["mtc_contactid"]).Id);
                    if (contact.privavia_billingtype != null)
                    {
                        // Here the billing type is copied inside each matching case rather than
                        // before them. A contact whose type matches none of the four cases leaves
                        // the Target's billing type as sent. As with accounts, Fixed writes zero
                        // amounts and hours 1.
                        if (contact.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Fixed)//fixed cost
                        {
                            target.Attributes["privavia_billingtype"] = contact.privavia_billingtype;
                            isBLIUpdated = true;
                            target.Attributes["privavia_totalamount"] = new Money(0);
                            target.Attributes["privavia_fixedcost"] = new Money(0);
                            target.Attributes["privavia_totalhours"] = 1M;
                            target.Attributes["privavia_perhourcost"] = new Money(0);
                        }
                        if (contact.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.Time)//per hour
                        {
                            target.Attributes["privavia_billingtype"] = contact.privavia_billingtype;
                            if (contact.privavia_perhourcost != null)
                            {
                                isBLIUpdated = true;
                                var consumedHrs = consumedHours(_context, context);
                                target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(contact.privavia_perhourcost.Value) * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(contact.privavia_perhourcost.Value);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                        if (contact.privavia_billingtype.Value == (int)Xrm.privavia_Billingtype.ResourcewIse)//resource
                        {
                            target.Attributes["privavia_billingtype"] = contact.privavia_billingtype;
                            var resource = _context.privavia_resourceSet.SingleOrDefault(rs => rs.privavia_resourceId == ((EntityReference)bliEnt.Attributes["privavia_resource"]).Id);
                            if (resource.privavia_priceperhour.HasValue)
                            {
                                isBLIUpdated = true;
                                var consumedHrs = consumedHours(_context, context);
                                target.Attributes["privavia_totalamount"] = new Money(Convert.ToDecimal(resource.privavia_priceperhour.Value) * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(resource.privavia_priceperhour.Value);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                        if (contact.privavia_billingtype.Value == 468780004)//resource worktype cost
                        {
                            var consumedHrs = consumedHours(_context, context);
                            var tp = _context.privavia_timepostingSet.FirstOrDefault(tps => tps.privavia_billinglineitem.Id == context.PrimaryEntityId);
                            if (tp != null)
                            {
                                isBLIUpdated = true;
                                var price = GetWorkTypeCostPrice(_context, context, tp,service);
                                target.Attributes["privavia_totalamount"] = new Money(price * consumedHrs);
                                target.Attributes["privavia_perhourcost"] = new Money(price);
                                target.Attributes["privavia_totalhours"] = consumedHrs;
                                target.Attributes["privavia_fixedcost"] = new Money(0);
                            }
                        }
                    }
                }
                // Reached in several situations: no source lookup exists, the source has no
                // billing type, its type matches no case, the needed price is missing, or no
                // posting is linked for the 468780004 case. A billing type may already have been
                // written above.
                if (!isBLIUpdated)
                {
                    target.Attributes["privavia_fixedcost"] = new Money(0);
                    target.Attributes["privavia_totalamount"] = new Money(0);
                    target.Attributes["privavia_perhourcost"] = new Money(0);
                    // Amounts become zero while the hours still reflect the postings. For example,
                    // one status-2 posting with 120 billable and 30 non-billable gives hours 1.5
                    // and total 0.
                    target.Attributes["privavia_totalhours"] = consumedHours(_context, context);
                }
            }
        }

        

        /// <summary>
        /// Calculate Consumed hrs from billable and non billable hrs from Time postings
        /// </summary>
        public decimal consumedHours(Xrm.XrmContext xrmContext, IPluginExecutionContext context)
        {
            // Running sum in hours. It stays 0 when no posting qualifies, and it can end negative
            // when a posting's non-billable value exceeds its billable value.
            decimal totalhours = 0;
            List<privavia_timeposting> timepostlist = new List<privavia_timeposting>();
            // Only postings linked to the current line item with status code 2 count. ToList runs
            // the query once, so the loop works on a fixed result set.
            timepostlist = (from tp in xrmContext.privavia_timepostingSet
                            where
                            tp.privavia_billinglineitem.Id == context.PrimaryEntityId && tp.statuscode.Value == 2
                            select tp).ToList();
            foreach (privavia_timeposting tp in timepostlist)
            {
                // A posting without billable hours adds nothing, and its non-billable hours are
                // then ignored as well.
                if (tp.Contains("privavia_billablehours") && tp.Attributes["privavia_billablehours"] != null)
                {
                    // Each value is converted through its string form, which uses the current
                    // culture's number format, and then divided by 60. For example, 90 billable
                    // and 30 non-billable give 1.5 minus 0.5, so 1.0 for that posting.
                    totalhours += Convert.ToDecimal(tp.Attributes["privavia_billablehours"].ToString()) / 60;
                    if (tp.Contains("privavia_nonbillablehours") && tp.Attributes["privavia_nonbillablehours"] != null)
                        totalhours -= Convert.ToDecimal(tp.Attributes["privavia_nonbillablehours"].ToString()) / 60;
                }
            }
            return totalhours;
        }

        /// <summary>
        /// Resolves one hourly price for a time posting by trying sources in order and taking the
        /// first that returns records. The order is: work-type costs matching the posting's work
        /// type, scope and resource; the same without a resource; the resource's work-type cost
        /// records; and finally the resource's own price per hour. The scope is the first lookup
        /// present on the posting among task, project, case, account and contact. The result is 0
        /// when every source comes back empty.
        /// </summary>
        public decimal GetWorkTypeCostPrice(Xrm.XrmContext xrmContext, IPluginExecutionContext context, privavia_timeposting tp, IOrganizationService service)
        {
            // When the posting lacks either lookup, Guid.Empty is placed in the filters below
            // instead.
            var WorkTypeId = tp.Attributes.Contains("privavia_worktypeid") ? ((EntityReference)tp.Attributes["privavia_worktypeid"]).Id : Guid.Empty;
            var ResourceId = tp.Attributes.Contains("privavia_resourceid") ? ((EntityReference)tp.Attributes["privavia_resourceid"]).Id : Guid.Empty;
            var costPrice = new decimal(0);
            List<privavia_worktypecost> listCostPrice = new List<privavia_worktypecost>();
            // Only the first scope lookup present on the posting, in the order task, project,
            // case, account, contact, builds the query. A posting with none of them leaves the
            // list empty.
            if (tp.Attributes.Contains("privavia_projecttaskid"))
            {
                // Most specific match: the same work type, the same task and the same resource.
                listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobtaskid.Id == ((EntityReference)tp.Attributes["privavia_projecttaskid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
            }
            else if (tp.Attributes.Contains("privavia_projectid"))
            {
                listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobid.Id == ((EntityReference)tp.Attributes["privavia_projectid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
            }
            else if (tp.Attributes.Contains("privavia_caseid"))
            {
                listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_caseid.Id == ((EntityReference)tp.Attributes["privavia_caseid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
            }
            else if (tp.Attributes.Contains("privavia_accountid"))
            {
                listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_accountid.Id == ((EntityReference)tp.Attributes["privavia_accountid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
            }
            else if (tp.Attributes.Contains("privavia_contactid"))
            {
                listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_contactid.Id == ((EntityReference)tp.Attributes["privavia_contactid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
            }
            // Second pass over the same scope: work-type costs with no resource, giving a
            // scope-wide rate when none is tied to this resource.
            if (listCostPrice.Count == 0)
            {
                if (tp.Attributes.Contains("privavia_projecttaskid"))
                {
                    listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobtaskid.Id == ((EntityReference)tp.Attributes["privavia_projecttaskid"]).Id && wtc.privavia_resourceid == null).ToList();
                }
                else if (tp.Attributes.Contains("privavia_projectid"))
                {
                    listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobid.Id == ((EntityReference)tp.Attributes["privavia_projectid"]).Id && wtc.privavia_resourceid == null).ToList();
                }
                else if (tp.Attributes.Contains("privavia_caseid"))
                {
                    listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_caseid.Id == ((EntityReference)tp.Attributes["privavia_caseid"]).Id && wtc.privavia_resourceid == null).ToList();
                }
                else if (tp.Attributes.Contains("privavia_accountid"))
                {
                    listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_accountid.Id == ((EntityReference)tp.Attributes["privavia_accountid"]).Id && wtc.privavia_resourceid == null).ToList();
                }
                else if (tp.Attributes.Contains("privavia_contactid"))
                {
                    listCostPrice = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_contactid.Id == ((EntityReference)tp.Attributes["privavia_contactid"]).Id && wtc.privavia_resourceid == null).ToList();
                }
            }

            // Starts empty, so the checks below see zero entities when the resource work-type
            // fetch is skipped.
            EntityCollection collResource = new EntityCollection();
            if (listCostPrice.Count == 0)
            {
                // Third source: resource work-type cost records for the posting's resource, sorted
                // by name. The filter has no work-type condition, so the first record by name
                // supplies the price. The posting must carry privavia_resourceid here, because the
                // indexer reads it directly and its Guid is spliced into the FetchXML as text.
                string resourceWorkTypeCostFetch = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='createdon' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_price' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)tp["privavia_resourceid"]).Id + "' /></filter></entity></fetch>";
                collResource = service.RetrieveMultiple(new FetchExpression(resourceWorkTypeCostFetch));
            }
            // Because the collection starts empty, this fetch also runs when the work-type cost
            // list already has matches. Its result is then unused, since the list takes precedence
            // below.
            if (collResource.Entities.Count == 0)
            {
                // Last source: the resource record itself, read for its price per hour.
                string resourceFetch = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='createdon' /><attribute name='privavia_priceperhour' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)tp["privavia_resourceid"]).Id + "' /></filter></entity></fetch>";
                collResource = service.RetrieveMultiple(new FetchExpression(resourceFetch));
            }
            // If the list and the collection are both empty, the else branch returns 0.
            if (listCostPrice.Count > 0 || (collResource != null && collResource.Entities.Count > 0))
            {
                costPrice = 0;
                // A work-type cost match wins. The first record is used, in whatever order the
                // query returned it.
                if (listCostPrice.Count > 0)
                    costPrice = listCostPrice[0].privavia_price.Value;
                else
                {
                    // Both fetches share collResource, so its logical name shows which query
                    // filled it.
                    if (collResource.Entities[0].LogicalName == "privavia_resourceworktypecost")
                    {
                        // A record without a price leaves costPrice at 0; the resource record is
                        // not tried as a further source.
                        if (collResource.Entities[0].Attributes.Contains("privavia_price"))
                            costPrice = ((Money)collResource.Entities[0].Attributes["privavia_price"]).Value;
                    }
                    else if (collResource.Entities[0].LogicalName == "privavia_resource")
                    {
                        if (collResource.Entities[0].Attributes.Contains("privavia_priceperhour"))
                            costPrice = (decimal)collResource.Entities[0].Attributes["privavia_priceperhour"];
                    }
                }
                return costPrice;
            }
            else
                return new decimal(0);



        }
    }
}
