/*
 * Recomputes consumed hours and maintains billing line items for time posting records inside a
 * Dataverse plug-in. Execute reloads the posting and picks the record it is charged to: a project,
 * case or project task, or else an account or contact whose entity depends on the value
 * GetTypeofCustomer reads from the settings record. It then writes summed posted hours onto the
 * project, task and case. When the posting has statecode 1 and statuscode 2, it hands off to
 * CreateBillingLineItem, which adds the posting to a matching active line item or creates one,
 * then links the posting to it. Thread-static fields carry status values and a running hours
 * figure between calls on the same thread.
 */
#pragma warning disable CS1591

namespace TimeNBilling.PlugIn
{
	using System;
    using System.Linq;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Messages;
    using Microsoft.Xrm.Sdk.Query;
    using System.ServiceModel;
	

	/// <summary>
	/// TimePosting Plugin.
	/// Fires when the following attributes are updated:
	/// All Attributes
	/// </summary>    
	public class TimePosting : IPlugin
	{
		private RetrieveMultipleRequest req;
        private RetrieveMultipleResponse res;
        private QueryExpression queryExpression;
        /// <summary>
        /// Thread-static, so each thread has its own copy, and the value stays from one Execute
        /// call to the next on that thread. Execute overwrites it from the posting's statuscode
        /// before testing it. The trace that runs just before the overwrite therefore shows the
        /// value left by the previous call on the same thread, not this posting's status.
        /// </summary>
        [ThreadStatic] static int intStatuscode = 0;
        /// <summary>
        /// Thread-static companion of intStatuscode, filled from the posting's statecode. The
        /// billing hand-off needs statecode 1 together with statuscode 2, and neither value alone
        /// is enough.
        /// </summary>
        [ThreadStatic] static int intStatecode = 0;
        private string strEntityName = string.Empty;
        private Guid filterId = default(Guid);
        /// <summary>
        /// Thread-static running figure handed to CreateBillingLineItem. Only the Delete path
        /// changes it: it subtracts the posting's privavia_billablehours divided by 60 and clamps
        /// at 0, so 0.5 minus 90/60 = 1.5 gives -1, which is stored as 0. A ThreadStatic
        /// initializer runs only for the first thread that touches the class, but 0 is also the
        /// default value, so every thread starts at 0.
        /// </summary>
        [ThreadStatic] private static decimal dblHours = 0;
        private decimal dblNonHours = 0;
		/// <summary>
		/// Executes the plug-in.
		/// </summary>
		/// <param name="serviceProvider">The service provider.</param>
		public void Execute(IServiceProvider serviceProvider)
		{
			// Construct the Local plug-in context.
            var context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            // The organization service is created for context.UserId, so every Retrieve, Update
            // and Create below runs with the privileges of the user whose operation triggered the
            // plug-in, and fails for that user where they lack rights.
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            // The tracing service writes to the plug-in trace log; the Trace calls below mark
            // which region ran and how many line items a query returned.
            ITracingService traceService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // Stops when this run was started from inside another operation on a time posting, for
            // example the Update calls below that write privavia_billinglineitem back onto the
            // posting. Without this, those nested updates could re-enter Execute and repeat the
            // hour sums and billing work. A top-level call has Depth 1 and always passes this
            // test.
            if (context.Depth > 1 && ((context.ParentContext != null) && (context.ParentContext.PrimaryEntityName == Xrm.privavia_timeposting.EntityLogicalName)))
            {
                // Returning without an exception lets the nested operation complete normally; only
                // this plug-in's own work is skipped.
                return;
            }

            // One XrmContext serves the LINQ queries in Execute; CreateBillingLineItem builds its
            // own over the same service, so the two do not share tracked entities.
            Xrm.XrmContext ctx = new Xrm.XrmContext(service);
             // All of the work is gated on LiceneCheck.checkLicensing. When it returns false, the
             // else branch at the end throws, and none of the reads or updates below take place.
             if (LiceneCheck.checkLicensing(service))
            {
                // The posting is re-read by context.PrimaryEntityId instead of being taken from
                // the message input, so its stored lookups, hours and status codes are available
                // even when an update sent only a few attributes. FirstOrDefault returns the first
                // match, or null when none is found.
                Xrm.privavia_timeposting ent = (from t in ctx.privavia_timepostingSet where t.Id == context.PrimaryEntityId select t).FirstOrDefault();
                // entcharge is the record the posting is charged to. Whether it carries
                // privavia_billingtype decides which branch runs below, and it stays null when
                // none of the lookups below are present.
                Entity entcharge = null;

                // The three checks run in sequence and a later match overwrites an earlier one.
                // With both project and case set, the case wins; the task is used only when the
                // posting has no project attribute. Example: project plus task gives the project;
                // case plus task with no project gives the task.
                if (ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                {
                    // ColumnSet(true) reads every column, which later code relies on when it reads
                    // privavia_billingtype, privavia_perhourcost and privavia_fixedcost from
                    // entcharge.
                    entcharge = service.Retrieve(Xrm.privavia_project.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_projectid"]).Id, new ColumnSet(true));
                }
                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                {
                    entcharge = service.Retrieve(Xrm.Incident.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_caseid"]).Id, new ColumnSet(true));
                }
                if (!ent.Contains("privavia_projectid") && ent.Contains("privavia_projecttaskid"))
                {
                    if (ent.Attributes["privavia_projecttaskid"] != null)
                    {
                        entcharge = service.Retrieve(Xrm.privavia_projecttask.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id, new ColumnSet(true));
                    }
                }
                //Check For Customer type
                int customertype = GetTypeofCustomer(service);

                // GetTypeofCustomer returns the option value from the settings record, or 0. With
                // value 3, the posting's privavia_accounttnb and privavia_contacttnb lookups are
                // read against privavia_account and privavia_contact; any other value uses
                // privavia_accountid and privavia_contactid against the standard Account and
                // Contact.
                if (customertype == 3)
                {
                   //Fetching  Account and Contact Entities from TimeandBilling CS
                    if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb"))
                    {
                        // Account and contact are fallbacks: each is used only when none of the
                        // case, project or task attributes exists on the posting.
                        entcharge = service.Retrieve(Xrm.privavia_account.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_accounttnb"]).Id, new ColumnSet(true));
                    }
                    // The contact is taken only when the account attribute is also absent, so a
                    // posting with both lookups is charged to the account.
                    if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb"))
                    {
                        entcharge = service.Retrieve(Xrm.privavia_contact.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_contacttnb"]).Id, new ColumnSet(true));
                    }
                }
                else
                {
                    // Same fallback order as the branch above, for the standard Account and
                    // Contact entities: account first, contact only when the posting has no
                    // account attribute.
                    if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid"))
                    {
                        entcharge = service.Retrieve(Xrm.Account.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_accountid"]).Id, new ColumnSet(true));
                    }
                    if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid"))
                    {
                        entcharge = service.Retrieve(Xrm.Contact.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_contactid"]).Id, new ColumnSet(true));
                    }
                }


                // The billing branch needs a charge record that carries privavia_billingtype.
                // Otherwise control goes to the account and contact section further down, which
                // handles only a charge record that lacks the billing type; a null entcharge takes
                // that path and does nothing there.
                if (entcharge != null && entcharge.Contains("privavia_billingtype"))
                {
                    #region Job Update
                    // The three regions below recalculate privavia_consumedhours on the project,
                    // task and case the posting points at. They are independent, so more than one
                    // can run for a single posting, and they run before any status check.
                    if (ent != null && ent.privavia_projectid != null)
                    {
                        traceService.Trace("Job update has started for consumed hours");
                        //For Consumed Hours calculation  for TimeExpense records that has status 'Posted'
                        int numConsumed = (from t in ctx.privavia_timepostingSet where t.privavia_projectid.Id == ent.privavia_projectid.Id && t.statuscode == new OptionSetValue(2) select t).ToList().Sum(a => a.privavia_billablehours.HasValue ? a.privavia_billablehours.Value : 0);
                        // Both sums cover every time posting on the same project with statuscode
                        // 2, not just this one. ToList brings the rows into memory so Sum runs on
                        // the client, and a missing hours value counts as 0. The stored result is
                        // (billable minus non-billable)/60. Example: postings with 120/0 and 90/30
                        // give (210 − 30)/60 = 3.
                        int numNonConsumed = (from t in ctx.privavia_timepostingSet where t.privavia_projectid.Id == ent.privavia_projectid.Id && t.statuscode == new OptionSetValue(2) select t).ToList().Sum(a => a.privavia_nonbillablehours.HasValue ? a.privavia_nonbillablehours.Value : 0);
                        // Only Id and privavia_consumedhours are set, so the Update sends just
                        // that attribute and leaves the rest of the project untouched. The value
                        // is recomputed in full on every run, not incremented, so running again
                        // for the same project gives the same figure.
                        Xrm.privavia_project lantebex_Job = new Xrm.privavia_project
                        {
                            Id = ent.privavia_projectid.Id,
                            privavia_consumedhours = ((Convert.ToDecimal(numConsumed)) - (Convert.ToDecimal(numNonConsumed)))/60,
                        };
                        // Each update is a separate service call; an exception here stops the
                        // plug-in before the task, case and billing steps run.
                        service.Update(lantebex_Job);
                        traceService.Trace("Job  consumedhours has been updated");
                    }


                    #endregion
                    #region JobTask Update

                    // Same recomputation as for the project, scoped to postings with the same
                    // privavia_projecttaskid; a posting with both project and task updates both
                    // records.
                    if (ent != null && ent.privavia_projecttaskid != null)
                    {
                        traceService.Trace("JobTask update has strated for consumed hours");
                        //For Consumed Hours calculation  for TimeExpense records that has status 'Posted'
                        int numConsumed = (from t in ctx.privavia_timepostingSet where t.privavia_projecttaskid.Id == ent.privavia_projecttaskid.Id && t.statuscode == new OptionSetValue(2) select t).ToList().Sum(a => a.privavia_billablehours.HasValue ? a.privavia_billablehours.Value : 0);
                        // Each region queries twice over the same filter, once for each hours
                        // column, so a task with many posted records is read in full twice.
                        int numNonConsumed = (from t in ctx.privavia_timepostingSet where t.privavia_projecttaskid.Id == ent.privavia_projecttaskid.Id && t.statuscode == new OptionSetValue(2) select t).ToList().Sum(a => a.privavia_nonbillablehours.HasValue ? a.privavia_nonbillablehours.Value : 0);
                        Xrm.privavia_projecttask lantebex_JobTask = new Xrm.privavia_projecttask
                        {
                            Id = ent.privavia_projecttaskid.Id,
                            privavia_consumedhours = ((Convert.ToDecimal(numConsumed)) - (Convert.ToDecimal(numNonConsumed)))/60,

                        };
                        service.Update(lantebex_JobTask);
                        traceService.Trace("JobTask consumedhours has been updated");
                    }


                    #endregion
                    #region Case Update
                    // Case totals use the same formula over postings whose privavia_caseid
                    // matches, and the result is written to the incident's privavia_consumedhours.
                    if (ent != null && ent.privavia_caseid != null)
                    {
                        traceService.Trace("Case update has strated for consumed hours");
                        //For Consumed Hours calculation  for TimeExpense records that has status 'Posted'
                        int numConsumed = (from t in ctx.privavia_timepostingSet where t.privavia_caseid.Id == ent.privavia_caseid.Id && t.statuscode == new OptionSetValue(2) select t).ToList().Sum(a => a.privavia_billablehours.HasValue ? a.privavia_billablehours.Value : 0);
                        int numNonConsumed = (from t in ctx.privavia_timepostingSet where t.privavia_caseid.Id == ent.privavia_caseid.Id && t.statuscode == new OptionSetValue(2) select t).ToList().Sum(a => a.privavia_nonbillablehours.HasValue ? a.privavia_nonbillablehours.Value : 0);
                        Xrm.Incident lantebex_Case = new Xrm.Incident
                        {
                            Id = ent.privavia_caseid.Id,
                            privavia_consumedhours = ((Convert.ToDecimal(numConsumed)) - (Convert.ToDecimal(numNonConsumed)))/60,
                        };
                        service.Update(lantebex_Case);
                        traceService.Trace("Case consumedhours has been updated");
                    }

                    #endregion
                    // dblSubtractHours is only set on the Delete message; on other messages it
                    // stays 0 and dblHours is left as it was.
                    decimal dblSubtractHours = 0;
                    if (context.MessageName == "Delete")
                    {
                        if (ent.Contains("privavia_billablehours") && ent["privavia_billablehours"] != null)
                        {
                            // The stored value is read through ToString and Convert.ToDecimal,
                            // then divided by 60; for example 45 becomes 0.75.
                            dblSubtractHours = Convert.ToDecimal(ent["privavia_billablehours"].ToString())/60;
                        }
                        dblHours = dblHours - dblSubtractHours;
                        // Clamping keeps the thread-static running figure from going negative when
                        // more is subtracted than it holds.
                        if (dblHours < 0)
                        {
                            dblHours = 0;
                        }
                    }
                    // Billing line work in this branch runs only when both status attributes are
                    // present and non-null on the reloaded posting; otherwise only the consumed
                    // hours above are written.
                    if (ent.Contains("statuscode") && ent.Attributes["statuscode"] != null && ent.Contains("statecode") && ent.Attributes["statecode"] != null)
                    {
                        traceService.Trace("bbbbb" + intStatuscode + "---" + intStatecode + "");

                        // The thread-static fields are overwritten here, so the test below uses
                        // this posting's values rather than the ones left from an earlier call.
                        intStatuscode = ((OptionSetValue)ent["statuscode"]).Value;
                        intStatecode = ((OptionSetValue)ent["statecode"]).Value;


                        // Only a posting with statecode 1 and statuscode 2 is billed. Any other
                        // combination leaves billing line items alone, while the consumed hours
                        // above have already been written.
                        if ((intStatecode == 1) && (intStatuscode == 2))
                        {

                            // entcharge is known to contain privavia_billingtype here because this
                            // branch requires it. Charge records whose billing type is Fixed get
                            // consumed hours but no billing line item.
                            if (!(((OptionSetValue)entcharge.Attributes["privavia_billingtype"]).Value == (int)Xrm.privavia_Billingtype.Fixed))
                                CreateBillingLineItem(service, ent, dblHours, traceService, customertype);

                        }
                    }
                }

                /************************************************Account and Contact Section **********************************************/
                else
                {
                    // This section handles a posting charged only to an account or contact whose
                    // record has no privavia_billingtype. The same customer type split as above
                    // decides which pair of lookups is checked.
                    if (customertype == 3)
                    {
                    // Either alternative requires that the posting has no case, project or task
                    // attribute; the second is the contact fallback when the account lookup is
                    // absent.
                    if ((!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb")) || (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb")))
                    {

                        // A charge record with a billing type was already handled in the branch
                        // above, so only one of the two sections ever acts on a given posting.
                        if (entcharge != null && !entcharge.Contains("privavia_billingtype"))
                        {
                            // The status codes are read with the indexer without a presence check,
                            // so the posting must carry both statuscode and statecode for this
                            // path to run.
                            intStatuscode = ((OptionSetValue)ent["statuscode"]).Value;
                            intStatecode = ((OptionSetValue)ent["statecode"]).Value;
                            // privavia_name is read with the indexer as well, so the posting must
                            // carry a name.
                            traceService.Trace("Name: " + ent.Attributes["privavia_name"].ToString());

                            // Same state and status test as in the billing branch. No Fixed check
                            // is needed, because the charge record has no billing type and
                            // CreateBillingLineItem therefore sees numBillType 0.
                            if ((intStatecode == 1) && (intStatuscode == 2))
                                CreateBillingLineItem(service, ent, dblHours, traceService, customertype);
                        }
                    }
                    }
                    else
                    {
                        // Mirror of the customer type 3 test, for privavia_accountid and
                        // privavia_contactid.
                        if ((!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid")) || (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid")))
                        {
                            if (entcharge != null && !entcharge.Contains("privavia_billingtype"))
                            {
                                intStatuscode = ((OptionSetValue)ent["statuscode"]).Value;
                                intStatecode = ((OptionSetValue)ent["statecode"]).Value;
                                traceService.Trace("Name: " + ent.Attributes["privavia_name"].ToString());

                                if ((intStatecode == 1) && (intStatuscode == 2))
                                    CreateBillingLineItem(service, ent, dblHours, traceService, customertype);
                            }
                        }
                    }
                }
            }
             else
             {
                 // Thrown when the license check fails. As an InvalidPluginExecutionException it
                 // stops the operation that triggered the plug-in, and its message is shown to the
                 // user.
                 throw (new InvalidPluginExecutionException(" Please Purchase the License From LANTEBEX"));
             }
        }
        /// <summary>
        /// Create BillingLineItem when ever new time posting record is created
        /// </summary>
        /// <param name="service"></param>
        /// <param name="ent"></param>
        /// <param name="dblHours"></param>
        /// <param name="trace"></param>
        /// <param name="customertype"></param>
        private void CreateBillingLineItem(IOrganizationService service, Xrm.privavia_timeposting ent, decimal dblHours, ITracingService trace,int customertype)
        {
            //Initialize XrmContext
            Xrm.XrmContext ctx = new Xrm.XrmContext(service);
            // Works in three steps: find the charge record and the record the line is named after,
            // read the billing type, then add to an existing matching line item or create one.
            // dblBillableHours holds this posting's hours, billable minus non-billable with each
            // divided by 60, and it is filled only when privavia_isbillable is true; otherwise 0
            // is added.
            decimal dblBillableHours = 0;
            //Get Charged
            if((ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null) || (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null) || (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null) || 
                ((ent.Contains("privavia_accountid") || ent.Contains("privavia_contactid")) || (ent.Contains("privavia_accounttnb") || ent.Contains("privavia_contacttnb"))))
            {
            // entcharge supplies the billing type and rates. postedToEntity supplies the name,
            // description and key of the target the line item is tied to. For a project posting
            // without a task, they end up as the same record.
            Entity entcharge = null;
            Entity postedToEntity = null;

            // As in Execute, later assignments overwrite earlier ones, but the order differs. Task
            // comes first, and only when there is no project or case; then project; then account
            // or contact; and finally case, so a case lookup wins over any other.
            if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && ent.Contains("privavia_projecttaskid"))
            {
                entcharge = service.Retrieve("privavia_projecttask", ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id, new ColumnSet(true));
            }
            if (ent.Contains("privavia_projectid"))
            {
                entcharge = service.Retrieve(Xrm.privavia_project.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_projectid"]).Id, new ColumnSet(true));
            }
            // The customer type chooses between the privavia_account and privavia_contact entities
            // and the standard Account and Contact, just as in Execute.
            if (customertype == 3)
            {
                if (!ent.Contains("privavia_projectid") && !ent.Contains("caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb"))
                {
                    entcharge = service.Retrieve(Xrm.privavia_account.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_accounttnb"]).Id, new ColumnSet(true));
                }
                if (!ent.Contains("privavia_projectid") && !ent.Contains("caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb"))
                {
                    entcharge = service.Retrieve(Xrm.privavia_contact.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_contacttnb"]).Id, new ColumnSet(true));
                }
               
            }
            else
            {
                if (!ent.Contains("privavia_projectid") && !ent.Contains("caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid"))
                {
                    entcharge = service.Retrieve(Xrm.Account.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_accountid"]).Id, new ColumnSet(true));
                }
                if (!ent.Contains("privavia_projectid") && !ent.Contains("caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid"))
                {
                    entcharge = service.Retrieve(Xrm.Contact.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_contactid"]).Id, new ColumnSet(true));
                }
               


            }
            // Runs after all the other checks so that, whatever else the posting carries, a case
            // becomes the charge record.
            if (ent.Contains("privavia_caseid"))
            {
                entcharge = service.Retrieve(Xrm.Incident.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_caseid"]).Id, new ColumnSet(true));
            }
            // postedToEntity takes the task first, then the case, then the account or contact
            // fallbacks. Example: a posting with project and task is charged to the project, but
            // its line item is named after the task and filtered by it.
            if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
            {
                postedToEntity = service.Retrieve(Xrm.privavia_projecttask.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id, new ColumnSet(true));
            }
            if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
            {
                postedToEntity = service.Retrieve(Xrm.Incident.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_caseid"]).Id, new ColumnSet(true));
            }
            if (customertype == 3)
            {
                // These fallbacks also check that the lookup value is non-null, so an empty
                // account lookup lets the contact be considered only when the account attribute is
                // missing entirely.
                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb") && ent.Attributes["privavia_accounttnb"] != null)
                {
                    postedToEntity = service.Retrieve(Xrm.privavia_account.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_accounttnb"]).Id, new ColumnSet(true));
                }
                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb") && ent.Attributes["privavia_contacttnb"] != null)
                {
                    postedToEntity = service.Retrieve(Xrm.privavia_contact.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_contacttnb"]).Id, new ColumnSet(true));
                }
            }
            else
            {
                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                {
                    postedToEntity = service.Retrieve(Xrm.Account.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_accountid"]).Id, new ColumnSet(true));
                }
                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                {
                    postedToEntity = service.Retrieve(Xrm.Contact.EntityLogicalName, ((EntityReference)ent.Attributes["privavia_contactid"]).Id, new ColumnSet(true));
                }
            }

            // For a project posting with no task, the project is both the charge record and the
            // posted-to record, so the query and the new line use the project's own id and name.
            if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid"))
            {
                if (ent.Attributes["privavia_projectid"] != null)
                {
                    postedToEntity = entcharge;
                }
            }
            #region get details for charged to job
            trace.Trace(entcharge.Id.ToString() + "---" + entcharge.LogicalName + "--------" + postedToEntity.Id.ToString() + "--" + postedToEntity.LogicalName);
            if (entcharge != null)
            {
                    //Get the BillingType
                    int numBillType = entcharge.Contains("privavia_billingtype") ? ((OptionSetValue)entcharge.Attributes["privavia_billingtype"]).Value : 0;

                    // numBillType is the charge record's privavia_billingtype, or 0 when the
                    // attribute is absent. Time, ResourcewIse and 0 each have their own region
                    // below; any other value creates and updates nothing. In the Time region, the
                    // rate is the charge record's privavia_perhourcost.
                    if (numBillType == (int)Xrm.privavia_Billingtype.Time)
                    {
                        //Query to find whether a record exists for the charged to data
                        #region  BillinLineItem for unitprice
                        if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                        {
                            trace.Trace(postedToEntity.LogicalName + "--iou---");
                            // The query looks for a billing line item for the same target.
                            // Conditions are added for each lookup the posting carries. Task and
                            // case are keyed by postedToEntity's own id attribute, account and
                            // contact by the id attribute of the retrieved record, and the project
                            // only when no task is present.
                            QueryExpression query = new QueryExpression(Xrm.privavia_billinglineitems.EntityLogicalName);
                            query.ColumnSet = new ColumnSet(true);
                            if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_projecttaskid"]))));
                            if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Equal, ((postedToEntity.Attributes["incidentid"]))));
                            if (customertype == 3)
                            {
                                if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb") && ent.Attributes["privavia_accounttnb"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("privavia_accounttnb", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_accountid"]))));
                                if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb") && ent.Attributes["privavia_contacttnb"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("privavia_contacttnb", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_contactid"]))));
                            }
                            else
                            {
                                if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("lantebex_account", ConditionOperator.Equal, ((postedToEntity.Attributes["accountid"]))));
                                if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("lantebex_contactid", ConditionOperator.Equal, ((postedToEntity.Attributes["contactid"]))));
                            }

                            if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_projectid"]))));
                            // Restricting to active lines with privavia_override false means that
                            // a line switched to override, or deactivated, no longer receives
                            // hours; the next posting on that target then creates a fresh line.
                            query.Criteria.AddCondition(new ConditionExpression("statecode", ConditionOperator.Equal, (int)Xrm.privavia_billinglineitemsState.Active));
                            query.Criteria.AddCondition(new ConditionExpression("privavia_override", ConditionOperator.Equal, "false"));

                            // When several lines match, only the first returned is used; the query
                            // sets no order, so which one comes first is up to the service.
                            EntityCollection ecol = service.RetrieveMultiple(query);

                            trace.Trace("in bli" + ecol.Entities.Count);
                            if (ecol != null && ecol.Entities.Count > 0)
                            {
                                trace.Trace("in bli((((" + ecol.Entities.Count + "--");
                                // The id is read from the first result, and the line is reloaded
                                // through the XrmContext so its lookups can be read as typed
                                // properties.
                                Guid blirecordguid = new Guid(ecol.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                                Xrm.privavia_billinglineitems bli = (from b in ctx.privavia_billinglineitemsSet
                                                                  where b.Id == blirecordguid
                                                                  select b).FirstOrDefault();
                                // totalMoney starts as the line's current total, or a new Money
                                // when the line has none. It is replaced below only when the
                                // posting is billable.
                                Money totalMoney = bli.privavia_totalamount ?? new Money();
                                Money totalMoneyofFix = new Money();
                                // Beyond the query filters, the reloaded line must point at the
                                // same target as the posting, so one of these alternatives (task,
                                // case, account, contact or project) has to match. If none does,
                                // the posting is neither added to this line nor given a new one.
                                if ((bli.privavia_project != null && bli.privavia_project.Id == ent.privavia_projectid.Id && bli.privavia_projecttask != null && bli.privavia_projecttask.Id == ent.privavia_projecttaskid.Id)//for task
                                    || (bli.privavia_caseid != null && bli.privavia_caseid.Id == ent.privavia_caseid.Id)//for case
                                    || (!bli.Contains("privavia_project") && bli.privavia_project == null && bli.privavia_projecttask != null && bli.privavia_projecttask.Id == ent.privavia_projecttaskid.Id)//for task
                                    || (!(bli.Contains("privavia_project")) && !(bli.Contains("privavia_projecttask")) && !(bli.Contains("privavia_caseid")) && bli.privavia_accounttnb != null && bli.privavia_accounttnb.Id == ent.privavia_accounttnb.Id)//for Account
                                    || (!(bli.Contains("privavia_project")) && !(bli.Contains("privavia_projecttask")) && !(bli.Contains("privavia_caseid")) && !(bli.Contains("privavia_accounttnb")) && bli.privavia_contacttnb != null && bli.privavia_contacttnb.Id == ent.privavia_contacttnb.Id)//for Contact
                                    || (!(bli.Contains("privavia_project")) && !(bli.Contains("privavia_projecttask")) && !(bli.Contains("privavia_caseid")) && bli.lantebex_account != null && bli.lantebex_account.Id == ent.privavia_accountid.Id)//for Account
                                    || (!(bli.Contains("privavia_project")) && !(bli.Contains("privavia_projecttask")) && !(bli.Contains("privavia_caseid")) && !(bli.Contains("lantebex_account")) && bli.lantebex_contactid != null && bli.lantebex_contactid.Id == ent.privavia_contactid.Id)//for Contact
                                    || (!(bli.Contains("privavia_projecttask")) && bli.Contains("privavia_project") && bli.privavia_project.Id == ent.privavia_projectid.Id))//for job
                                {
                                    // Hours count only when privavia_isbillable reads as True: the
                                    // value's ToString is compared, and a boolean true prints as
                                    // "True". A non-billable posting still updates and links the
                                    // line, adding 0 hours and leaving the amount as it was.
                                    if (ent.Attributes.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                    {
                                        if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                        {
                                            if (ent.Attributes.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                            {
                                                trace.Trace("in bli)))))" + ecol.Entities.Count);
                                                // Billable minus non-billable, each divided by 60.
                                                // Example: 120 billable and 30 non-billable give 2 −
                                                // 0.5 = 1.5; with no non-billable value the result
                                                // is just 2.
                                                dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString())/60;
                                                if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                    dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString())/60 - Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString())/60;
                                            }

                                            if (numBillType == (int)Xrm.privavia_Billingtype.Time)
                                            {
                                                trace.Trace("in bliggggggg" + ecol.Entities.Count);
                                                // The rate comes from the charge record, and 0 is
                                                // used when it is absent. Example: 1.5 hours at 40
                                                // added to an existing total of 100 gives 160; a
                                                // line with no total gets 60.
                                                decimal perhourcost = entcharge.Contains("privavia_perhourcost") ? entcharge.GetAttributeValue<Money>("privavia_perhourcost").Value : 0;
                                                if (bli.privavia_totalamount != null)
                                                    totalMoney = new Money((dblBillableHours * perhourcost) + bli.GetAttributeValue<Money>("privavia_totalamount").Value);
                                                else
                                                    totalMoney = new Money(dblBillableHours * perhourcost);
                                            }
                                            if (numBillType == (int)Xrm.privavia_Billingtype.Fixed)
                                            {
                                                decimal perhourcost = entcharge.GetAttributeValue<Money>("privavia_fixedcost").Value;
                                                if (bli.privavia_fixedcost != null)
                                                    totalMoneyofFix = new Money((dblBillableHours * perhourcost) + bli.GetAttributeValue<Money>("privavia_totalamount").Value);
                                                else
                                                    totalMoneyofFix = new Money(dblBillableHours * perhourcost);

                                            }

                                        }
                                    }
                                    // Only Id, hours and amount are sent. Hours accumulate: an
                                    // existing 2.5 plus 1.5 stores 4. For Time lines, the amount
                                    // is the totalMoney computed above.
                                    Xrm.privavia_billinglineitems bliUpdate = new Xrm.privavia_billinglineitems
                                    {
                                        Id = bli.Id,
                                        privavia_totalhours = dblBillableHours + (bli.privavia_totalhours.HasValue ? bli.privavia_totalhours.Value : 0),
                                        privavia_totalamount = numBillType == (int)Xrm.privavia_Billingtype.Time ? totalMoney : totalMoneyofFix
                                    };
                                    trace.Trace("in blihhhhh" + ecol.Entities.Count);
                                    service.Update(bliUpdate);
                                    // A new Entity carrying only the lookup is used, so updating
                                    // the posting changes privavia_billinglineitem and nothing
                                    // else. This nested update is the kind of call the depth check
                                    // in Execute returns early on.
                                    Entity entTimePost = new Entity(Xrm.privavia_timeposting.EntityLogicalName);
                                    entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                    entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                    {
                                        Id = bli.Id,
                                        Name = bli.privavia_name,
                                        LogicalName = Xrm.privavia_billinglineitems.EntityLogicalName
                                    };
                                    service.Update(entTimePost);
                                }
                            }
                            else
                            {
                                // No matching line exists, so one is built from the posting and
                                // postedToEntity. The name depends on the target: privavia_name
                                // for a task or project, title for a case, name for an account, or
                                // first and last name for a contact, with the last name alone when
                                // the first is missing.
                                trace.Trace(postedToEntity.LogicalName + "--NEW---");
                                Entity newBillingLineItem = new Entity(Xrm.privavia_billinglineitems.EntityLogicalName);
                                // Reset so that the new line starts from this posting's hours
                                // alone.
                                dblBillableHours = 0;
                                string strDesc = "";

                                if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                {
                                    if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null)
                                    {
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString();
                                    }
                                    if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                    {
                                        strDesc = postedToEntity["privavia_description"].ToString();
                                    }
                                }
                                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                {
                                    if (postedToEntity.Contains("title") && postedToEntity.Attributes["title"] != null)
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["title"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity["description"].ToString();
                                }
                                // Account and contact naming applies only when there is no case or
                                // task. A posting that also has a project passes these tests, and
                                // the project block below then overwrites the name and
                                // description.
                                if (customertype == 3)
                                {
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb") && ent.Attributes["privavia_accounttnb"] != null)
                                {
                                    if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    // The lookup is copied from the posting so the new line
                                    // satisfies the account condition the query above uses for
                                    // later postings.
                                    newBillingLineItem.Attributes["privavia_accounttnb"] = ent.Attributes["privavia_accounttnb"];
                                }
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb") && ent.Attributes["privavia_contacttnb"] != null)
                                {
                                    // The two names are joined with one space; when only the last
                                    // name is present it is used on its own, and when neither is
                                    // present no name is set here.
                                    if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                    {
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString();
                                    }
                                    else
                                    {
                                        if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString();

                                    }
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newBillingLineItem.Attributes["privavia_contacttnb"] = ent.Attributes["privavia_contacttnb"];
                                }
                                }
                                else
                                {
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                {
                                    if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newBillingLineItem.Attributes["lantebex_account"] = ent.Attributes["privavia_accountid"];
                                }
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                {
                                    if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                    {
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString();
                                    }
                                    else
                                    {
                                        if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString();

                                    }
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newBillingLineItem.Attributes["lantebex_contactid"] = ent.Attributes["privavia_contactid"];
                                }
                                }
                                // For a project posting without a task, postedToEntity is the
                                // project itself. The account and contact lookups are copied from
                                // the posting, but only when the project record has the matching
                                // lookup filled.
                                if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                {
                                    if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null)
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString();
                                    if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                        strDesc = postedToEntity["privavia_description"].ToString();
                                    if (customertype == 3)
                                    {
                                     if (postedToEntity.Contains("privavia_accounttnb") && postedToEntity.Attributes["privavia_accounttnb"] != null)
                                       newBillingLineItem.Attributes["privavia_accounttnb"] = ((EntityReference)ent.Attributes["privavia_accounttnb"]);
                                     if (postedToEntity.Contains("privavia_contacttnb") && postedToEntity.Attributes["privavia_contacttnb"] != null)
                                       newBillingLineItem.Attributes["privavia_contacttnb"] = ((EntityReference)ent.Attributes["privavia_contacttnb"]);
                                    }
                                    else
                                    {
                                        if (postedToEntity.Contains("privavia_account") && postedToEntity.Attributes["privavia_account"] != null)
                                            newBillingLineItem.Attributes["lantebex_account"] = ((EntityReference)ent.Attributes["privavia_accountid"]);
                                        if (postedToEntity.Contains("privavia_contactid") && postedToEntity.Attributes["privavia_contactid"] != null)
                                            newBillingLineItem.Attributes["lantebex_contactid"] = ((EntityReference)ent.Attributes["privavia_contactid"]);
                                    }  
                                }
                                // The description is written on every new line, as an empty string
                                // when no source supplied one.
                                newBillingLineItem.Attributes["privavia_description"] = strDesc;
                                trace.Trace("in blikkkkk" + ecol.Entities.Count);
                                // The target lookups are copied straight from the posting, so the
                                // new line matches the query filters used for later postings on
                                // the same target.
                                if (ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                    newBillingLineItem.Attributes["privavia_project"] = ent.Attributes["privavia_projectid"];
                                if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                    newBillingLineItem.Attributes["privavia_projecttask"] = ent.Attributes["privavia_projecttaskid"];
                                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                    newBillingLineItem.Attributes["privavia_caseid"] = ent.Attributes["privavia_caseid"];

                                if (entcharge.Contains("privavia_billingtype") && entcharge.Attributes["privavia_billingtype"] != null)
                                    newBillingLineItem.Attributes["privavia_billingtype"] = entcharge.Attributes["privavia_billingtype"];

                                // The chained assignment stores the same rate in both
                                // privavia_perhourcosts and privavia_perhourcost.
                                if (entcharge.Contains("privavia_perhourcost") && entcharge.Attributes["privavia_perhourcost"] != null)
                                    newBillingLineItem.Attributes["privavia_perhourcosts"] = newBillingLineItem.Attributes["privavia_perhourcost"] = entcharge.Attributes["privavia_perhourcost"];


                                // The resource lookup is stored on the line, but the lookup query
                                // does not filter on it, so later postings by other resources on
                                // the same target add to this line.
                                if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                                    newBillingLineItem.Attributes["privavia_resource"] = ent.Attributes["privavia_resourceid"];
                                // Set to false so the override filter in the lookup queries finds
                                // this line for later postings.
                                newBillingLineItem.Attributes["privavia_override"] = false;
                                // A new line gets hours and an amount only for a billable posting;
                                // otherwise it is created without them.
                                if (ent.Attributes.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                {
                                    if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                    {
                                        if (ent.Attributes.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                        {
                                            dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                            if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60 - Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60;
                                            newBillingLineItem.Attributes["privavia_totalhours"] = dblBillableHours;
                                        }
                                        if (numBillType == (int)Xrm.privavia_Billingtype.Time && entcharge.Contains("privavia_perhourcost") && entcharge.Attributes["privavia_perhourcost"] != null)
                                        {
                                            decimal perhourcost = entcharge.GetAttributeValue<Money>("privavia_perhourcost").Value;
                                            // Example: 1.5 hours at a rate of 40 gives an amount
                                            // of 60; with no rate on the charge record, no amount
                                            // is set.
                                            newBillingLineItem.Attributes["privavia_totalamount"] = new Money(dblBillableHours * perhourcost);
                                        }
                                        if (numBillType == (int)Xrm.privavia_Billingtype.Fixed && entcharge.Contains("privavia_fixedcost") && entcharge.Attributes["privavia_fixedcost"] != null)
                                        {
                                            decimal perhourcost = entcharge.GetAttributeValue<Money>("privavia_fixedcost").Value;
                                            newBillingLineItem.Attributes["privavia_totalamount"] = new Money(dblBillableHours * perhourcost);
                                        }
                                    }
                                }
                                trace.Trace("in blijjjjj" + ecol.Entities.Count);

                                // Create returns the new line's id, which is then put on the
                                // posting. The lookup's Name reads privavia_name from the new
                                // line, so one of the naming branches above must have set it.
                                Guid gBliId = service.Create(newBillingLineItem);
                                Entity entTimePost = new Entity(Xrm.privavia_timeposting.EntityLogicalName);
                                entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                {
                                    Id = gBliId,
                                    Name = newBillingLineItem.Attributes["privavia_name"].ToString(),
                                    LogicalName = Xrm.privavia_billinglineitems.EntityLogicalName
                                };
                                service.Update(entTimePost);

                            }
                        }
                    }
                        #endregion

                        #region BillinLineItem for fixedcost

                        // ResourcewIse lines are priced with the resource's privavia_priceperhour
                        // instead of a rate on the charge record, and new lines are named with the
                        // resource name appended.
                        if (numBillType == (int)Xrm.privavia_Billingtype.ResourcewIse)
                        {
                            //Query to find whether a record exists for the charged to data
                            if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                            {
                                // Same filters as the Time region, without any condition on the
                                // resource, so postings on one target share a single line
                                // whichever resource they carry; the first resource's name stays
                                // in the line name.
                                QueryExpression query = new QueryExpression(Xrm.privavia_billinglineitems.EntityLogicalName);
                                query.ColumnSet = new ColumnSet(true);
                                if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_projecttaskid"]))));
                                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Equal, ((postedToEntity.Attributes["incidentid"]))));
                                if (customertype == 3)
                                {

                                    if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb") && ent.Attributes["privavia_accounttnb"] != null)
                                        query.Criteria.AddCondition(new ConditionExpression("privavia_accounttnb", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_accountid"]))));
                                    if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb") && ent.Attributes["privavia_contacttnb"] != null)
                                        query.Criteria.AddCondition(new ConditionExpression("privavia_contacttnb", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_contactid"]))));
                                }
                                else
                                {
                                    if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                        query.Criteria.AddCondition(new ConditionExpression("lantebex_account", ConditionOperator.Equal, ((postedToEntity.Attributes["accountid"]))));
                                    if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                        query.Criteria.AddCondition(new ConditionExpression("lantebex_contactid", ConditionOperator.Equal, ((postedToEntity.Attributes["contactid"]))));
                                }
                                if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_projectid"]))));
                                query.Criteria.AddCondition(new ConditionExpression("statecode", ConditionOperator.Equal, (int)Xrm.privavia_billinglineitemsState.Active));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_override", ConditionOperator.Equal, "false"));

                                EntityCollection ecol = service.RetrieveMultiple(query);

                                // When a line is found it is updated in place; otherwise the else
                                // branch creates a new one for this target.
                                if (ecol != null && ecol.Entities.Count > 0)
                                {
                                    Guid blirecordguid = new Guid(ecol.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                                    // Here the line is fetched as a late-bound Entity with all
                                    // columns, and that same object is sent back in the update
                                    // after its hours and amount are changed.
                                    Entity entbli = service.Retrieve("privavia_billinglineitems", blirecordguid, new ColumnSet { AllColumns = true });
                                    // Same target match as in the Time region, but through the
                                    // late-bound attributes; the account and contact tests cover
                                    // only privavia_accountid and privavia_contactid.
                                    if ((entbli.Contains("privavia_project") && ((EntityReference)entbli.Attributes["privavia_project"]).Id == ((EntityReference)ent.Attributes["privavia_projectid"]).Id && entbli.Contains("privavia_projecttask") && ((EntityReference)entbli.Attributes["privavia_projecttask"]).Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id)//for task
                                        || (entbli.Contains("privavia_caseid") && ((EntityReference)entbli.Attributes["privavia_caseid"]).Id == ent.privavia_caseid.Id)//for case
                                        || (!entbli.Contains("privavia_project") && entbli.Contains("privavia_projecttask") && ((EntityReference)entbli.Attributes["privavia_projecttask"]).Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id)//for task
                                        || (!(entbli.Contains("privavia_project")) && !(entbli.Contains("privavia_projecttask")) && !(entbli.Contains("privavia_caseid")) && entbli.Contains("lantebex_account") && ((EntityReference)entbli.Attributes["lantebex_account"]).Id == ent.privavia_accountid.Id)//for Account
                                        || (!(entbli.Contains("privavia_project")) && !(entbli.Contains("privavia_projecttask")) && !(entbli.Contains("privavia_caseid")) && !(entbli.Contains("lantebex_account")) && entbli.Contains("lantebex_contactid") && ((EntityReference)entbli.Attributes["lantebex_contactid"]).Id == ent.privavia_contactid.Id)//for Contact
                                        || (!(entbli.Contains("privavia_projecttask")) && entbli.Contains("privavia_project") && ((EntityReference)entbli.Attributes["privavia_project"]).Id == ((EntityReference)ent.Attributes["privavia_projectid"]).Id))//for job
                                    {
                                        if (ent.Attributes.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                        {
                                            if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                            {
                                                if (ent.Attributes.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                                {
                                                    dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                                    if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                        dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60 - Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60;
                                                    // GetAttributeValue<decimal> gives 0 when the line
                                                    // has no hours yet, so the first posting sets the
                                                    // total to its own hours.
                                                    entbli.Attributes["privavia_totalhours"] = dblBillableHours + entbli.GetAttributeValue<decimal>("privavia_totalhours");
                                                }
                                                // The resource is retrieved by the posting's
                                                // privavia_resourceid, and its privavia_priceperhour
                                                // is read as a decimal, with 0 when absent.
                                                Entity resource = service.Retrieve("privavia_resource", ((EntityReference)ent.Attributes["privavia_resourceid"]).Id, new ColumnSet(true));
                                                if (numBillType == (int)Xrm.privavia_Billingtype.ResourcewIse)
                                                {
                                                    // Example: 1.5 hours at a price of 50 added to an
                                                    // existing 200 gives 275; a missing total counts as
                                                    // 0.
                                                    entbli.Attributes["privavia_totalamount"] = new Money(dblBillableHours * resource.GetAttributeValue<decimal>("privavia_priceperhour") + (entbli.GetAttributeValue<Money>("privavia_totalamount")?.Value ?? 0));
                                                }
                                            }
                                        }
                                        // The whole reloaded record is sent back, including every
                                        // attribute it was read with, not only the two changed
                                        // above.
                                        service.Update(entbli);
                                        Entity entTimePost = new Entity(Xrm.privavia_timeposting.EntityLogicalName);
                                        entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                        // The lookup's Name is read from the line's privavia_name
                                        // with the indexer, so the existing line must carry a
                                        // name.
                                        entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                        {
                                            Id = entbli.Id,
                                            Name = entbli.Attributes["privavia_name"].ToString(),
                                            LogicalName = Xrm.privavia_billinglineitems.EntityLogicalName
                                        };
                                        service.Update(entTimePost);
                                    }
                                }
                                else
                                {
                                    // The resource lookup's Name is appended to the line name
                                    // after a hyphen, giving the target name, then "-", then the
                                    // resource name. It comes from the lookup as read and can be
                                    // null, which concatenates as empty.
                                    string resourceName = ((EntityReference)ent.Attributes["privavia_resourceid"]).Name;


                                    Entity newBillingLineItem = new Entity(Xrm.privavia_billinglineitems.EntityLogicalName);
                                    string strDesc = "";


                                    if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                    {
                                        if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString() + "-" + resourceName;
                                        if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                            strDesc = postedToEntity["privavia_description"].ToString();
                                    }
                                    if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                    {
                                        if (postedToEntity.Contains("title") && postedToEntity.Attributes["title"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["title"].ToString() + "-" + resourceName;
                                        if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                            strDesc = postedToEntity["description"].ToString();
                                    }


                                    // Naming follows the same target order as the Time region;
                                    // only the resource suffix differs.
                                    if (customertype == 3)
                                    {
                                     if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb") && ent.Attributes["privavia_accounttnb"] != null)
                                    {
                                        if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString() + "-" + resourceName;
                                        if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                            strDesc = postedToEntity.Attributes["description"].ToString();
                                        newBillingLineItem.Attributes["privavia_accounttnb"] = ent.Attributes["privavia_accounttnb"];
                                    }
                                    if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb") && ent.Attributes["privavia_contacttnb"] != null)
                                    {
                                        if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                        {
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString() + "-" + resourceName;
                                        }
                                        else
                                        {
                                            if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                                newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString() + "-" + resourceName;

                                        }
                                        if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                            strDesc = postedToEntity.Attributes["description"].ToString();
                                        newBillingLineItem.Attributes["privavia_contacttnb"] = ent.Attributes["privavia_contacttnb"];
                                    }
                                    }
                                    else
                                    {
                                    if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                    {
                                        if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString() + "-" + resourceName;
                                        if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                            strDesc = postedToEntity.Attributes["description"].ToString();
                                        newBillingLineItem.Attributes["lantebex_account"] = ent.Attributes["privavia_accountid"];
                                    }
                                    if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                    {
                                        if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                        {
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString() + "-" + resourceName;
                                        }
                                        else
                                        {
                                            if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                                newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString() + "-" + resourceName;

                                        }
                                        if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                            strDesc = postedToEntity.Attributes["description"].ToString();
                                        newBillingLineItem.Attributes["lantebex_contactid"] = ent.Attributes["privavia_contactid"];
                                    }
                                    }
                                    // For a project posting without a task, the project name and
                                    // description win over any account or contact values set
                                    // above.
                                    if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                    {
                                        if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString() + "-" + resourceName;
                                        if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                            strDesc = postedToEntity["privavia_description"].ToString();
                                        if (customertype == 3)
                                        {
                                        if (postedToEntity.Contains("privavia_accounttnb") && postedToEntity.Attributes["privavia_accounttnb"] != null)
                                            newBillingLineItem.Attributes["privavia_accounttnb"] = ((EntityReference)ent.Attributes["privavia_accounttnb"]);
                                        if (postedToEntity.Contains("privavia_contacttnb") && postedToEntity.Attributes["privavia_contacttnb"] != null)
                                            newBillingLineItem.Attributes["privavia_contacttnb"] = ((EntityReference)ent.Attributes["privavia_contacttnb"]);
                                        }
                                        else
                                        {
                                            if (postedToEntity.Contains("privavia_account") && postedToEntity.Attributes["privavia_account"] != null)
                                                newBillingLineItem.Attributes["lantebex_account"] = ((EntityReference)ent.Attributes["privavia_accountid"]);
                                            if (postedToEntity.Contains("privavia_contactid") && postedToEntity.Attributes["privavia_contactid"] != null)
                                                newBillingLineItem.Attributes["lantebex_contactid"] = ((EntityReference)ent.Attributes["privavia_contactid"]);
                                        }
                                    }
                                    // The target lookups, billing type and resource are copied
                                    // exactly as in the Time region.
                                    newBillingLineItem.Attributes["privavia_description"] = strDesc;
                                    if (ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                        newBillingLineItem.Attributes["privavia_project"] = ent.Attributes["privavia_projectid"];
                                    if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                        newBillingLineItem.Attributes["privavia_projecttask"] = ent.Attributes["privavia_projecttaskid"];
                                    if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                        newBillingLineItem.Attributes["privavia_caseid"] = ent.Attributes["privavia_caseid"];
                                    if (entcharge.Contains("privavia_billingtype") && entcharge.Attributes["privavia_billingtype"] != null)
                                        newBillingLineItem.Attributes["privavia_billingtype"] = entcharge.Attributes["privavia_billingtype"];

                                    if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                                        newBillingLineItem.Attributes["privavia_resource"] = ent.Attributes["privavia_resourceid"];
                                    // The resource is retrieved before pricing, and its price is
                                    // stored as a Money in both per-hour fields, going through
                                    // ToString and Convert.ToDecimal.
                                    Entity resource = service.Retrieve("privavia_resource", ((EntityReference)ent.Attributes["privavia_resourceid"]).Id, new ColumnSet(true));
                                    if (resource.Contains("privavia_priceperhour") && resource.Attributes["privavia_priceperhour"] != null)
                                    {
                                        newBillingLineItem.Attributes["privavia_perhourcost"] = newBillingLineItem.Attributes["privavia_perhourcosts"] = new Money(Convert.ToDecimal(resource.Attributes["privavia_priceperhour"].ToString()));
                                    }
                                    // Set to false so that later postings on this target find and
                                    // extend this line.
                                    newBillingLineItem.Attributes["privavia_override"] = false;
                                    if (ent.Attributes.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                    {
                                        if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                        {
                                            if (ent.Attributes.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                            {
                                                dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                                if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                    dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60 - Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60;
                                                newBillingLineItem.Attributes["privavia_totalhours"] = dblBillableHours;
                                            }
                                            // The amount is set from the resource price only for a
                                            // billable posting; for example, 2 hours at 50 gives
                                            // 100.
                                            if (numBillType == (int)Xrm.privavia_Billingtype.ResourcewIse)
                                                newBillingLineItem.Attributes["privavia_totalamount"] = new Money(dblBillableHours * resource.GetAttributeValue<decimal>("privavia_priceperhour"));

                                        }
                                    }
                                    // As in the other creation paths, the posting is linked to the
                                    // new line through privavia_billinglineitem, named by the
                                    // line's privavia_name.
                                    Guid gBliId = service.Create(newBillingLineItem);
                                    Entity entTimePost = new Entity(Xrm.privavia_timeposting.EntityLogicalName);
                                    entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                    entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                    {
                                        Id = gBliId,
                                        Name = newBillingLineItem.Attributes["privavia_name"].ToString(),
                                        LogicalName = Xrm.privavia_billinglineitems.EntityLogicalName
                                    };
                                    service.Update(entTimePost);
                                }
                            }

                        }

                        #endregion


                    #region Billable line item for time and material
                    // numBillType 0 means the charge record has no privavia_billingtype, which is
                    // how Execute's account and contact section reaches this method. Lines here
                    // accumulate hours but carry no calculated amount.
                    if (numBillType == 0)
                    {
                        //Query to find whether a record exists for the charged to data
                        if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                        {
                            QueryExpression query = new QueryExpression(Xrm.privavia_billinglineitems.EntityLogicalName);
                            query.ColumnSet = new ColumnSet(true);
                            // The account and contact conditions here check only case and task.
                            // The project condition is added only when the posting has none of the
                            // four account or contact lookups.
                            if (customertype == 3)
                            {
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb") && ent.Attributes["privavia_accounttnb"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("privavia_accounttnb", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_accountid"]))));
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb") && ent.Attributes["privavia_contacttnb"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("privavia_contacttnb", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_contactid"]))));
                            }
                            else
                            {
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("lantebex_account", ConditionOperator.Equal, ((postedToEntity.Attributes["accountid"]))));
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                    query.Criteria.AddCondition(new ConditionExpression("lantebex_contactid", ConditionOperator.Equal, ((postedToEntity.Attributes["contactid"]))));
                            }
                            if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_projecttaskid"]))));
                            if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Equal, ((postedToEntity.Attributes["incidentid"]))));
                            if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && !ent.Contains("privavia_accountid") && !ent.Contains("privavia_contactid") && !ent.Contains("privavia_accounttnb") && !ent.Contains("privavia_contacttnb"))
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Equal, ((postedToEntity.Attributes["privavia_projectid"]))));
                            query.Criteria.AddCondition(new ConditionExpression("statecode", ConditionOperator.Equal, (int)Xrm.privavia_billinglineitemsState.Active));
                            query.Criteria.AddCondition(new ConditionExpression("privavia_override", ConditionOperator.Equal, "false"));

                            EntityCollection ecol = service.RetrieveMultiple(query);
                            // totalMoney stays an empty Money, while totalMoneyofFix takes the
                            // existing line total. Because numBillType is 0 rather than Time, the
                            // update below writes that total back, so only the hours grow.
                            Money totalMoney = new Money();
                            Money totalMoneyofFix = new Money();
                            if (ecol != null && ecol.Entities.Count > 0)
                            {
                                Guid blirecordguid = new Guid(ecol.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                                Xrm.privavia_billinglineitems bli = (from b in ctx.privavia_billinglineitemsSet
                                                                  where b.Id == blirecordguid
                                                                  select b).FirstOrDefault();
                                totalMoneyofFix = bli.privavia_totalamount ?? totalMoneyofFix;
                             // Only task, case, and the privavia_accountid or privavia_contactid
                             // matches are accepted here; there is no project-only alternative and
                             // no privavia_accounttnb or privavia_contacttnb test.
                             if ((bli.privavia_project != null && bli.privavia_project.Id == ent.privavia_projectid.Id && bli.privavia_projecttask != null && bli.privavia_projecttask.Id == ent.privavia_projecttaskid.Id)//for task
                                    || (bli.privavia_caseid != null && bli.privavia_caseid.Id == ent.privavia_caseid.Id)//for case
                                    || (!bli.Contains("privavia_project") && bli.privavia_project == null && bli.privavia_projecttask != null && bli.privavia_projecttask.Id == ent.privavia_projecttaskid.Id)//for task
                                    || (!(bli.Contains("privavia_project")) && !(bli.Contains("privavia_projecttask")) && !(bli.Contains("privavia_caseid")) && bli.lantebex_account != null && bli.lantebex_account.Id == ent.privavia_accountid.Id)//for Account
                                    || (!(bli.Contains("privavia_project")) && !(bli.Contains("privavia_projecttask")) && !(bli.Contains("privavia_caseid")) && !(bli.Contains("lantebex_account")) && bli.lantebex_contactid != null && bli.lantebex_contactid.Id == ent.privavia_contactid.Id))//for Contact
                                {
                                    if (ent.Attributes.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                    {
                                        if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                        {
                                            if (ent.Attributes.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                            {
                                                dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                                if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                    dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString())/60 - Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60;
                                            }
                                        }
                                    }
                                    // Example: an existing 3 hours plus this posting's 1.5 stores
                                    // 4.5, and the amount is rewritten at its previous value.
                                    Xrm.privavia_billinglineitems bliUpdate = new Xrm.privavia_billinglineitems
                                    {
                                        Id = bli.Id,
                                        privavia_totalhours = dblBillableHours + (bli.privavia_totalhours.HasValue ? bli.privavia_totalhours.Value : 0),
                                        privavia_totalamount = numBillType == (int)Xrm.privavia_Billingtype.Time ? totalMoney : totalMoneyofFix,
                                    };
                                    service.Update(bliUpdate);
                                    Entity entTimePost = new Entity(Xrm.privavia_timeposting.EntityLogicalName);
                                    entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                    entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                    {
                                        Id = bli.Id,
                                        Name = bli.privavia_name,
                                        LogicalName = Xrm.privavia_billinglineitems.EntityLogicalName
                                    };
                                    service.Update(entTimePost);
                                }



                            }
                            else
                            {
                                // A new line for a posting without a billing type is named from
                                // the account or contact. privavia_billingtype is set to null when
                                // the charge record has none, and privavia_perhourcosts is set to
                                // a zero Money when no rate exists.
                                Entity newBillingLineItem = new Entity(Xrm.privavia_billinglineitems.EntityLogicalName);
                                dblBillableHours = 0;
                                string strDesc = "";

                                if (customertype == 3)
                                {
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accounttnb") && ent.Attributes["privavia_accounttnb"] != null)
                                {
                                    if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newBillingLineItem.Attributes["privavia_accounttnb"] = ent.Attributes["privavia_accounttnb"];
                                }
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accounttnb") && ent.Contains("privavia_contacttnb") && ent.Attributes["privavia_contacttnb"] != null)
                                {
                                    if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                    {
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString();
                                    }
                                    else
                                    {
                                        if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString();
                                    }
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newBillingLineItem.Attributes["privavia_contacttnb"] = ent.Attributes["privavia_contacttnb"];
                                }
                                }
                                else
                                {
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                {
                                    if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newBillingLineItem.Attributes["lantebex_account"] = ent.Attributes["privavia_accountid"];
                                }
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                {
                                    if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                    {
                                        newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString();
                                    }
                                    else
                                    {
                                        if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                            newBillingLineItem.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString();
                                    }
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newBillingLineItem.Attributes["lantebex_contactid"] = ent.Attributes["privavia_contactid"];
                                }
                                }
                                newBillingLineItem.Attributes["privavia_description"] = strDesc;
                                if (entcharge.Contains("privavia_billingtype") && entcharge.Attributes["privavia_billingtype"] != null)
                                    newBillingLineItem.Attributes["privavia_billingtype"] = entcharge.Attributes["privavia_billingtype"];
                                else
                                    newBillingLineItem.Attributes["privavia_billingtype"] = null;

                                if (entcharge.Contains("privavia_perhourcost") && entcharge.Attributes["privavia_perhourcost"] != null)
                                    newBillingLineItem.Attributes["privavia_perhourcosts"] = newBillingLineItem.Attributes["privavia_perhourcost"] = entcharge.Attributes["privavia_perhourcost"];
                                else
                                    newBillingLineItem.Attributes["privavia_perhourcosts"] = new Money(0);
                                if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                                    newBillingLineItem.Attributes["privavia_resource"] = ent.Attributes["privavia_resourceid"];
                                newBillingLineItem.Attributes["privavia_override"] = false;
                                // Hours are stored only for a billable posting, and no
                                // privavia_totalamount is set on this path.
                                if (ent.Attributes.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                {
                                    if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                    {
                                        if (ent.Attributes.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                        {
                                            dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                            if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                dblBillableHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60 - Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60;
                                            newBillingLineItem.Attributes["privavia_totalhours"] = dblBillableHours;
                                        }
                                    }
                                }
                                // The new line is linked to the posting the same way as in the
                                // other regions; its privavia_name must have been set by the
                                // account or contact naming above.
                                Guid gBliId = service.Create(newBillingLineItem);
                                Entity entTimePost = new Entity(Xrm.privavia_timeposting.EntityLogicalName);
                                entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                {
                                    Id = gBliId,
                                    Name = newBillingLineItem.Attributes["privavia_name"].ToString(),
                                    LogicalName = Xrm.privavia_billinglineitems.EntityLogicalName
                                };
                                service.Update(entTimePost);
                            }
                        }
                    }
                    #endregion
            }
            #endregion
            }
        }
        /// <summary>
        /// Delete Associated BillingLineItem
        /// </summary>
        /// <param name="service">Crm Service</param>
        /// <param name="guid">Timeposting ID</param>
        private void DeleteBillinLineItem(IOrganizationService service, Guid guid)
        {
            // Finds billing line items whose privavia_timeposting equals the given id. Only the
            // first returned is deleted, so any further matches stay; with no match nothing
            // happens.
            QueryExpression query = new QueryExpression
            {
                EntityName = Xrm.privavia_billinglineitems.EntityLogicalName,
                ColumnSet = new ColumnSet(true),
                Criteria =
                new FilterExpression
                {
                    Conditions = { new ConditionExpression("privavia_timeposting", ConditionOperator.Equal, guid) }
                }
            };
            RetrieveMultipleRequest req = new RetrieveMultipleRequest();
            req.Query = query;
            // The query runs through a RetrieveMultipleRequest passed to Execute, which returns
            // the same collection that RetrieveMultiple would.
            RetrieveMultipleResponse res = (RetrieveMultipleResponse)service.Execute(req);
            if (res.EntityCollection.Entities.Count > 0)
            {
                Guid recordToDelete = new Guid(res.EntityCollection.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                service.Delete(Xrm.privavia_billinglineitems.EntityLogicalName, recordToDelete);
            }
        }
        /// <summary>
        /// Update/Delete Entity
        /// </summary>
        /// <param name="service"></param>
        /// <param name="deleteId"></param>
        /// <param name="strEntityName"></param>
        /// <param name="dblSubtractHours"></param>
        public void UpdateDeleteRecord(IOrganizationService service, Guid deleteId, string strEntityName, decimal dblSubtractHours)
        {
            // Looks the record up by the column named after the entity plus "id" (for
            // privavia_project, that is privavia_projectid), then lowers privavia_consumedhours by
            // dblSubtractHours. Example: 5 minus 1.5 stores 3.5. The value can go below zero,
            // since no clamp is applied here.
            QueryExpression queryExpression = new QueryExpression(strEntityName);
            queryExpression.ColumnSet = new ColumnSet(true);
            FilterExpression filterConditions = new FilterExpression();
            ConditionExpression conditionExpression = new ConditionExpression(strEntityName + "id", ConditionOperator.Equal, deleteId);
            filterConditions.Conditions.Add(conditionExpression);
            queryExpression.Criteria = filterConditions;
            RetrieveMultipleRequest req = new RetrieveMultipleRequest();
            req.Query = queryExpression;
            RetrieveMultipleResponse res = (RetrieveMultipleResponse)service.Execute(req);
            // When no row matches, nothing is updated. The matched record is sent back whole, with
            // every attribute it was read with. Consumed hours change only when present and
            // non-null; otherwise the other attributes are saved again as read.
            if (res.EntityCollection.Entities.Count != 0)
            {
                Entity receiveTargetRecords = res.EntityCollection.Entities[0];
                if (receiveTargetRecords.Contains("privavia_consumedhours")&&(receiveTargetRecords.Attributes["privavia_consumedhours"] != null))
                {
                    receiveTargetRecords.Attributes["privavia_consumedhours"] = (Convert.ToDecimal(receiveTargetRecords.Attributes["privavia_consumedhours"].ToString()) - dblSubtractHours);
                }
                // Id is set from deleteId before the update so that the request targets the record
                // that was looked up.
                receiveTargetRecords.Id = deleteId;
                service.Update(receiveTargetRecords);
            }
        }

        /// <summary>
        /// Get the Customer Type 
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public int GetTypeofCustomer(IOrganizationService service)
        {
            // Reads privavia_timeandbillingsettings with no filter or order and uses the first
            // returned record's privavia_customertype option value. It returns 0 when there is no
            // settings record or the first one has no customer type, and Execute and
            // CreateBillingLineItem treat 0 like any value other than 3.
            QueryExpression queryExpression = new QueryExpression("privavia_timeandbillingsettings");
            queryExpression.ColumnSet = new ColumnSet(true);
            EntityCollection entercol = service.RetrieveMultiple(queryExpression);
            if (entercol.Entities.Count > 0)
            {
                if (entercol.Entities[0].Contains("privavia_customertype"))
                {
                    return (entercol.Entities[0]["privavia_customertype"] as OptionSetValue).Value;
                }
            }
            return 0;
        }
	}
}
#pragma warning restore CS1591
