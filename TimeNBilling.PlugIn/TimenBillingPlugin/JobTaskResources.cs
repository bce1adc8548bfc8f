using System;
using System.Linq;

using Microsoft.Xrm.Sdk;



namespace TimenBillingPlugin
{
   /// <summary>
   /// Same duplicate rule as JobResources, one level down: a resource may appear only once per job
   /// task.
   /// </summary>
   public class JobTaskResources : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext Context = (IPluginExecutionContext)
            serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService Service = factory.CreateOrganizationService(Context.UserId);

            xrmcontext = new Xrm.XrmContext(Service);
            entity = Context.InputParameters["Target"] as Entity;
            if (Context.MessageName.ToLower() == "create")
            {

                if (entity.LogicalName == "privavia_jobtaskresource")
                {
                    if (entity.Contains("privavia_jobtask") && entity["privavia_jobtask"] != null)
                    {
                        ValidationOfResources(entity);
                    }


                }
            }
            if (Context.MessageName.ToLower() == "update")
            {

                if (entity.LogicalName == "privavia_jobtaskresource")
                {
                    // The stored copy fills in fields that the update target leaves out.
                    var CurrentJobTaskresource = xrmcontext.privavia_jobtaskresourceSet.SingleOrDefault(jtr => jtr.Id == entity.Id);
                    if (entity.Contains("privavia_jobtask") && entity["privavia_jobtask"] != null)
                    {
                        // Validates against the task the record is moving to. A target that clears
                        // the task skips the check.
                        CurrentJobTaskresource["privavia_jobtask"] = entity["privavia_jobtask"];
                        ValidationOfResources(CurrentJobTaskresource);
                    }
                    else if (!entity.Contains("privavia_jobtask") && CurrentJobTaskresource.Contains("privavia_jobtask") && CurrentJobTaskresource["privavia_jobtask"] != null)
                    {
                        ValidationOfResources(CurrentJobTaskresource);
                    }
                }
            }

        }

        public void ValidationOfResources(Entity Currententity)
        {
            var jobtask = xrmcontext.privavia_projecttaskSet.SingleOrDefault(jb => jb.Id == ((EntityReference)Currententity["privavia_jobtask"]).Id);

            // Every resource row of the task, including the one being saved, which the Id
            // comparison below skips.
            var ResourceList = xrmcontext.privavia_jobtaskresourceSet.Where(jtr => jtr.privavia_jobtask.Id == jobtask.Id).ToList();
            foreach (var Resource in ResourceList)
            {
                // A resource in the update target takes precedence over the stored one.
                if (entity.Contains("privavia_resource"))
                {
                    if (Resource.Contains("privavia_resource"))
                    {
                        if (Resource.privavia_resource.Id == ((EntityReference)entity["privavia_resource"]).Id && Resource.Id != entity.Id)
                            throw new InvalidPluginExecutionException("A Job Task Resources dont have a two resources based on job task");
                    }

                }
                else if (Resource.Contains("privavia_resource") && Currententity.Contains("privavia_resource"))
                {
                    if (Resource.privavia_resource.Id == ((EntityReference)Currententity["privavia_resource"]).Id && Resource.Id != entity.Id)
                        throw new InvalidPluginExecutionException("A Job Task Resources dont have a two resources based on job task");
                }

            }


        }
        [ThreadStatic] private static Xrm.XrmContext xrmcontext = null;
        [ThreadStatic] private static Entity entity = null;
    }
}
