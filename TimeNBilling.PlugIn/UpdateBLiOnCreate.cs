/*
 * Fills in the customer account and contact lookups on a newly created billing line item or
 * expense, after a license check that throws when it fails. For either record type the code reads
 * the stored record back. It takes the customer from the linked project, or from the linked
 * project task when no project is set, and then from the linked case, so a case customer is
 * applied last. Billing lines use GetTypeofCustomer to choose between two pairs of lookup fields,
 * while expenses always use one pair. Billing lines are written with service.Update on a fresh
 * entity, and expenses through the XrmContext change tracker.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Xrm;

namespace TimeNBilling.PlugIn
{
    public class UpdateBLiOnCreate : IPlugin
    {
        /// <summary>
        /// The organization service acts as the calling user (context.UserId), so every lookup and
        /// update here is subject to that user's permissions.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
              IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            ITracingService trace = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // Each LINQ query through this context becomes a retrieve, and returned entities are
            // tracked, which is what lets UpdateObject and SaveChanges write the expense later.
            XrmContext xrm = new XrmContext(service);
            // When the license check returns false, nothing is read or written; the exception at
            // the end is thrown instead.
            if (LiceneCheck.checkLicensing(service))
            {
                // Only Create is handled; for any other message the plug-in does nothing.
                if (context.MessageName == "Create")
                {
                    Entity target = context.InputParameters["Target"] as Entity;
                    // Read once before the entity check, so the settings query runs for expenses
                    // too, although only the billing line branch uses the result.
                    int type = GetTypeofCustomer(service);
                    if (target.LogicalName == privavia_billinglineitems.EntityLogicalName)
                    {
                        // Reads the stored billing line rather than using Target, so every stored
                        // attribute is available and not only those sent in the create request.
                        privavia_billinglineitems BLItem = xrm.privavia_billinglineitemsSet.Where(b => b.Id == target.Id).FirstOrDefault();
                        // A fresh entity carrying only the Id and the fields assigned below, so
                        // the update writes just those columns and leaves the rest of the record
                        // unchanged.
                        privavia_billinglineitems bl = new privavia_billinglineitems();
                        bl.Id = BLItem.Id;
                        if (BLItem.Contains("privavia_issueid") && BLItem.privavia_issueid != null)
                            bl.privavia_issueid = BLItem.privavia_issueid;
                        if (BLItem != null && BLItem.Attributes.Contains("privavia_project") && BLItem.privavia_project != null)
                        {
                            privavia_project proj = xrm.privavia_projectSet.Where(p => p.Id == BLItem.privavia_project.Id).FirstOrDefault();
                           // With customer type 3 the project's tnb lookups are copied as they
                           // are; any other value, including the 0 returned when no settings
                           // exist, fills the other account and contact fields from the project
                           // instead.
                           if (type == 3)
                            {
                                if (proj != null && proj.Attributes.Contains("privavia_accounttnb") && proj.privavia_accounttnb != null)
                                    bl.privavia_accounttnb = proj.privavia_accounttnb;
                                if (proj != null && proj.Attributes.Contains("privavia_contacttnb") && proj.privavia_contacttnb != null)
                                    bl.privavia_contacttnb = proj.privavia_contacttnb;
                            }
                            else
                            {
                                if (proj != null && proj.Attributes.Contains("privavia_account") && proj.privavia_account != null)
                                    bl.lantebex_account = new EntityReference(proj.privavia_account.LogicalName, proj.privavia_account.Id);
                                if (proj != null && proj.Attributes.Contains("privavia_contactid") && proj.privavia_contactid != null)
                                    bl.lantebex_contactid = new EntityReference(proj.privavia_contactid.LogicalName, proj.privavia_contactid.Id);
                            }
                        }
                        // The project task is consulted only when the billing line has no project,
                        // so a project always takes precedence over a task.
                        if (BLItem != null && !BLItem.Contains("privavia_project") && BLItem.privavia_project == null && BLItem.Contains("privavia_projecttask") && BLItem.privavia_projecttask != null)
                        {
                            privavia_projecttask projTask = xrm.privavia_projecttaskSet.Where(Pt => Pt.Id == BLItem.privavia_projecttask.Id).FirstOrDefault();
                            // Same split by customer type as the project branch, reading the
                            // task's own account and contact lookups.
                            if (type == 3)
                            {
                                if (projTask != null && projTask.Attributes.Contains("privavia_accounttnb") && projTask.privavia_accounttnb != null)
                                    bl.privavia_accounttnb = projTask.privavia_accounttnb;
                                if (projTask != null && projTask.Attributes.Contains("privavia_contacttnb") && projTask.privavia_contacttnb != null)
                                    bl.privavia_contacttnb = projTask.privavia_contacttnb;
                            }
                            else
                            {
                                if (projTask != null && projTask.Attributes.Contains("privavia_accountid") && projTask.privavia_AccountId != null)
                                    bl.lantebex_account = new EntityReference(projTask.privavia_AccountId.LogicalName, projTask.privavia_AccountId.Id);
                                if (projTask != null && projTask.Attributes.Contains("privavia_contactid") && projTask.privavia_contactId != null)
                                    bl.lantebex_contactid = new EntityReference(projTask.privavia_contactId.LogicalName, projTask.privavia_contactId.Id);
                            }
                        }
                        // Runs after the project and task branches, so a customer found on the
                        // case replaces the account or contact they put in the non-tnb fields;
                        // this branch sets those fields whatever the customer type is.
                        if (BLItem != null && BLItem.Attributes.Contains("privavia_caseid") && BLItem.privavia_caseid != null)
                        {
                            Incident cases = xrm.IncidentSet.Where(c => c.Id == BLItem.privavia_caseid.Id).FirstOrDefault();
                            if (cases != null && cases.Attributes.Contains("customerid") && cases.CustomerId != null)
                            {
                                // The case customer can be an account or a contact, so the same id
                                // is looked up in both sets, and only the set that returns a
                                // record decides which field is filled. For example, a contact
                                // customer yields null from AccountSet, so only the contact field
                                // is set and an account taken from the project stays.
                                Account ac = xrm.AccountSet.Where(c => c.Id == cases.CustomerId.Id).FirstOrDefault();
                                Contact con = xrm.ContactSet.Where(co => co.Id == cases.CustomerId.Id).FirstOrDefault();
                                if (ac != null && ac.LogicalName == Account.EntityLogicalName)
                                    bl.lantebex_account = new EntityReference(cases.CustomerId.LogicalName, cases.CustomerId.Id);
                                if (con != null && con.LogicalName == Contact.EntityLogicalName)
                                    bl.lantebex_contactid = new EntityReference(cases.CustomerId.LogicalName, cases.CustomerId.Id);
                            }
                        }
                        // One update is sent even when no lookup was found; it then carries only
                        // the Id and the copied issue id, if there is one.
                        service.Update(bl);
                    }
                    // Follows the same order as billing lines: project, then task only without a
                    // project, then case. It ignores the customer type.
                    if (target.LogicalName == privavia_expense.EntityLogicalName)
                    {
                        trace.Trace("in expense");
                        privavia_expense exp = xrm.privavia_expenseSet.Where(ex => ex.Id == target.Id).FirstOrDefault();
                        if (exp != null && exp.Attributes.Contains("privavia_job") && exp.privavia_job != null)
                        {
                            privavia_project job = xrm.privavia_projectSet.Where(pr => pr.Id == exp.privavia_job.Id).FirstOrDefault();
                            if (job != null && job.Attributes.Contains("privavia_account") && job.privavia_account != null)
                            {
                                // Assigns directly onto the queried, tracked expense rather than a
                                // fresh entity, so the change is written by UpdateObject and
                                // SaveChanges at the end.
                                exp.privavia_account = new EntityReference(job.privavia_account.LogicalName, job.privavia_account.Id);
                                trace.Trace(exp.privavia_account.Id.ToString() + "-----" + exp.privavia_account.LogicalName);
                                trace.Trace("in job account");
                            }
                            if (job != null && job.Attributes.Contains("privavia_contactid") && job.privavia_contactid != null)
                            {
                                exp.privavia_contactid = new EntityReference(job.privavia_contactid.LogicalName, job.privavia_contactid.Id);
                                trace.Trace("in job con");
                            }

                        }
                        if (exp != null && !exp.Contains("privavia_job") && exp.privavia_job == null && exp.Contains("privavia_jobtask") && exp.privavia_jobtask != null)
                        {
                            trace.Trace("in job task");
                            privavia_projecttask jobTask = xrm.privavia_projecttaskSet.Where(pt => pt.Id == exp.privavia_jobtask.Id).FirstOrDefault();
                            if (jobTask != null && jobTask.Attributes.Contains("privavia_accountid") && jobTask.privavia_AccountId != null)
                            {
                                exp.privavia_account = new EntityReference(jobTask.privavia_AccountId.LogicalName, jobTask.privavia_AccountId.Id);
                                trace.Trace("in task account");
                            }
                            if (jobTask != null && jobTask.Attributes.Contains("privavia_contactid") && jobTask.privavia_contactId != null)
                                exp.privavia_contactid = new EntityReference(jobTask.privavia_contactId.LogicalName, jobTask.privavia_contactId.Id);

                        }
                        trace.Trace(exp.Attributes.Contains("privavia_case").ToString());
                        // As for billing lines, a case customer found here replaces the account or
                        // contact taken from the job or job task.
                        if (exp != null && exp.Attributes.Contains("privavia_case") && exp.privavia_case != null)
                        {
                            trace.Trace("in case");
                            Incident cases = xrm.IncidentSet.Where(ca => ca.Id == exp.privavia_case.Id).FirstOrDefault();
                            if (cases != null && cases.Attributes.Contains("customerid") && cases.CustomerId != null)
                            {
                                Account account = xrm.AccountSet.Where(ac => ac.Id == cases.CustomerId.Id).FirstOrDefault();
                                Contact contact = xrm.ContactSet.Where(con => con.Id == cases.CustomerId.Id).FirstOrDefault();
                                if (account != null && account.LogicalName == Account.EntityLogicalName)
                                {
                                    exp.privavia_account = new EntityReference(cases.CustomerId.LogicalName, cases.CustomerId.Id);
                                    trace.Trace("in case account");
                                }
                                if (contact != null && contact.LogicalName == Contact.EntityLogicalName)
                                {
                                    exp.privavia_contactid = new EntityReference(cases.CustomerId.LogicalName, cases.CustomerId.Id);
                                }
                            }

                        }
                        trace.Trace("before save");
                        // UpdateObject only marks the tracked expense as changed; nothing reaches
                        // the server until SaveChanges sends the update.
                        xrm.UpdateObject(exp);
                        trace.Trace("after update");
                        xrm.SaveChanges();
                        trace.Trace("after save");
                    }
                }
            }
            else
            {
                // Nothing has been read or written by the time this is reached.
                throw new Exception(" Please Purchase The License From LANTEBEX ");
            }
            
        }
        /// <summary>
        /// Returns the option value from the first settings record retrieved, or 0 when there is no
        /// settings record or the field is absent. The query sets no order, so with several records
        /// the one used depends on the result order. Example: one record holding option 3 gives 3,
        /// which Execute treats as the tnb case; no records gives 0.
        /// </summary>
        public int GetTypeofCustomer(IOrganizationService service)
        {
            QueryExpression qe = new QueryExpression(privavia_timeandbillingsettings.EntityLogicalName);
            qe.ColumnSet = new ColumnSet(true);
            EntityCollection ec = service.RetrieveMultiple(qe);
            if (ec.Entities.Count > 0)
            {
                if (ec.Entities[0].Contains("privavia_customertype"))
                {

                    return (ec.Entities[0]["privavia_customertype"] as OptionSetValue).Value;
                }
            }
            return 0;
        }
    }
}
