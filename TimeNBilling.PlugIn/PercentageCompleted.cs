/*
 * Rolls a project task's completion percentage up to the records above it. The task is loaded from
 * the store by the message's primary id. The average completion of every task sharing the task's
 * project, milestone or phase is then written back to that parent. Each parent is handled
 * independently, with one aggregate FetchXML query and one single-column update. The work runs
 * only at the top call depth and only when the licence check passes.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;


namespace TimeNBilling.PlugIn
{
    public class PercentageCompleted : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {

            // Context, service factory and tracing service all come from the plugin's service
            // provider; the organization service acts as the calling user, so the lookups and
            // updates below run under that user's privileges.
            IPluginExecutionContext context = (IPluginExecutionContext)
                serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            ITracingService Trace = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // The updates issued below raise further operations at a greater depth, and returning
            // here keeps those nested calls, and any other nested ones, from running the rollup
            // again.
            if (context.Depth > 1)
                return;
            // A false licence result falls through to the exception at the end, and a licence
            // record without a flag throws inside the check itself.
            if (LiceneCheck.checkLicensing(service))
            {
                if (context.InputParameters["Target"] != null && context.InputParameters.Contains("Target"))
                {
                    var xrm = new Xrm.XrmContext(service);
                    var entity = context.InputParameters["Target"] as Entity;
                    // Reads the full stored task by the primary entity id rather than relying on
                    // the Target, which may hold only the columns in the request; a null result
                    // skips everything below.
                    var Task = xrm.privavia_projecttaskSet.SingleOrDefault(p => p.Id == context.PrimaryEntityId);
                    float completedpercentage1 = 0;
                    if (Task != null)
                    {
                        
                        Trace.Trace(" in ptask");

                        // The whole rollup, project, milestone and phase alike, runs only when the
                        // loaded task carries a completion percentage.
                        if (Task.Attributes.Contains("privavia_percentagecompleted"))
                        {
                            if (Task.Attributes.Contains("privavia_percentagecompleted"))
                                completedpercentage1 = Convert.ToSingle(Task["privavia_percentagecompleted"]);
                            else
                                completedpercentage1 = 0;
                            // Diagnostic trace showing whether the project column is present and
                            // whether its reference is non-null.
                            Trace.Trace(Task.Attributes.Contains("privavia_projectid").ToString() + "----" + (Task.GetAttributeValue<EntityReference>("privavia_projectid") != null).ToString());
                            if (Task.Contains("privavia_projectid") && Task.Attributes["privavia_projectid"] != null)
                            {
                                Trace.Trace("in project");
                                if (Task.Attributes.Contains("privavia_percentagecompleted") && Task.Attributes.Contains("privavia_projectid"))
                                {
                                    double pjcompletedpercentage = 0;
                                    // Aggregate query averaging the completion percentage over
                                    // every task of the same project, with the project id inlined
                                    // into the filter. For example, tasks at 20, 40 and 90 give an
                                    // average of 50.
                                    string Query1 = @"<fetch version='1.0' output-format='xml-platform' mapping='logical'  aggregate='true' distinct='false' >
                                                    <entity name='privavia_projecttask'>                                                      
                                                    <attribute name='privavia_percentagecompleted' alias='Avgpercentage_avg' aggregate='avg' />   
                                                     attribute name='privavia_projectid' alias='tsk' groupby='true' />
                                                     <filter type='and'>
                                                          <condition attribute='privavia_projectid' operator='eq'  value='" + ((EntityReference)Task.Attributes["privavia_projectid"]).Id + @"' />
                                                     </filter>   
                                                  </entity>
                                                </fetch>";
                                    // The aggregate query comes back as a single row holding the
                                    // aliased average.
                                    EntityCollection projectcollection = service.RetrieveMultiple(new FetchExpression(Query1));
                                    if (projectcollection != null)
                                    {
                                        // Unwraps the aliased average from the first row; the cast
                                        // requires the returned average to be a double.
                                        pjcompletedpercentage = (double)(((AliasedValue)projectcollection.Entities[0].Attributes["Avgpercentage_avg"]).Value);
                                        // Only an average of zero or more is written to the
                                        // project.
                                        if (pjcompletedpercentage >= 0)
                                        {
                                            // A fresh entity carrying only the id, logical name
                                            // and one column, so the update changes the percentage
                                            // and leaves the project's other fields untouched.
                                            Entity projectupdate = new Entity();

                                            projectupdate.Id = ((EntityReference)(Task.Attributes["privavia_projectid"])).Id;
                                            projectupdate.LogicalName = ((EntityReference)(Task.Attributes["privavia_projectid"])).LogicalName;
                                            projectupdate["privavia_percentagecompleted"] = pjcompletedpercentage;
                                            service.Update(projectupdate);
                                        }
                                    }
                                }
                            }
                            //Milestone
                            if (Task.Attributes.Contains("privavia_milestoneid"))
                            {
                                // Unlike the project branch, this one always writes to the
                                // milestone, with 0 kept if no collection is returned.
                                double msCompletedpercentage = 0;
                                // The milestone reference is read through GetAttributeValue, and
                                // its Id is taken directly from the result.
                                var milestoneId = Task.GetAttributeValue<EntityReference>("privavia_milestoneid").Id;
                                Trace.Trace("in mile");
                                // The same averaging query as for the project, filtered by
                                // milestone instead; for tasks at 10 and 30 under one milestone,
                                // 20 is written.
                                string Query1 = @"<fetch version='1.0' output-format='xml-platform' mapping='logical'  aggregate='true' distinct='false' >
                                                    <entity name='privavia_projecttask'>                                                      
                                                    <attribute name='privavia_percentagecompleted' alias='Avgpercentage_avg' aggregate='avg' />   
                                                     attribute name='privavia_projectid' alias='tsk' groupby='true' />
                                                     <filter type='and'>
                                                          <condition attribute='privavia_milestoneid' operator='eq'  value='" + milestoneId + @"' />
                                                     </filter>   
                                                  </entity>
                                                </fetch>";
                                EntityCollection milestonecollection = service.RetrieveMultiple(new FetchExpression(Query1));
                                if (milestonecollection != null)
                                    msCompletedpercentage = (double)(((AliasedValue)milestonecollection.Entities[0].Attributes["Avgpercentage_avg"]).Value);

                                Entity milestoneupdate = new Entity();
                                milestoneupdate.Id = milestoneId;
                                // The milestone's logical name is fixed here, while the project
                                // and phase branches take it from the task's reference.
                                milestoneupdate.LogicalName = "privavia_milestone";
                                milestoneupdate["privavia_percentagecompleted"] = msCompletedpercentage;
                                service.Update(milestoneupdate);

                            }
                            //Phase

                            if (Task.Attributes.Contains("privavia_phaseid"))
                            {
                                // The phase branch mirrors the milestone branch, with 0 kept if no
                                // collection is returned.
                                double phcompletedpercentage = 0;
                                // Averages completion over every task in the same phase, with the
                                // phase id inlined into the filter.
                                string Query1 = @"<fetch version='1.0' output-format='xml-platform' mapping='logical'  aggregate='true' distinct='false' >
                                                    <entity name='privavia_projecttask'>                                                      
                                                    <attribute name='privavia_percentagecompleted' alias='Avgpercentage_avg' aggregate='avg' />   
                                                     attribute name='privavia_projectid' alias='tsk' groupby='true' />
                                                     <filter type='and'>
                                                          <condition attribute='privavia_phaseid' operator='eq'  value='" + ((EntityReference)Task.Attributes["privavia_phaseid"]).Id + @"' />
                                                     </filter>   
                                                  </entity>
                                                </fetch>";
                                EntityCollection phasecollection = service.RetrieveMultiple(new FetchExpression(Query1));
                                if (phasecollection != null)
                                    phcompletedpercentage = (double)(((AliasedValue)phasecollection.Entities[0].Attributes["Avgpercentage_avg"]).Value);


                                // Builds the phase update from the task's phase reference, so its
                                // id and logical name match the lookup.
                                Entity phaseupdate = new Entity();
                                phaseupdate.Id = ((EntityReference)Task.Attributes["privavia_phaseid"]).Id;
                                phaseupdate.LogicalName = ((EntityReference)Task.Attributes["privavia_phaseid"]).LogicalName;
                                phaseupdate["privavia_percentagecompleted"] = phcompletedpercentage;
                                service.Update(phaseupdate);

                            }
                        }

                    }

                }
            }
            else
            {
                // Raised when a licence record exists but its validity flag is false, or when no
                // licence record is found.
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }
    }
}
