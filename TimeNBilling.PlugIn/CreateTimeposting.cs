/*
 * Fills in the project, account and contact on time postings, and keeps issue hour totals and
 * timesheet totals in step when a posting is created or updated. On Create, Execute reads the
 * stored posting and takes its project and customer from, in order, its project task, its project
 * or its case. A linked issue can then override those values, and its hour totals are increased.
 * Execute then throws if no account or contact can be found, recalculates the matching timesheets
 * and writes the filled-in fields in one update. On Update, it adds the change in hours between
 * the "preimage" and the stored record to the issue and recalculates timesheets.
 * GetTypeofCustomer, getUserLocalTime and UpdateTimeSheet are the shared helpers behind both
 * paths.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Crm.Sdk.Messages;
using Xrm;
using System.Collections.ObjectModel;

namespace TimeNBilling.PlugIn
{
    /// <summary>
    /// Plugin with no fields: each call to Execute builds its services from the provider it is
    /// given, so nothing is shared between runs.
    /// </summary>
    public class CreateTimeposting : IPlugin
    {
        /// <summary>
        /// Entry point for both Create and Update. The customer type returned by GetTypeofCustomer
        /// chooses which customer fields are used. When it is 3, the RENVINIA account and contact
        /// fields are read and written; for any other value, including the 0 returned when no
        /// setting exists, the plain account and contact fields are used.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service runs as the user who started the operation, so every retrieve and update
            // below uses that user's rights.
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
            // XrmContext is used for LINQ reads and for the issue save; the plain service is used
            // for the time posting and timesheet updates.
            XrmContext tbContext = new XrmContext(service);
            ITracingService tracer = (ITracingService)serviceProvider.GetService(typeof(ITracingService));

            tracer.Trace("HHHHH");
            // Every branch depends on this check. When it returns false, the else branch below
            // throws, so the operation fails before any data is touched.
            if (LiceneCheck.checkLicensing(service))
            {
                // Updates made here, to tpost, to the issue and to the timesheets, can trigger
                // plugins again at a higher depth. Stopping above depth 1 means only the user's
                // own operation is handled.
                if (context.Depth > 1)
                    return;

                if (context.MessageName == "Create")
                {
                    // If Target is missing or is not an Entity, target stays empty. Its
                    // LogicalName is then null, the check below fails and the Create branch does
                    // nothing.
                    Entity target = new Entity();
                    tracer.Trace("Message Name:" + context.MessageName);
                    target = new Entity();

                    if (context.MessageName == "Create" && context.InputParameters.Contains("Target") && context.InputParameters["Target"] is Entity)
                    {
                        target = context.InputParameters["Target"] as Entity;
                    }


                    // Only time postings are handled. Any other entity this step is registered on
                    // passes through without changes.
                    if (target.LogicalName == privavia_timeposting.EntityLogicalName)
                    {
                        // Reads the saved record back instead of using the Target, so every check
                        // below looks at the stored attribute values.
                        privavia_timeposting timepost = tbContext.privavia_timepostingSet.Where(t => t.Id == target.Id).FirstOrDefault();
                        // tpost is a separate object with the same Id that holds only the fields
                        // this plugin sets. The single service.Update at the end therefore writes
                        // just those fields and leaves the hour fields alone.
                        privavia_timeposting tpost = new privavia_timeposting();
                        tpost.Id = timepost.Id;

                        // Read once and reused by every customer branch below and by the
                        // validation that follows.
                        int customerType = GetTypeofCustomer(service);



                        // First source of customer data: the project task. The project and case
                        // blocks below run only when this posting has no project task attribute.
                        if (timepost != null && timepost.Contains(privavia_timeposting.Fields.privavia_ProjectTaskId) && timepost.Attributes[privavia_timeposting.Fields.privavia_ProjectTaskId] != null)
                        {
                            tracer.Trace("Jobtask is present");
                            privavia_projecttask ptask = tbContext.privavia_projecttaskSet.Where(pt => pt.Id == (timepost.privavia_projecttaskid.Id)).FirstOrDefault();

                            if (ptask != null)
                            {
                                // These flags record which values the task supplied. If the task
                                // gave a project but no account or contact, the project itself is
                                // queried as a fallback.
                                bool isaccid = false;
                                bool iscontid = false;
                                bool isaccntnb = false;
                                bool iscontntnb = false;
                                bool isproj = false;

                                if (ptask.Contains(privavia_projecttask.Fields.privavia_ProjectId))
                                {
                                    tpost.privavia_projectid = new EntityReference(ptask.privavia_projectid.LogicalName, ptask.privavia_projectid.Id);
                                    isproj = true;
                                }

                                // For type 3, only the RENVINIA fields are copied from the task,
                                // so isaccid and iscontid stay false. In the else branch isaccntnb
                                // and iscontntnb stay false. Either way the fallback below depends
                                // only on the branch that ran.
                                if (customerType == 3)
                                {
                                    if (ptask.Contains(privavia_projecttask.Fields.privavia_AccountRENVINIA))
                                    {
                                        tpost[privavia_timeposting.Fields.privavia_AccountRENVINIA] = ptask[privavia_projecttask.Fields.privavia_AccountRENVINIA];
                                        isaccntnb = true;
                                    }
                                    if (ptask.Contains(privavia_projecttask.Fields.privavia_ContactRENVINIA))
                                    {
                                        tpost.privavia_contacttnb = ptask[privavia_projecttask.Fields.privavia_ContactRENVINIA] as EntityReference;
                                        iscontntnb = true;
                                    }
                                }
                                else
                                {
                                    if (ptask.Contains(privavia_projecttask.Fields.privavia_AccountId))
                                    {
                                        tpost.privavia_accountid = new EntityReference(ptask.privavia_AccountId.LogicalName, ptask.privavia_AccountId.Id);
                                        isaccid = true;
                                    }
                                    if (ptask.Contains(privavia_projecttask.Fields.privavia_ContactId))
                                    {
                                        tpost.privavia_contactid = new EntityReference(ptask.privavia_contactId.LogicalName, ptask.privavia_contactId.Id);
                                        iscontid = true;
                                    }

                                }

                              

                                // Example: a task with a project but no account or contact sets
                                // only isproj. The account and contact then come from that
                                // project, using the same type-3 split as the direct project
                                // branch.
                                if (isproj && !isaccid && !iscontid && !isaccntnb && !iscontntnb)
                                {

                                    privavia_project proj = tbContext.privavia_projectSet.Where(p => p.Id == (ptask.privavia_projectid.Id)).FirstOrDefault();

                                    if (customerType == 3)
                                    {
                                        if (proj.Contains(privavia_project.Fields.privavia_AccountRENVINIA))
                                            tpost[privavia_timeposting.Fields.privavia_AccountRENVINIA] = proj[privavia_project.Fields.privavia_AccountRENVINIA];

                                        if (proj.Contains(privavia_project.Fields.privavia_ContactRENVINIA))
                                            tpost[privavia_timeposting.Fields.privavia_ContactRENVINIA] = proj[privavia_project.Fields.privavia_ContactRENVINIA];

                                    }
                                    else
                                    {
                                        // The project's account is checked by the literal name
                                        // "privavia_account", while the other checks use generated
                                        // Fields constants.
                                        if (proj.Contains("privavia_account"))
                                            tpost.privavia_accountid = new EntityReference(proj.privavia_account.LogicalName, proj.privavia_account.Id);

                                        if (proj.Contains(privavia_project.Fields.privavia_ContactId))
                                            tpost.privavia_contactid = new EntityReference(proj.privavia_contactid.LogicalName, proj.privavia_contactid.Id);

                                    }


                                }
                            }
                        }

                        // Second source: a project set directly on the posting. It applies only
                        // when there is no project task, so task data is never replaced here.
                        if (timepost != null && !timepost.Contains(privavia_timeposting.Fields.privavia_ProjectTaskId) && timepost.Contains(privavia_timeposting.Fields.privavia_ProjectId) && timepost.Attributes[privavia_timeposting.Fields.privavia_ProjectId] != null)
                        {
                            tracer.Trace("Job is present");
                            privavia_project proj = tbContext.privavia_projectSet.Where(p => p.Id == (timepost.privavia_projectid.Id)).FirstOrDefault();

                            if (proj != null)
                            {
                                if (customerType == 3)
                                {
                                    if (proj.Contains(privavia_project.Fields.privavia_AccountRENVINIA))
                                        tpost[privavia_timeposting.Fields.privavia_AccountRENVINIA] = proj[privavia_project.Fields.privavia_AccountRENVINIA];

                                    if (proj.Contains(privavia_project.Fields.privavia_ContactRENVINIA))
                                        tpost[privavia_timeposting.Fields.privavia_ContactRENVINIA] = proj[privavia_project.Fields.privavia_ContactRENVINIA];

                                }
                                else
                                {
                                    if (proj.Contains("privavia_account"))
                                        tpost.privavia_accountid = new EntityReference(proj.privavia_account.LogicalName, proj.privavia_account.Id);

                                    if (proj.Contains(privavia_project.Fields.privavia_ContactId))
                                        tpost.privavia_contactid = new EntityReference(proj.privavia_contactid.LogicalName, proj.privavia_contactid.Id);

                                }

                            }
                        }

                        // Third source: a case. It is used only when the posting has neither a
                        // project task nor a project. The case's customer reference goes to the
                        // account field or the contact field depending on whether its logical name
                        // is "account" or "contact"; any other type sets neither.
                        if (timepost != null && !timepost.Contains(privavia_timeposting.Fields.privavia_ProjectTaskId) && !timepost.Contains(privavia_timeposting.Fields.privavia_ProjectId) && timepost.Contains(privavia_timeposting.Fields.privavia_CaseId) && timepost.Attributes[privavia_timeposting.Fields.privavia_CaseId] != null)
                        {
                            tracer.Trace("Case is present");
                            Xrm.Incident caseobj = tbContext.IncidentSet.Where(c => c.Id == (timepost.privavia_caseid.Id)).FirstOrDefault();
                            if (caseobj != null)
                            {
                                if (caseobj.Contains(Xrm.Incident.Fields.CustomerId) && caseobj.Attributes[Xrm.Incident.Fields.CustomerId] != null)
                                {
                                    if (((EntityReference)caseobj.Attributes[Xrm.Incident.Fields.CustomerId]).LogicalName == "account")
                                        tpost.privavia_accountid = new EntityReference(caseobj.CustomerId.LogicalName, caseobj.CustomerId.Id);

                                    if (((EntityReference)caseobj.Attributes[Xrm.Incident.Fields.CustomerId]).LogicalName == "contact")
                                        tpost.privavia_contactid = new EntityReference(caseobj.CustomerId.LogicalName, caseobj.CustomerId.Id);
                                }
                            }
                        }

                        // The issue block runs whatever the blocks above did. Its assignments to
                        // tpost overwrite any project, account or contact set earlier.
                        if (timepost.Contains(privavia_timeposting.Fields.privavia_IssueId) && timepost.privavia_issueid != null)
                        {
                            tracer.Trace("Issue Tracker is present");

                            privavia_issue issue = tbContext.privavia_issueSet.Where(iss => iss.Id == (timepost.privavia_issueid.Id)).FirstOrDefault();

                            tracer.Trace("Issue is updating");
                            // Each issue total grows by the matching posting value. If the issue
                            // has no value, the posting's value is used, or 0. If the posting
                            // lacks the value, the issue keeps its own. Example: issue billable 5
                            // plus posting actual billable 3 gives 8. The total hours on the issue
                            // are built from the posting's privavia_billablehours, not from the
                            // actual billable field.
                            issue.privavia_billablehours = (!issue.Contains(privavia_issue.Fields.privavia_billablehours) ? (timepost.Contains(privavia_timeposting.Fields.privavia_actualbillablehours) ? timepost.privavia_actualbillablehours : 0) : (!timepost.Contains(privavia_timeposting.Fields.privavia_actualbillablehours) ? issue.privavia_billablehours : issue.privavia_billablehours + timepost.privavia_actualbillablehours));
                            issue.privavia_nonbillablehours = (!issue.Contains(privavia_issue.Fields.privavia_nonbillablehours) ? (timepost.Contains(privavia_timeposting.Fields.privavia_nonbillablehours) ? timepost.privavia_nonbillablehours : 0) : (!timepost.Contains(privavia_timeposting.Fields.privavia_nonbillablehours) ? issue.privavia_nonbillablehours : issue.privavia_nonbillablehours + timepost.privavia_nonbillablehours));
                            issue.privavia_totalhours = (!issue.Contains(privavia_issue.Fields.privavia_totalhours) ? (timepost.Contains(privavia_timeposting.Fields.privavia_billablehours) ? timepost.privavia_billablehours : 0) : (!timepost.Contains(privavia_timeposting.Fields.privavia_billablehours) ? issue.privavia_totalhours : issue.privavia_totalhours + timepost.privavia_billablehours));

                            // Saved at once through the context, before tpost is written and
                            // before the customer validation further down can throw.
                            tbContext.UpdateObject(issue);
                            tbContext.SaveChanges();
                            tracer.Trace("Issue is updated");

                            // Issue links are tried in order: job task, then job, then the issue's
                            // own account and contact. Only the first that is present is used.
                            if (issue.Contains(privavia_issue.Fields.privavia_JobTask))
                            {
                                // The issue's job task becomes the posting's project task,
                                // replacing whatever the posting held.
                                tpost.privavia_projecttaskid = issue.privavia_JobTask;
                                privavia_projecttask ptask = tbContext.privavia_projecttaskSet.Where(pt => pt.Id == (issue.privavia_JobTask.Id)).FirstOrDefault();

                                if (ptask != null)
                                {
                                    if (ptask.Contains(privavia_projecttask.Fields.privavia_ProjectId))
                                        tpost.privavia_projectid = new EntityReference(ptask.privavia_projectid.LogicalName, ptask.privavia_projectid.Id);

                                    // The account comes from the task field that matches the
                                    // customer type. Only when the task has no such account does
                                    // the else-if fall through to the task's project for both
                                    // account and contact.
                                    if (ptask.Contains(privavia_projecttask.Fields.privavia_AccountRENVINIA) && customerType == 3)
                                    {
                                        tpost[privavia_timeposting.Fields.privavia_AccountRENVINIA] = ptask[privavia_projecttask.Fields.privavia_AccountRENVINIA];

                                    }
                                    else if (ptask.Contains(privavia_projecttask.Fields.privavia_AccountId) && customerType != 3)
                                    {
                                        tpost.privavia_accountid = new EntityReference(ptask.privavia_AccountId.LogicalName, ptask.privavia_AccountId.Id);

                                    }


                                    else if (ptask.Contains(privavia_projecttask.Fields.privavia_ProjectId))
                                    {
                                        privavia_project proj = tbContext.privavia_projectSet.Where(p => p.Id == (ptask.privavia_projectid.Id)).FirstOrDefault();
                                        if (customerType == 3)
                                        {
                                            if (proj.Contains(privavia_project.Fields.privavia_AccountRENVINIA))
                                                tpost[privavia_timeposting.Fields.privavia_AccountRENVINIA] = proj[privavia_project.Fields.privavia_AccountRENVINIA];

                                            if (proj.Contains(privavia_project.Fields.privavia_ContactRENVINIA))
                                                tpost[privavia_timeposting.Fields.privavia_ContactRENVINIA] = proj[privavia_project.Fields.privavia_ContactRENVINIA];

                                        }
                                        else
                                        {
                                            if (proj.Contains("privavia_account"))
                                                tpost.privavia_accountid = new EntityReference(proj.privavia_account.LogicalName, proj.privavia_account.Id);

                                            if (proj.Contains(privavia_project.Fields.privavia_ContactId))
                                                tpost.privavia_contactid = new EntityReference(proj.privavia_contactid.LogicalName, proj.privavia_contactid.Id);

                                        }



                                    }
                                    // The task's contact is applied after the account chain. When
                                    // the project fallback above also set a contact, a contact on
                                    // the task overwrites it.
                                    if (ptask.Contains(privavia_projecttask.Fields.privavia_ContactId) && customerType != 3)
                                        tpost.privavia_contactid = new EntityReference(ptask.privavia_contactId.LogicalName, ptask.privavia_contactId.Id);

                                    else if (ptask.Contains(privavia_projecttask.Fields.privavia_ContactRENVINIA) && customerType == 3)
                                        tpost.privavia_contacttnb = ptask[privavia_projecttask.Fields.privavia_ContactRENVINIA] as EntityReference;

                                }

                            }
                            else if (issue.Contains(privavia_issue.Fields.privavia_Job))
                            {
                                tracer.Trace("Issue Job is present");
                                // With no job task, the issue's job becomes the posting's project,
                                // and that project supplies the customer fields.
                                tpost.privavia_projectid = issue.privavia_Job;
                                privavia_project proj = tbContext.privavia_projectSet.Where(p => p.Id == (issue.privavia_Job.Id)).FirstOrDefault();

                                if (proj != null)
                                {
                                    if (customerType == 3)
                                    {
                                        if (proj.Contains(privavia_project.Fields.privavia_AccountRENVINIA))
                                            tpost.privavia_accounttnb = proj.privavia_accounttnb;

                                        if (proj.Contains(privavia_project.Fields.privavia_ContactRENVINIA))
                                            tpost.privavia_contacttnb = proj.privavia_contacttnb;
                                    }
                                    else
                                    {
                                        if (proj.Contains("privavia_account"))
                                            tpost.privavia_accountid = proj.privavia_account;

                                        if (proj.Contains(privavia_project.Fields.privavia_ContactId))
                                            tpost.privavia_contactid = proj.privavia_contactid;
                                    }

                                }

                            }
                            else
                            {
                                // With neither job task nor job, the customer fields come straight
                                // from the issue.
                                if (customerType == 3)
                                {
                                    if (issue.Contains(privavia_issue.Fields.privavia_AccountRENVINIA))
                                        tpost.privavia_accounttnb = issue.privavia_accounttnb;
                                    if (issue.Contains(privavia_issue.Fields.privavia_ContactRENVINIA))
                                        tpost.privavia_contacttnb = issue.privavia_contacttnb;

                                }
                                else
                                {
                                    if (issue.Contains(privavia_issue.Fields.privavia_Account))
                                    {
                                        tracer.Trace("account is present " + ((EntityReference)issue["privavia_account"]).Id);
                                        tpost.privavia_accountid = issue.privavia_Account;
                                    }
                                    if (issue.Contains(privavia_issue.Fields.privavia_Contact))
                                    {
                                        tpost.privavia_contactid = issue.privavia_Contact;
                                    }
                                }


                            }


                        }

                        // Validation runs after all copying, so it sees the combined values in
                        // tpost. For a posting with a case, the account or contact must have been
                        // derived here; otherwise the create is rejected.
                        if (timepost.Contains(privavia_timeposting.Fields.privavia_CaseId))
                        {
                            if (customerType == 3)
                            {
                                if (!tpost.Contains(privavia_timeposting.Fields.privavia_AccountRENVINIA) && !tpost.Contains(privavia_timeposting.Fields.privavia_ContactRENVINIA))
                                    throw new InvalidPluginExecutionException("Account or Contact is required in Case");
                            }
                            else
                            {
                                // Example: a case whose customer is neither an account nor a
                                // contact leaves both tpost fields null, and this throws.
                                if (tpost.privavia_accountid == null && tpost.privavia_contactid == null)
                                    throw new InvalidPluginExecutionException("Account or Contact is required in Case");
                            }

                        }
                        else
                        {
                            // A posting with only a contact set directly, and no task, project,
                            // case or account, is accepted without further checks.
                            if (!timepost.Contains(privavia_timeposting.Fields.privavia_ProjectTaskId) && !timepost.Contains(privavia_timeposting.Fields.privavia_ProjectId) && !timepost.Contains(privavia_timeposting.Fields.privavia_CaseId) && !timepost.Contains(privavia_timeposting.Fields.privavia_AccountId) && timepost.Contains(privavia_timeposting.Fields.privavia_ContactId))
                            {
                                tracer.Trace("Contact is present");
                            }
                            else
                            {
                                tracer.Trace("Checking for customer type");
                                if (customerType == 3)
                                {
                                    tracer.Trace("For RENVINIA customer");
                                    // Here both the saved posting and tpost count, so a value
                                    // entered by the user or one derived above is enough to pass.
                                    if (!timepost.Contains(privavia_timeposting.Fields.privavia_AccountRENVINIA) && !tpost.Contains(privavia_timeposting.Fields.privavia_AccountRENVINIA) && !timepost.Contains(privavia_timeposting.Fields.privavia_ContactRENVINIA) && !tpost.Contains(privavia_timeposting.Fields.privavia_ContactRENVINIA))
                                        throw new InvalidPluginExecutionException("AccountRENVINIA Or ContactRENVINIA is required in Job");
                                }
                                else
                                {
                                    tracer.Trace("For non RENVINIA customer");
                                    if (timepost.privavia_accountid == null && tpost.privavia_accountid == null && timepost.privavia_contactid == null && tpost.privavia_contactid == null)
                                        throw new InvalidPluginExecutionException("Account Or Contact is required in Job");
                                }
                            }

                        }

                        // The timesheet step needs a resource on the posting. The record is
                        // retrieved again with all columns because getexecute_create_update reads
                        // the date, hours and resource from the entity it is given.
                        if (timepost != null && timepost.Contains(privavia_timeposting.Fields.privavia_ResourceId))
                        {
                            //Code call to create and update time sheet
                            target = service.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));
                            if (target.Attributes.Contains(privavia_timeposting.Fields.privavia_ResourceId))
                            {
                                tracer.Trace("Create Called");
                                getexecute_create_update(target, context, tbContext, service, tracer);
                                tracer.Trace("Create Ended");
                            }
                        }

                        // Runs last, after validation and the timesheet recalculation, so a thrown
                        // validation error means this write never takes place.
                        service.Update(tpost);
                    }

                }
                // Declared outside the Update branch. On Create they are never read.
                DateTime? preTimepostdate = null;
                decimal preab = 0;
                decimal preanb = 0;
                decimal preat = 0;

                decimal tgtBh = 0;
                decimal tgtNbh = 0;
                decimal tgtTbh = 0;


                Entity preimage = new Entity();


                // Update path. It works from a full retrieve of the record after the change and
                // compares it with the registered "preimage" to find the change in hours.
                if (context.MessageName == "Update")
                {
                    Entity target = new Entity();
                    tracer.Trace("Message Name:" + context.MessageName);
                    target = new Entity();
                    target = service.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));


                    if (target.Contains(privavia_timeposting.Fields.privavia_IssueId) && target[privavia_timeposting.Fields.privavia_IssueId] != null)
                    {
                        // Without a preimage the previous values stay 0, so the full current hours
                        // are added to the issue as if newly posted.
                        if (context.PreEntityImages.Contains("preimage"))
                        {
                            preimage = context.PreEntityImages["preimage"];
                            if (preimage.Attributes.Contains(privavia_timeposting.Fields.privavia_timepostdate))
                                preTimepostdate = (DateTime)preimage[privavia_timeposting.Fields.privavia_timepostdate];

                            // Convert.ToInt32 rounds to the nearest whole number, with halves
                            // going to even. A stored 2.5 is taken as 2 and 3.5 as 4 before the
                            // difference is worked out.
                            if (preimage.Attributes.Contains(privavia_timeposting.Fields.privavia_actualbillablehours))
                                preab = (decimal)Convert.ToInt32(preimage[privavia_timeposting.Fields.privavia_actualbillablehours]);

                            if (preimage.Attributes.Contains(privavia_timeposting.Fields.privavia_nonbillablehours))
                                preanb = (decimal)Convert.ToInt32(preimage[privavia_timeposting.Fields.privavia_nonbillablehours]);

                            if (preimage.Attributes.Contains(privavia_timeposting.Fields.privavia_billablehours))
                                preat = (decimal)Convert.ToInt32(preimage[privavia_timeposting.Fields.privavia_billablehours]);
                        }

                        if (target.Contains(privavia_timeposting.Fields.privavia_actualbillablehours))
                            tgtBh = (decimal)Convert.ToInt32(target[privavia_timeposting.Fields.privavia_actualbillablehours]);


                        if (target.Contains(privavia_timeposting.Fields.privavia_nonbillablehours))
                            tgtNbh = (decimal)Convert.ToInt32(target[privavia_timeposting.Fields.privavia_nonbillablehours]);


                        if (target.Contains(privavia_timeposting.Fields.privavia_billablehours))
                            tgtTbh = (decimal)Convert.ToInt32(target[privavia_timeposting.Fields.privavia_billablehours]);


                        tracer.Trace("Issue Tracker is present");

                        // The issue is looked up from the posting's current issue reference. The
                        // old values are read from the preimage, but the difference is added only
                        // to this issue.
                        privavia_issue issue = tbContext.privavia_issueSet.Where(iss => iss.Id == ((EntityReference)target[privavia_timeposting.Fields.privavia_IssueId]).Id).FirstOrDefault();

                        decimal billableHours = 0;
                        decimal nonBillableHours = 0;
                        decimal totalHours = 0;

                        // Each difference is current minus previous. Example: actual billable
                        // hours going from 4 to 7 gives +3; going from 7 to 4 gives -3, which
                        // lowers the issue total.
                        if (tgtBh != preab)
                            billableHours = tgtBh - preab;
                        if (tgtNbh != preanb)
                            nonBillableHours = tgtNbh - preanb;
                        if (tgtTbh != preat)
                            totalHours = tgtTbh - preat;
                        tracer.Trace("Issue is updating");

                        // A missing issue total starts from the difference itself. Otherwise the
                        // difference is added to the existing total.
                        issue.privavia_billablehours = (!issue.Contains(privavia_issue.Fields.privavia_billablehours) ? Convert.ToInt32(billableHours) : issue.privavia_billablehours + Convert.ToInt32(billableHours));
                        issue.privavia_nonbillablehours = (!issue.Contains(privavia_issue.Fields.privavia_nonbillablehours) ? Convert.ToInt32(nonBillableHours) : issue.privavia_nonbillablehours + Convert.ToInt32(nonBillableHours));
                        issue.privavia_totalhours = (!issue.Contains(privavia_issue.Fields.privavia_totalhours) ? Convert.ToInt32(totalHours) : issue.privavia_totalhours + Convert.ToInt32(totalHours));

                       
                        tbContext.UpdateObject(issue);
                        tbContext.SaveChanges();
                    }

                    // Timesheets are recalculated only when the updated record is a time posting
                    // that has a resource.
                    if (target.LogicalName == privavia_timeposting.EntityLogicalName && target.Attributes.Contains(privavia_timeposting.Fields.privavia_ResourceId))
                    {
                        getexecute_create_update(target, context, tbContext, service, tracer);
                    }
                }
            }
            else
            {
                throw new Exception("Please purchase the license from LANTEBEX");
            }

        }
        //Method to get a date in the Time zone of the login user
        public DateTime getUserLocalTime(DateTime? date, IPluginExecutionContext context, IOrganizationService service)
        {
            WhoAmIRequest systemUserRequest = new WhoAmIRequest();
            WhoAmIResponse systemUserResponse = (WhoAmIResponse)service.Execute(systemUserRequest);
            // The settings are read for context.UserId, the user who started the operation, and
            // only timezonebias is used from them.
            RetrieveUserSettingsSystemUserRequest usersettingRequest = new RetrieveUserSettingsSystemUserRequest();
            usersettingRequest.ColumnSet = new ColumnSet(true);
            usersettingRequest.EntityId = context.UserId;
            RetrieveUserSettingsSystemUserResponse usersettingResponse = (RetrieveUserSettingsSystemUserResponse)service.Execute(usersettingRequest);
            date = date.Value.AddMinutes(-(int)usersettingResponse.Entity["timezonebias"]);

            return date.Value;
        }

        /// <summary>
        /// Recalculates the timesheets affected by a posting. On Create it uses the posting's date.
        /// On Update it uses the old date and, if the date changed, the new date as well, so both
        /// the sheet the posting left and the sheet it joined are recalculated. Callers must pass a
        /// target that contains the resource reference.
        /// </summary>
        public void getexecute_create_update(Entity target, IPluginExecutionContext context, XrmContext tbContext, IOrganizationService service, ITracingService tracer)
        {
            DateTime? targetdate = null;
            DateTime? preTimepostdate = null;
            decimal preab = 0;
            decimal preanb = 0;
            decimal preat = 0;
            decimal tgtBh = 0;
            decimal tgtNbh = 0;
            decimal tgtTbh = 0;
            bool preTimepostDifferent = false;
            Entity preimage = new Entity();


            // The hour values read below are only traced. The timesheet totals are always summed
            // again from the stored postings in UpdateTimeSheet.
            if (target.Attributes.Contains(privavia_timeposting.Fields.privavia_timepostdate))
                targetdate = (DateTime)target[privavia_timeposting.Fields.privavia_timepostdate];

            if (target.Attributes.Contains(privavia_timeposting.Fields.privavia_actualbillablehours))
                tgtBh = (decimal)Convert.ToInt32(target[privavia_timeposting.Fields.privavia_actualbillablehours]);

            tracer.Trace("targetactualbhrs:" + tgtBh);
            if (target.Attributes.Contains(privavia_timeposting.Fields.privavia_nonbillablehours))
                tgtNbh = (decimal)Convert.ToInt32(target[privavia_timeposting.Fields.privavia_nonbillablehours]);

            tracer.Trace("targetnonbhours:" + tgtNbh);
            if (target.Attributes.Contains(privavia_timeposting.Fields.privavia_billablehours))
                tgtTbh = (decimal)Convert.ToInt32(target[privavia_timeposting.Fields.privavia_billablehours]);

            tracer.Trace("targettotal:" + tgtTbh);


            // The previous date matters only on Update, where it is compared with the new date to
            // decide which timesheets to recalculate.
            if (context.PreEntityImages.Contains("preimage"))
            {
                preimage = context.PreEntityImages["preimage"];
                if (preimage.Attributes.Contains(privavia_timeposting.Fields.privavia_timepostdate))
                    preTimepostdate = (DateTime)preimage[privavia_timeposting.Fields.privavia_timepostdate];

                if (preimage.Attributes.Contains(privavia_timeposting.Fields.privavia_actualbillablehours))
                    preab = (decimal)Convert.ToInt32(preimage[privavia_timeposting.Fields.privavia_actualbillablehours]);

                if (preimage.Attributes.Contains(privavia_timeposting.Fields.privavia_nonbillablehours))
                    preanb = (decimal)Convert.ToInt32(preimage[privavia_timeposting.Fields.privavia_nonbillablehours]);

                if (preimage.Attributes.Contains(privavia_timeposting.Fields.privavia_billablehours))
                    preat = (decimal)Convert.ToInt32(preimage[privavia_timeposting.Fields.privavia_billablehours]);
            }


            tracer.Trace("Testing");

            if (context.MessageName == "Create")
            {

                Guid timepostresourceid = ((EntityReference)target[privavia_timeposting.Fields.privavia_ResourceId]).Id;
                tracer.Trace("resourceid:" + timepostresourceid);
                if (target.Attributes.Contains(privavia_timeposting.Fields.privavia_timepostdate))
                    targetdate = (DateTime)target[privavia_timeposting.Fields.privavia_timepostdate];
                // The stored date is moved to the user's local time before it is matched against
                // timesheet start and end dates.
                targetdate = getUserLocalTime(targetdate, context, service);
                // This shorter format is only used for tracing. UpdateTimeSheet formats the date
                // itself for its query.
                string timepostdt = String.Format("{0:yyyy-M-d}", targetdate);
                tracer.Trace("timepostdate:" + timepostdt);

                UpdateTimeSheet(service, tracer, targetdate, timepostresourceid);

            }



            if (context.MessageName == "Update")
            {
                // The raw dates, before any time-zone shift, are compared. A missing previous date
                // compared with a set new date counts as different.
                if (preTimepostdate != targetdate)
                    preTimepostDifferent = true;

                if (preTimepostDifferent)
                {
                    Guid timepostresourceid = ((EntityReference)target[privavia_timeposting.Fields.privavia_ResourceId]).Id;
                    tracer.Trace("resourceid:" + timepostresourceid);
                    // The old date's sheet is recalculated first. Then, when the record still has
                    // a date, the sheet for the new local date is recalculated too.
                    targetdate = getUserLocalTime(preTimepostdate, context, service);
                    string timepostdt = String.Format("{0:yyyy-M-d}", targetdate);
                    tracer.Trace("timepostdate:" + timepostdt);
                    UpdateTimeSheet(service, tracer, targetdate, timepostresourceid);
                    if (target.GetAttributeValue<DateTime?>(privavia_timeposting.Fields.privavia_timepostdate) != null)
                        UpdateTimeSheet(service, tracer, getUserLocalTime(target.GetAttributeValue<DateTime?>(privavia_timeposting.Fields.privavia_timepostdate), context, service), timepostresourceid);
                }
                // When the date is unchanged, a single recalculation for that date is enough to
                // pick up changed hours.
                if (!preTimepostDifferent)
                {
                        Guid timepostresourceid = ((EntityReference)target[privavia_timeposting.Fields.privavia_ResourceId]).Id;
                        tracer.Trace("resourceid:" + timepostresourceid);
                        preTimepostdate = getUserLocalTime(preTimepostdate, context, service);
                        string timepostdt = String.Format("{0:yyyy-M-d}", preTimepostdate);
                        tracer.Trace("timepostdate:" + timepostdt);
                        UpdateTimeSheet(service, tracer, preTimepostdate, timepostresourceid);

                }
            }
        }
        /// <summary>
        /// Finds every timesheet of the resource whose start and end dates cover the given day,
        /// then sets each one's totals from a fresh sum of the resource's postings in that sheet's
        /// own date range. Because it sums again rather than adding differences, repeated calls
        /// give the same result.
        /// </summary>
        public void UpdateTimeSheet(IOrganizationService service, ITracingService tracer, DateTime? timepostdt, Guid timepostresourceid)
        {
            // The date is inserted as yyyy-MM-dd, and only the day part of the filter is used. A
            // posting date of any time on that day matches a sheet that starts or ends on that
            // day.
            string fetchTmSht = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timesheet'><attribute name='privavia_timesheetid' /><attribute name='privavia_startdate' /><attribute name='privavia_resourceid' /><attribute name='privavia_enddate' /><attribute name='privavia_name' /><attribute name='privavia_billablehours' /><attribute name='privavia_nonbillablehours' /><attribute name='privavia_grandtotal' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_startdate' operator='on-or-before' value='" + timepostdt.Value.ToString("yyyy-MM-dd") + "' /><condition attribute='privavia_enddate' operator='on-or-after' value='" + timepostdt.Value.ToString("yyyy-MM-dd") + "' /><condition attribute='privavia_resourceid' operator='eq' value='" + timepostresourceid + @"' /> /></filter></entity></fetch>";

            EntityCollection tmshtrc = service.RetrieveMultiple(new FetchExpression(fetchTmSht));

            tracer.Trace("Timesheet count0:" + tmshtrc.Entities.Count());
            foreach (Entity dr in tmshtrc.Entities)
            {
                decimal billableHours = 0;
                decimal nonBillableHours = 0;
                decimal totalHours = 0;


                // The sums run over the sheet's start and end dates and resource, not over the
                // posting's date. All postings in the sheet's period count, whatever day triggered
                // the call.
                string fetchData = @" 
<fetch distinct='false' mapping='logical' aggregate='true'> 
    <entity name='privavia_timeposting'> 
       <attribute name='privavia_actualbillablehours' alias='billableHours' aggregate='sum' />
        <attribute name='privavia_nonbillablehours' alias='nonBillableHours' aggregate='sum' /> 
        <attribute name='privavia_billablehours' alias='totalHours' aggregate='sum' />
         <filter type='and'>
      <condition attribute='privavia_timepostdate' operator='on-or-after' value='" + ((DateTime)dr["privavia_startdate"]).ToString("yyyy-MM-dd") + @"' />
      <condition attribute='privavia_timepostdate' operator='on-or-before' value='" + ((DateTime)dr["privavia_enddate"]).ToString("yyyy-MM-dd") + @"' />
      <condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)dr["privavia_resourceid"]).Id + @"' />
    </filter> 
    </entity> 
</fetch>";


                EntityCollection Collection = service.RetrieveMultiple(new FetchExpression(fetchData));
                // An aggregate fetch with no grouping returns one row, so this loop sets the three
                // sums once. If nothing is returned, the totals stay 0.
                foreach (Entity entity in Collection.Entities)
                {
                    billableHours = Convert.ToDecimal(((AliasedValue)entity["billableHours"]).Value);
                    nonBillableHours = Convert.ToDecimal(((AliasedValue)entity["nonBillableHours"]).Value);
                    totalHours = Convert.ToDecimal(((AliasedValue)entity["totalHours"]).Value);

                }



                Entity timesheet = new Entity();
                timesheet.Id = dr.Id;
                timesheet.LogicalName = privavia_timesheet.EntityLogicalName;
                // Each sum is divided by 60 before it is stored. Example: summed values of 480,
                // 120 and 600 give 8, 2 and 10.
                timesheet[privavia_timesheet.Fields.privavia_billablehours] = billableHours / 60;
                timesheet[privavia_timesheet.Fields.privavia_nonbillablehours] = nonBillableHours / 60;
                timesheet[privavia_timesheet.Fields.privavia_grandtotal] = totalHours / 60;
                tracer.Trace("id:@@:" + timesheet.Id);
                // A new entity that has only the Id and the three totals, so the update changes
                // just those fields on the timesheet.
                service.Update(timesheet);

            }


        }
        /// <summary>
        /// Returns the customer type option value from the first time-and-billing settings record
        /// that is returned. It returns 0 when there is no settings record or that record has no
        /// customer type set.
        /// </summary>
        public int GetTypeofCustomer(IOrganizationService service)
        {
            QueryExpression querySettings = new QueryExpression("privavia_timeandbillingsettings");
            querySettings.ColumnSet = new ColumnSet(true);

            EntityCollection retCol = service.RetrieveMultiple(querySettings);
            if (retCol.Entities.Count > 0)
            {
                if (retCol.Entities[0].Contains(Xrm.privavia_timeandbillingsettings.Fields.privavia_CustomerType))
                {
                    return (retCol.Entities[0][Xrm.privavia_timeandbillingsettings.Fields.privavia_CustomerType] as OptionSetValue).Value;
                }
            }
            return 0;
        }



    }
}
