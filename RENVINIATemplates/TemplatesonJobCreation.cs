/*
 * Creates project tasks for a job from its job template. Execute checks the license, skips nested
 * calls, resolves the template the target references and loads that template's task templates. On
 * Create it builds tasks from the target. On Update it builds them only when a template is newly
 * set or swapped for a different one, and it uses the pre-image as the job record.
 * CreateJobTasksFromTemplate queues one task per task template in the shared XrmContext and writes
 * them all with one SaveChanges.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using TimeNBilling;

namespace RENVINIATemplates
{
    public class TemplatesonJobCreation : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory servicefactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = servicefactory.CreateOrganizationService(context.UserId);
            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // tbcontext both reads the templates here and queues the new tasks, which its
            // SaveChanges writes.
            Xrm.XrmContext tbcontext = new Xrm.XrmContext(service);


            // A false license result aborts the whole request with an error.
            if (LiceneCheck.checkLicensing(service))
            {
                if (context.Depth > 1) return;

                if (context.InputParameters.Contains("Target") && context.InputParameters["Target"] != null)
                {
                    tracingService.Trace("in context");
                    var target = context.InputParameters.Contains("Target") ? context.InputParameters["Target"] as Entity : null;
                    List<Xrm.privavia_jobtasktemplate> tasklist = new List<Xrm.privavia_jobtasktemplate>();
                    // Without a template reference in the target, tasklist stays empty, so neither
                    // the Create nor the Update path creates anything.
                    if (target.Contains("privavia_jobtemplate") && target.Attributes["privavia_jobtemplate"] != null)
                    {
                        tracingService.Trace("before");
                        var jobtemplate = tbcontext.privavia_projecttemplateSet.Where(t => t.Id == (target.Attributes["privavia_jobtemplate"] as EntityReference).Id).FirstOrDefault();
                        // Task templates are matched to the job template by id; an empty match
                        // also produces no tasks.
                        tasklist = tbcontext.privavia_jobtasktemplateSet.Where(td => td.privavia_jobtemplate.Id == jobtemplate.Id).ToList();
                        tracingService.Trace("after");


                    }

                    if (context.MessageName == "Create")
                    {
                        tracingService.Trace("in create");
                        if (tasklist.Count > 0)
                        {
                            CreateJobTasksFromTemplate(target, tasklist, tbcontext, tracingService);
                        }
                    }
                    #region Template
                    // Update is compared case-insensitively, while Create above needs an exact
                    // match.
                    if (context.MessageName.ToLower() == "update")
                    {
                        tracingService.Trace("in update");
                        var preimage = new Entity();
                        // Without a registered image named Pre, preimage stays an empty entity and
                        // is treated as having no earlier template.
                        if (context.PreEntityImages.Contains("Pre"))
                            preimage = context.PreEntityImages["Pre"];
                        // This branch handles a template set for the first time: the target
                        // carries one and the pre-image never had the attribute.
                        if (!preimage.Attributes.ContainsKey("privavia_jobtemplate"))
                        {
                            if (target.Contains("privavia_jobtemplate") && target.Attributes["privavia_jobtemplate"] != null)
                            {
                                if (tasklist.Count > 0)
                                    CreateJobTasksFromTemplate(preimage, tasklist, tbcontext, tracingService);
                            }
                        }
                        if (preimage.Attributes.ContainsKey("privavia_jobtemplate"))
                        {
                            if (preimage.Attributes["privavia_jobtemplate"] != null)
                            {
                                if (target.Contains("privavia_jobtemplate") && target.Attributes["privavia_jobtemplate"] != null)
                                {
                                    // Re-saving the same template does nothing. Switching to
                                    // another one adds the new template's tasks and leaves the
                                    // existing tasks as they are.
                                    if (((EntityReference)preimage.Attributes["privavia_jobtemplate"]).Id != ((EntityReference)target.Attributes["privavia_jobtemplate"]).Id)
                                        CreateJobTasksFromTemplate(preimage, tasklist, tbcontext, tracingService);
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            else
                throw new InvalidPluginExecutionException("Purchase License from LANTEBEX");
        }
        /// <summary>
        /// The entity passed in supplies the job reference and the optional account and contact. On
        /// Update it is the pre-image, so these are the values stored before the change.
        /// </summary>
        public void CreateJobTasksFromTemplate(Entity target, List<Xrm.privavia_jobtasktemplate> tasklist, Xrm.XrmContext tbcontext, ITracingService traceservice)
        {
            traceservice.Trace("From Create");

            foreach (var template in tasklist)
            {
                Xrm.privavia_projecttask task = new Xrm.privavia_projecttask();
                task.privavia_name = template.privavia_name;
                task.privavia_projectid = new EntityReference(target.LogicalName, target.Id);
                traceservice.Trace(template.privavia_name);
                traceservice.Trace(target.Attributes.Contains("privavia_account").ToString());
                if (target.Contains("privavia_account") && target.Attributes["privavia_account"] != null)
                    task.privavia_AccountId = new EntityReference(((EntityReference)target.Attributes["privavia_account"]).LogicalName, ((EntityReference)target.Attributes["privavia_account"]).Id);
                if (target.Contains("privavia_contactid") && target.Attributes["privavia_contactid"] != null)
                    task.privavia_contactId = new EntityReference(((EntityReference)target.Attributes["privavia_contactid"]).LogicalName, ((EntityReference)target.Attributes["privavia_contactid"]).Id);
                // The start date is the local time of the server when the plugin runs.
                task.privavia_StartDate = DateTime.Now;
                var endDate = DateTime.Now;
                decimal hours = 0;
                if (template.Contains("privavia_estimatedhours"))
                {
                    hours = (decimal)template["privavia_estimatedhours"];
                    traceservice.Trace("EstimatedHours:" + hours);
                    // Estimated hours are split into 8-hour days and rounded up, and the end date
                    // falls on the last of those days. Example: 20 hours gives 2.5, rounded to 3,
                    // so the end is now plus 2 days. 8 hours gives 1 day and ends today. 0 hours
                    // ends now.
                    double noofdays = (double)hours / 8;
                    int noofday = (int)Math.Ceiling(noofdays);
                    traceservice.Trace("No.of Days:" + noofdays);
                    if (noofday > 1)
                    {
                        task.privavia_EndDate = endDate.AddDays(noofday - 1);
                    }
                    else
                    if (noofday == 1)
                    {
                        task.privavia_EndDate = endDate;
                    }
                    if (noofdays == 0)
                    {
                        task.privavia_EndDate = endDate;
                    }
                }

                else
                    task.privavia_EndDate = DateTime.Now.AddDays(1);


                traceservice.Trace("EndDate" + task.privavia_EndDate);
                traceservice.Trace("nnnn");
                // Priority and estimated hours are copied only when the template has them;
                // otherwise those task fields stay unset.
                if (template.privavia_Priority != null)
                    task.privavia_priority = template.privavia_Priority;
                if (template.privavia_EstimatedHours.HasValue)
                    task.privavia_estimatedhours = template.privavia_EstimatedHours;
                // AddObject only tracks the task in the context; nothing is written until
                // SaveChanges below.
                tbcontext.AddObject(task);

            }
            traceservice.Trace("before save");
            // All tasks queued in the loop are sent together in this single call.
            tbcontext.SaveChanges();
            traceservice.Trace("After save");
        }
    }
}
