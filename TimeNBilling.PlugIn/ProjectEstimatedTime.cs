/*
 * Recalculates a project's estimated and consumed hours when a job task is created or deleted, and
 * may refresh the project's per hour cost. After a license check, Execute loads the job task and
 * sums the project's stored hour totals. On Delete it subtracts that task's hours. It writes back
 * only non-negative results. For the ResourcewIse billing type it sets the per hour cost from the
 * calling user's resource through GetUserResource, then saves the project in one update. Errors
 * are rethrown as InvalidPluginExecutionException, and a failed license check throws a plain
 * Exception.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using System.Runtime.Serialization.Json;
using TimeNBilling.PlugIn;
using Xrm;



namespace TimeNBilling.PlugIn
{
    #region |=====================  ProjectEstimatedTime   ====================|
    //    ProjectEstimatedTime
    // 
    // This plugin runs on create and delete of a job task. It reads the project
    // estimated and consumed hours, subtracts the hours of a deleted job task,
    // and sets the project estimated time, consumed time and, for task billing,
    // the per hour cost of the current user's resource.

    #endregion

    public class ProjectEstimatedTime : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
           
            // totalEstTime and totalActTime stay 0 unless the message is Delete, so subtraction
            // happens only for deletions.
            double estValue = 0, actValue = 0,totalEstTime=0,totalActTime=0;
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            if (LiceneCheck.checkLicensing(service))
            {
                try
                {
                    XrmContext ctx = new XrmContext(service);
                    if (context.InputParameters.Contains("Target")
                    && context.InputParameters["Target"] != null)
                    {
                        // The task is read from the organization by PrimaryEntityId rather than
                        // from Target's attributes.
                        privavia_projecttask jobTask = ctx.privavia_projecttaskSet.SingleOrDefault(pt => pt.Id == context.PrimaryEntityId);

                        if (jobTask.Contains("privavia_projectid") && jobTask.Attributes["privavia_projectid"] != null)
                        {
                            Guid projectId = ((EntityReference)jobTask.Attributes["privavia_projectid"]).Id;
                            {
                                // The filter matches one project id, so the sum is that project's
                                // own value, with null counted as 0. ToList runs the query before
                                // summing in memory.
                                estValue = (double)ctx.privavia_projectSet.Where(pro => pro.privavia_projectId == projectId).ToList().Sum(est => ((est.privavia_estimatedhours != null) ? est.privavia_estimatedhours.Value : 0.0M));
                                actValue = (double)ctx.privavia_projectSet.Where(pro => pro.privavia_projectId == projectId).ToList().Sum(con => ((con.privavia_consumedhours != null) ? con.privavia_consumedhours : 0.0M)).Value;
                                if (context.MessageName == "Delete")
                                {
                                    // This fetches the same task again by PrimaryEntityId, this
                                    // time to read its hours.
                                    privavia_projecttask DeleteJobTask = ctx.privavia_projecttaskSet.
                                        SingleOrDefault(pt => pt.Id == context.PrimaryEntityId);
                                    if (DeleteJobTask.Contains("privavia_estimatedhours") && DeleteJobTask.Attributes["privavia_estimatedhours"] != null)
                                    {
                                        totalEstTime = Convert.ToDouble(DeleteJobTask.Attributes["privavia_estimatedhours"].ToString());
                                    }
                                    if (DeleteJobTask.Contains("privavia_consumedhours") && DeleteJobTask.Attributes["privavia_consumedhours"] != null)
                                    {
                                        totalActTime = Convert.ToDouble(DeleteJobTask.Attributes["privavia_consumedhours"].ToString());
                                    }
                                }
                                // Example: with project estimate 40 and deleted task estimate 8,
                                // the estimate becomes 32. A task with 0 hours changes nothing.
                                if (totalEstTime > 0)
                                {
                                    estValue = estValue - totalEstTime;
                                }
                                if (totalActTime > 0)
                                {
                                    actValue = actValue - totalActTime;
                                }
                                privavia_project project = ctx.privavia_projectSet.SingleOrDefault(p => p.Id == projectId);
                                // A negative result, for example 5 − 8 = −3, is not written, and
                                // the project keeps its previous value.
                                if (estValue >= 0)
                                {
                                    project.Attributes["privavia_estimatedhours"] = (decimal)estValue;
                                }
                                if (actValue >= 0)
                                {
                                    project.Attributes["privavia_consumedhours"] = (decimal)actValue;
                                }

                                if (project.Contains("privavia_billingtype") && project.Attributes["privavia_billingtype"] != null)
                                {

                                    // per task

                                    if (((OptionSetValue)project.Attributes["privavia_billingtype"]).Value == (int)privavia_Billingtype.ResourcewIse)
                                    {
                                        // The consumed hours attribute on the project is usually
                                        // present here, because the step above sets it whenever
                                        // actValue is not negative.
                                        if (project.Contains("privavia_consumedhours") && project.Attributes["privavia_consumedhours"] != null)
                                        {
                                            // The price arrives as a string; "0" yields a cost of
                                            // 0.
                                            decimal priceperhour = Convert.ToDecimal(GetUserResource(service, context.UserId));


                                            project.Attributes["privavia_perhourcost"] = new Money(priceperhour);

                                        }

                                    }

                                }

                                // All project changes from this run go out in this single update.
                                ctx.UpdateObject(project);
                                ctx.SaveChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the message of the original exception is kept in the rethrown one.
                    throw new InvalidPluginExecutionException(ex.Message);
                }
            }
            else
            {
                // Without a valid license no hours are recalculated, and the operation fails with
                // this exception.
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }

        /// <summary>
        /// Finds the resource whose user lookup matches UserId and returns its price per hour as a
        /// string. It returns "0" when the price is empty or when any exception occurs, since the
        /// catch swallows it.
        /// </summary>
        public static string GetUserResource(IOrganizationService service, Guid UserId)
        {
            try
            {
                XrmContext ctx = new XrmContext(service);
                // SingleOrDefault throws when several resources match, and a null result throws on
                // the next line. Both cases end in the catch and return "0".
                privavia_resource res = ctx.privavia_resourceSet.Where(R => R.privavia_user.Id == UserId).SingleOrDefault();
                if (res.privavia_priceperhour.HasValue)
                {
                    return res.privavia_priceperhour.Value.ToString();
                }

            }
            catch (Exception ex)
            { }

            return "0";
        }
    }
}
