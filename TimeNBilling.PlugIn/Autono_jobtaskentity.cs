/*
 * Gives a job task record an auto-number when it is created or updated, built from the number
 * pattern and running counter of its milestone or, when it has no milestone, its project. Execute
 * loads the task through an Xrm LINQ context and finds its parent. It keeps the part of the
 * parent's pattern before the last '0' as a prefix and appends the parent's counter plus one. It
 * writes that value to the task, then writes the raised counter back to the parent. The parent's
 * counter is the state shared between tasks, so each task update must stay paired with its counter
 * update.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;

namespace TimeNBilling.PlugIn
{
    /// <summary>
    /// Plugin class; all of its work happens in Execute, and it holds no fields, so no state
    /// carries over between runs.
    /// </summary>
    public class Autono_jobtaskentity : Microsoft.Xrm.Sdk.IPlugin
    {
       
        /// <summary>
        /// Runs once per triggering message. Create and update share the same numbering steps, but
        /// update takes its lookups from the registered entity images instead of the reloaded
        /// record.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            #region [D E C L A R A T I O N S]
            var context = (Microsoft.Xrm.Sdk.IPluginExecutionContext)serviceProvider.GetService(typeof(Microsoft.Xrm.Sdk.IPluginExecutionContext));
            Microsoft.Xrm.Sdk.IOrganizationServiceFactory serviceFactory = (Microsoft.Xrm.Sdk.IOrganizationServiceFactory)serviceProvider.GetService(typeof(Microsoft.Xrm.Sdk.IOrganizationServiceFactory));
            // The service is created for context.UserId, so every query and Update below runs with
            // the calling user's privileges.
            IOrganizationService odsService = serviceFactory.CreateOrganizationService(context.UserId);
            Microsoft.Xrm.Sdk.ITracingService tracingService = (Microsoft.Xrm.Sdk.ITracingService)serviceProvider.GetService(typeof(Microsoft.Xrm.Sdk.ITracingService));
            #endregion [D E C L A R A T I O N S]

            // The Update calls below can trigger plugins on the same records again; returning once
            // depth passes 2 stops that chain from repeating.
            if (context.Depth > 2)
                return;
            #region [C O D I N G]

            // Wraps the organization service so the entity sets below can be queried with LINQ.
            Xrm.XrmContext xrm = new Xrm.XrmContext(odsService);
            // All numbering is gated on the licensing check; if it fails, the else branch throws
            // and the platform aborts the operation.
            if (LiceneCheck.checkLicensing(odsService))
            {
                // Lowercasing makes the message name match regardless of case, so "Create" and
                // "create" both take this branch.
                if (context.MessageName.ToLower() == "create")
                {
                    // Reloads the task by the triggering record's id so its milestone and project
                    // lookups can be read as typed properties.
                    var jobtask = xrm.privavia_projecttaskSet.Where(jt => jt.privavia_projecttaskId == context.PrimaryEntityId).SingleOrDefault();
                    // A milestone lookup takes precedence; the project is only consulted when no
                    // milestone is set.
                    if (jobtask.privavia_milestoneid != null)
                    {
                        var milestone = xrm.privavia_milestoneSet.Where(ms => ms.privavia_milestoneId == jobtask.privavia_milestoneid.Id).SingleOrDefault();
                        // If the milestone has no pattern, nothing is written and there is no
                        // fallback to the project.
                        if (milestone.privavia_AutoNumber != null)
                        {
                            // The counter is stored as text and converted here; a null counter
                            // counts as 0, so the first task gets number 1.
                            int jobtasknumber = milestone.privavia_JobTaskNumber != null ? Convert.ToInt32(milestone.privavia_JobTaskNumber) : 0;
                            int lastindex = milestone.privavia_AutoNumber.LastIndexOf("0");
                            // Worked example: a pattern "MS-000" has its last '0' at index 5, so
                            // the prefix is "MS-00"; with a stored counter of 4 the task gets
                            // "MS-005".
                            string prefix = milestone.privavia_AutoNumber.Substring(0, lastindex);
                            Xrm.privavia_projecttask jobtaskupdate = new Xrm.privavia_projecttask();
                            jobtaskupdate.Id = jobtask.Id;
                            jobtaskupdate.privavia_AutoNumber = (prefix + (jobtasknumber + 1));
                            odsService.Update(jobtaskupdate);
                            Xrm.privavia_milestone milestoneupdate = new Xrm.privavia_milestone();
                            milestoneupdate.Id = milestone.Id;
                            // Stores the same incremented value on the milestone, so the next task
                            // under it continues from here.
                            milestoneupdate.privavia_JobTaskNumber = (jobtasknumber + 1).ToString();                          
                            odsService.Update(milestoneupdate);
                        }
                    }
                    else
                    {
                        tracingService.Trace("in function");
                        // No milestone, so the project's pattern and counter are used with the
                        // same prefix-plus-counter steps.
                        if (jobtask.privavia_projectid != null)
                        {
                            var project = xrm.privavia_projectSet.Where(j => j.privavia_projectId == jobtask.privavia_projectid.Id).SingleOrDefault();
                            if (project.privavia_AutoNumber != null)
                            {
                                tracingService.Trace("from auto number");
                                int jobtasknumber = project.privavia_JobTaskNumber != null ? Convert.ToInt32(project.privavia_JobTaskNumber) : 0;
                                int lastindex = project.privavia_AutoNumber.LastIndexOf("0");
                                string prefix = project.privavia_AutoNumber.Substring(0, lastindex);
                                Xrm.privavia_projecttask jobtaskupdate = new Xrm.privavia_projecttask();
                                jobtaskupdate.Id = jobtask.Id;
                                jobtaskupdate.privavia_AutoNumber = (prefix + (jobtasknumber + 1));
                                odsService.Update(jobtaskupdate);

                                Xrm.privavia_project projectupdate = new Xrm.privavia_project();
                                // Takes the id from the task's project lookup, which is the same
                                // record as project above.
                                projectupdate.Id = jobtask.privavia_projectid.Id;
                                projectupdate.privavia_JobTaskNumber = (jobtasknumber + 1).ToString();
                                odsService.Update(projectupdate);
                            }
                        }
                        else
                        {
                            // With neither milestone nor project, the task is stamped with the
                            // fixed text AD-HOC instead of a number.
                            try
                            {
                                
                                    Xrm.privavia_projecttask jobtaskupdate = new Xrm.privavia_projecttask();
                                    jobtaskupdate.Id = jobtask.Id;
                                    jobtaskupdate.privavia_AutoNumber = "AD-HOC";
                                    odsService.Update(jobtaskupdate);

                            }
                            catch (Exception ex)
                            {
                                // When the failure is nested two levels deep, the innermost
                                // message is surfaced as a plugin error; otherwise the original
                                // exception is rethrown with its stack intact.
                                if (ex.InnerException != null)
                                {
                                    if (ex.InnerException.InnerException != null)
                                    { throw new InvalidPluginExecutionException("hi 3" + ex.InnerException.InnerException.Message); }
                                }
                                throw;
                            }
                            
                        }

                    }
                }
                if (context.MessageName.ToLower() == "update")
                {
                    // Update path: numbering is driven by the post image, and the pre image is
                    // only used to detect a removed project.
                    var jobtask = xrm.privavia_projecttaskSet.Where(jt => jt.privavia_projecttaskId == context.PrimaryEntityId).SingleOrDefault();
                    Microsoft.Xrm.Sdk.Entity prejobtask = new Microsoft.Xrm.Sdk.Entity();
                    Microsoft.Xrm.Sdk.Entity postjobtask = new Microsoft.Xrm.Sdk.Entity();
                    // The images are looked up by the names "Pre" and "Post"; if one is absent, an
                    // empty Entity stands in, so the Contains checks below simply return false.
                    if (context.PreEntityImages.Contains("Pre"))
                        prejobtask = context.PreEntityImages["Pre"];
                    if (context.PostEntityImages.Contains("Post"))
                        postjobtask = context.PostEntityImages["Post"];
                    // A milestone in the post image wins over a project, the same precedence as on
                    // create.
                    if (postjobtask.Attributes.Contains("privavia_milestoneid"))
                    {
                        // The lookup value in the image is an EntityReference, so its Id is used
                        // to find the milestone.
                        var milestone = xrm.privavia_milestoneSet.Where(ms => ms.privavia_milestoneId == ((Microsoft.Xrm.Sdk.EntityReference)postjobtask["privavia_milestoneid"]).Id).SingleOrDefault();
                        #region
                        try
                        {
                            if (milestone.privavia_AutoNumber != null)
                            {
                                // Each update that reaches this point takes the next counter value
                                // and renumbers the task, even if it already had a number.
                                int jobtasknumber = milestone.privavia_JobTaskNumber != null ? Convert.ToInt32(milestone.privavia_JobTaskNumber) : 0;
                                int lastindex = milestone.privavia_AutoNumber.LastIndexOf("0");
                                string prefix = milestone.privavia_AutoNumber.Substring(0, lastindex);
                                Xrm.privavia_projecttask jobtaskupdate = new Xrm.privavia_projecttask();
                                jobtaskupdate.Id = jobtask.Id;
                                jobtaskupdate.privavia_AutoNumber = (prefix + (jobtasknumber + 1));
                                odsService.Update(jobtaskupdate);
                                
                                Xrm.privavia_milestone milestoneupdate = new Xrm.privavia_milestone();
                                milestoneupdate.Id = milestone.Id;
                                milestoneupdate.privavia_JobTaskNumber = (jobtasknumber + 1).ToString();
                                odsService.Update(milestoneupdate);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Same unwrapping as on create: a doubly nested cause is reported with
                            // its innermost message, and anything else is rethrown unchanged.
                            if (ex.InnerException != null)
                            {
                                if (ex.InnerException.InnerException != null)
                                { throw new InvalidPluginExecutionException("hi 4" + ex.InnerException.InnerException.Message); }
                            }
                            throw;
                        }
                        #endregion
                    }
                    #region
                    else
                    {
                        // Reached only when the post image has no milestone.
                        if (postjobtask.Attributes.Contains("privavia_projectid"))
                        {
                            var project = xrm.privavia_projectSet.Where(j => j.privavia_projectId == ((Microsoft.Xrm.Sdk.EntityReference)postjobtask["privavia_projectid"]).Id).SingleOrDefault();
                            if (project.privavia_AutoNumber != null)
                            {
                                try
                                {
                                    int jobtasknumber = project.privavia_JobTaskNumber != null ? Convert.ToInt32(project.privavia_JobTaskNumber) : 0;
                                    int lastindex = project.privavia_AutoNumber.LastIndexOf("0");
                                    string prefix = project.privavia_AutoNumber.Substring(0, lastindex);
                                    // jobtask was loaded through xrm, so the context tracks it,
                                    // and UpdateObject plus SaveChanges send the new number
                                    // through the context rather than through odsService.
                                    jobtask.privavia_AutoNumber = (prefix + (jobtasknumber + 1));
                                    xrm.UpdateObject(jobtask);
                                    xrm.SaveChanges();

                                    Xrm.privavia_project projectupdate = new Xrm.privavia_project();
                                    // The project counter is written to the id held in the task's
                                    // project lookup, which was read when the task was loaded.
                                    projectupdate.Id = jobtask.privavia_projectid.Id;
                                    projectupdate.privavia_JobTaskNumber = (jobtasknumber + 1).ToString();
                                    odsService.Update(projectupdate);
                                }
                                catch (Exception ex)
                                {
                                    // Rethrows as a plain Exception that carries only the original
                                    // message text.
                                    throw new Exception(ex.Message);
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // True only when the pre image had a project and the post image
                                // does not, meaning the project was cleared by this update; the
                                // task is then marked AD-HOC.
                                if (!postjobtask.Attributes.Contains("privavia_projectid") && prejobtask.Attributes.Contains("privavia_projectid"))
                                {
                                    Xrm.privavia_projecttask jobtaskupdate = new Xrm.privavia_projecttask();
                                    jobtaskupdate.Id = jobtask.Id;
                                    jobtaskupdate.privavia_AutoNumber = "AD-HOC";
                                    odsService.Update(jobtaskupdate);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Nested failures from the AD-HOC write are unwrapped the same way
                                // as in the other catch blocks.
                                if (ex.InnerException != null)
                                {
                                    if (ex.InnerException.InnerException != null)
                                    { throw new InvalidPluginExecutionException("hi 6" + ex.InnerException.InnerException.Message); }
                                }
                                throw;

                            }

                    #endregion
                        }
                    }
                }
                #endregion
            }
            else
            {
                // Thrown when the licensing check fails; as an InvalidPluginExecutionException it
                // stops the operation and shows this message to the user.
                throw new InvalidPluginExecutionException(" Please Purchase the License From LANTEBEX");
            }
        }
    }

}
