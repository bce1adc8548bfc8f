/*
 * Reverses the hours and amounts that a time-posting record added to its billing line item and to
 * the record it is charged to, when that posting is deleted. Execute gets the platform services,
 * passes a licence check, reloads the posting, works out its net hours and picks the charge record
 * (case, task, project, or an account or contact) from the posting's lookups. GetTypeofCustomer
 * reads a settings record to decide which account and contact entities to use. The line item's
 * hours and amount, then the charge record's consumed hours, and sometimes a project task's, are
 * lowered by the posting's hours and never go below zero.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Client;
using Xrm;
using Microsoft.Crm.Sdk.Messages;


namespace TimeNBilling.PlugIn
{
    /// <summary>
    /// Plug-in that undoes a deleted time posting's contribution to billing totals; it holds no
    /// fields, so each call works only from the services passed to Execute.
    /// </summary>
    public class DeleteTimePosting: IPlugin
    {
        /// <summary>
        /// Runs the whole reversal in one pass; any step whose lookup finds nothing is skipped, so
        /// a posting may update the line item, the charge record, both or neither.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
           //get services like organization, tracing and context
            IPluginExecutionContext context = (IPluginExecutionContext)
            serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)
            serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service acts as the user who started the operation, so every query and update
            // below runs with that user's privileges.
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            ITracingService tracer = (ITracingService)
            serviceProvider.GetService(typeof(ITracingService));
            // LINQ queries go through this context, while every write below is sent straight
            // through service.
            XrmContext _context = new XrmContext(service);
           // Everything below runs only when this check returns true; otherwise the else branch
           // throws and nothing is changed.
           if(LiceneCheck.checkLicensing(service)==true)
              {
              if (context.InputParameters.Contains("Target") &&
    context.InputParameters["Target"] != null)
               {
                // The posting is read again by PrimaryEntityId rather than taken from Target, so
                // all of its stored attributes are available below.
                privavia_timeposting ent = (from t in _context.privavia_timepostingSet
                                                     where t.Id == context.PrimaryEntityId
                                                     select t).FirstOrDefault();
                //Getting the choice for billable field
                int statusCode = 0;

                // Net hours of the posting; stays 0 when no billable value is stored, which leaves
                // every total unchanged.
                decimal workedTime = 0;
                // Rate used to price the line item's remaining hours; stays 0 when the billing
                // type matches neither case below.
                decimal workedTimePerHourCost = 0;

                //If message is delete
                if (context.MessageName == "Delete")
                {
                    // Record the posting is charged to; later assignments overwrite earlier ones,
                    // so the order of the lookups sets the priority.
                    Entity entcharge = null;
                    if (ent.Contains("statuscode") && ent["statuscode"] != null)
                    {
                        statusCode = ((OptionSetValue)ent["statuscode"]).Value;
                    }
                    // Only a status code option value of 2 leads to any adjustment; any other
                    // value, or no value, ends the plug-in with no writes.
                    if (statusCode == 2)
                    {

                        if (ent.Contains("privavia_billablehours") && ent["privavia_billablehours"] != null)
                        {
                            if (ent.Contains("privavia_nonbillablehours") && ent["privavia_nonbillablehours"] != null)
                            {
                                // Stored values are divided by 60 before subtracting, so 90
                                // billable and 30 non-billable give 1.5 - 0.5 = 1.0.
                                workedTime = (Convert.ToDecimal(ent["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent["privavia_nonbillablehours"].ToString()) / 60);

                            }
                            else
                            {
                                // With no non-billable value the whole billable value counts, for
                                // example 45 gives 0.75.
                                workedTime = Convert.ToDecimal(ent["privavia_billablehours"].ToString()) / 60;
                            }
                        }

                        //getting the Entity linked with the time posting and get the TIme and Materials
                        if (ent.Attributes.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                        {
                            // The project is the lowest-priority lookup, because a case or a task
                            // found below replaces it.
                            entcharge = (from a in _context.privavia_projectSet
                                       where a.Id == ((EntityReference)ent.Attributes["privavia_projectid"]).Id
                                       select a).FirstOrDefault();
                        }
                        // A case with a value always replaces a project found above.
                        if (ent.Attributes.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                        {
                            entcharge = (from a in _context.IncidentSet
                                       where a.Id == ((EntityReference)ent.Attributes["privavia_caseid"]).Id
                                       select a).FirstOrDefault();
                        }
                        // A task is used only when the posting has no case attribute at all, so a
                        // task with a value beats a project but never a case.
                        if (!ent.Attributes.Contains("privavia_caseid") && ent.Attributes.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                        {
                            entcharge = (from a in _context.privavia_projecttaskSet
                                       where a.Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id
                                       select a).FirstOrDefault();
                        }
                        //select proper entity based on the type of customer
                        int custType = GetTypeofCustomer(service);
                        // The settings value decides which account and contact entities are
                        // searched; 3 selects the privavia_account and privavia_contact sets, and
                        // any other value selects the standard Account and Contact sets.
                        if (custType == 3)
                        {
                            // The account is used only when none of the project, case or task
                            // attributes are present, even if those are present but empty.
                            if (!ent.Attributes.Contains("privavia_projectid") && !ent.Attributes.Contains("privavia_caseid") && !ent.Attributes.Contains("privavia_projecttaskid") && ent.Attributes.Contains("privavia_accounttnb") && ent.Attributes["privavia_accounttnb"] != null)
                            {
                                entcharge = (from a in _context.privavia_accountSet
                                           where a.Id == ((EntityReference)ent.Attributes["privavia_accounttnb"]).Id
                                           select a).FirstOrDefault();
                            }
                            // The contact is the last fallback and also requires that the account
                            // attribute is absent.
                            if (!ent.Attributes.Contains("privavia_projectid") && !ent.Attributes.Contains("privavia_caseid") && !ent.Attributes.Contains("privavia_projecttaskid") && !ent.Attributes.Contains("privavia_accounttnb") && ent.Attributes.Contains("privavia_contacttnb") && ent.Attributes["privavia_contacttnb"] != null)
                            {
                                entcharge = (from a in _context.privavia_contactSet
                                           where a.Id == ((EntityReference)ent.Attributes["privavia_contacttnb"]).Id
                                           select a).FirstOrDefault();
                            }
                        }
                        else
                        {
                            if (!ent.Attributes.Contains("privavia_projectid") && !ent.Attributes.Contains("privavia_caseid") && !ent.Attributes.Contains("privavia_projecttaskid") && ent.Attributes.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                            {
                                entcharge = (from a in _context.AccountSet
                                           where a.Id == ((EntityReference)ent.Attributes["privavia_accountid"]).Id
                                           select a).FirstOrDefault();
                            }
                            if (!ent.Attributes.Contains("privavia_projectid") && !ent.Attributes.Contains("privavia_caseid") && !ent.Attributes.Contains("privavia_projecttaskid") && !ent.Attributes.Contains("privavia_accountid") && ent.Attributes.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                            {
                                entcharge = (from a in _context.ContactSet
                                           where a.Id == ((EntityReference)ent.Attributes["privavia_contactid"]).Id
                                           select a).FirstOrDefault();
                            }
                        }

                        // Getting the Value for Billing Type choice field
                        int billingType = entcharge != null && entcharge.Contains("privavia_billingtype") ? ((OptionSetValue)entcharge.Attributes["privavia_billingtype"]).Value : 0;

                        // Line item whose totals are reduced; it stays null when the posting has
                        // no line item or the linked item has privavia_override set to true.
                        privavia_billinglineitems blitoupdate = null;

                        //Update the New Blling Line ITem
                        if (ent.Attributes.Contains("privavia_billinglineitem") && ent.Attributes["privavia_billinglineitem"] != null)
                        {
                            blitoupdate = (from a in _context.privavia_billinglineitemsSet
                                           where a.Id == ((EntityReference)ent.Attributes["privavia_billinglineitem"]).Id && a.privavia_override == false
                                           select a).FirstOrDefault();
                        }

                        //if the case is for Time and Materials
                        if (billingType == (int)privavia_Billingtype.Time)
                        {
                            // If the Found Billing Line Item is not null
                            if (blitoupdate != null)

                                //Getting Value For per Hour cost
                                workedTimePerHourCost = blitoupdate.privavia_perhourcost != null ? blitoupdate.privavia_perhourcost.Value : 0;
                        }
                        //if the case is for Staff Augmentation
                        if (billingType == (int)privavia_Billingtype.ResourcewIse)
                        {
                            // The rate comes from the resource on the line item; a missing
                            // resource record or price gives 0.
                            if (blitoupdate != null && blitoupdate.privavia_resource != null)
                                workedTimePerHourCost = (from a in _context.privavia_resourceSet
                                                         where a.Id == blitoupdate.privavia_resource.Id
                                                         select a).FirstOrDefault()?.privavia_priceperhour ?? 0;
                        }
                        // Example: 10 total hours, 1.5 worked and a rate of 40 give 8.5 hours and
                        // an amount of 340; 1 total hour with 1.5 worked gives -0.5, so both are
                        // stored as 0.
                        decimal newHours = 0;
                        //If the billing line item was found
                        if (blitoupdate != null)
                        {
                            tracer.Trace("Biilabe Hours");
                            //Getting the New Value of the Billing Hours
                            newHours = blitoupdate.GetAttributeValue<decimal>("privavia_totalhours") - workedTime;
                            tracer.Trace("Biilabe Hours" + newHours);
                           
                            // The amount is recomputed from rate times remaining hours rather than
                            // reduced by the posting's own amount.
                            decimal actual = (workedTimePerHourCost * newHours);
                            actual = actual < 0 ? 0 : actual;
                            decimal totalhr = (blitoupdate.GetAttributeValue<decimal>("privavia_totalhours") - workedTime) < 0 ? 0 : (blitoupdate.GetAttributeValue<decimal>("privavia_totalhours") - workedTime);

                            tracer.Trace(actual.ToString());
                            // The new object carries only the Id and the two totals, so the update
                            // writes just those attributes and leaves the rest of the line item as
                            // it is.
                            privavia_billinglineitems updateBilllingitem = new privavia_billinglineitems
                            {
                                Id = blitoupdate.Id,
                                privavia_totalhours = (blitoupdate.GetAttributeValue<decimal>("privavia_totalhours") - workedTime) < 0 ? 0 : (blitoupdate.GetAttributeValue<decimal>("privavia_totalhours") - workedTime),
                                privavia_totalamount = new Money(actual)
                            };
                            service.Update(updateBilllingitem);
                            tracer.Trace("Updated");
                        }
                        //Update the Project
                        if (entcharge != null && entcharge.Attributes.Contains("privavia_consumedhours") &&  entcharge.Attributes["privavia_consumedhours"] != null)
                        {
                            tracer.Trace("Entered Project");
                            // Each entity type needs its own typed object, so the logical name
                            // picks one; account or contact charge records match none of these
                            // branches and are not updated.
                            if (entcharge.LogicalName.ToLower() == "privavia_project")
                            {
                                privavia_project updProj = new privavia_project
                                {
                                    Id = entcharge.Id,
                                    privavia_consumedhours = ((decimal)entcharge.Attributes["privavia_consumedhours"] - workedTime) < 0 ? 0 : ((decimal)entcharge.Attributes["privavia_consumedhours"] - workedTime),
                                };
                                // Consumed hours drop by the posting's net hours, floored at 0, as
                                // on the line item.
                                service.Update(updProj);
                            }
                            if (entcharge.LogicalName.ToLower() == "incident")
                            {
                                Xrm.Incident updCase = new Xrm.Incident
                                {
                                    Id = entcharge.Id,
                                    privavia_consumedhours = ((decimal)entcharge.Attributes["privavia_consumedhours"] - workedTime) < 0 ? 0 : ((decimal)entcharge.Attributes["privavia_consumedhours"] - workedTime),
                                };
                                // The case gets the same floored reduction as the project.
                                service.Update(updCase);
                            }
                            if (entcharge.LogicalName.ToLower() == "privavia_projecttask")
                            {
                                privavia_projecttask updTask = new privavia_projecttask
                                {
                                    Id = entcharge.Id,
                                    privavia_consumedhours = ((decimal)entcharge.Attributes["privavia_consumedhours"] - workedTime) < 0 ? 0 : ((decimal)entcharge.Attributes["privavia_consumedhours"] - workedTime),
                                };
                                // The task gets the same floored reduction as the project.
                                service.Update(updTask);
                            }
                            tracer.Trace("Leaveing Project");
                        }
                        //Update Projecttask when the timepost is for project
                        if (ent.Contains("privavia_projecttaskid") && entcharge != null && entcharge.LogicalName == "privavia_project" && entcharge.Attributes.Contains("privavia_consumedhours") && entcharge.Attributes["privavia_consumedhours"] != null)
                        {
                            tracer.Trace("Entered Projecttask");
                            // The task is loaded separately because entcharge holds the project
                            // here, not the task.
                            privavia_projecttask pTask = (from a in _context.privavia_projecttaskSet
                                                       where a.Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id
                                                       select a).FirstOrDefault();

                            privavia_projecttask updTask = new privavia_projecttask
                            {
                                Id = pTask.Id,
                                privavia_consumedhours = ((decimal)pTask.Attributes["privavia_consumedhours"] - workedTime) < 0 ? 0 : ((decimal)pTask.Attributes["privavia_consumedhours"] - workedTime),
                            };
                            service.Update(updTask);
                            tracer.Trace("leaveing Projecttask");
                        }
                    }
                }
            }
        }
            else
            {
                // Throwing here stops the plug-in before any query or update runs.
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }
        //Function to get the type of customer (account contact both)
        public int GetTypeofCustomer(IOrganizationService service)
        {

            // No filter is set, so every settings record is returned with all columns, and only
            // the first one returned is read.
            QueryExpression qry = new QueryExpression("privavia_timeandbillingsettings");
            qry.ColumnSet = new ColumnSet(true);
            EntityCollection ec = service.RetrieveMultiple(qry);
            // Returns 0 when no settings record exists or the first has no customer type; callers
            // treat 0 like any value other than 3.
            if (ec.Entities.Count > 0)
            {
                if (ec.Entities[0].Contains("privavia_customertype"))
                {
                    // The option set's integer value is returned as stored, for the caller to
                    // compare with 3.
                    return (ec.Entities[0]["privavia_customertype"] as OptionSetValue).Value;
                }
            }
            else
            {
                return 0;
            }
            return 0;

        }
    }
}
