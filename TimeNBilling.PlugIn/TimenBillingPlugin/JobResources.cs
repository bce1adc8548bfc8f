/*
 * Guards project resource records (job resources). On create and update, it rejects a resource
 * that already appears on another resource row of the same job. On delete, it refuses removal
 * while that resource is still assigned to a task of the job. Execute stores the XRM context and
 * the working entity in thread-static fields that ValidationofResources reads, so Execute must set
 * them on the same thread before validation runs.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;

namespace TimenBillingPlugin
{
   public class JobResources : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext Context = (IPluginExecutionContext)
            serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            ITracingService Trace = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            IOrganizationService Service = factory.CreateOrganizationService(Context.UserId);
            xrmcontext = new Xrm.XrmContext(Service);
            // On Delete the Target is an entity reference, so this yields null and the entity is
            // reloaded from the store further down.
            entity = Context.InputParameters["Target"] as Entity;
            // Message names are lowercased before comparing, so any casing of create, update or
            // delete matches.
            if (Context.MessageName.ToLower() == "create")
            {

                if (entity.LogicalName == "privavia_projectresource")
                {
                    if (entity.Contains("privavia_projectid") && entity["privavia_projectid"] != null)
                    {
                        ValidationofResources(entity);
                    }


                }
            }
            if (Context.MessageName.ToLower() == "update")
            {

                if (entity.LogicalName == "privavia_projectresource")
                {
                    // The update Target carries only the changed columns, so the stored record is
                    // loaded to supply the rest.
                    var CurrentJobresource = xrmcontext.privavia_projectresourceSet.SingleOrDefault(pr => pr.Id == entity.Id);
                    if (entity.Contains("privavia_projectid") && entity["privavia_projectid"] != null)
                    {
                        // Copies the new project onto the stored record, so validation checks
                        // against the job being moved to.
                        CurrentJobresource["privavia_projectid"] = entity["privavia_projectid"];
                        ValidationofResources(CurrentJobresource);
                    }
                    else if (!entity.Contains("privavia_projectid") && CurrentJobresource.Contains("privavia_projectid") && CurrentJobresource["privavia_projectid"] != null)
                    {
                        ValidationofResources(CurrentJobresource);
                    }
                }
            }
            if (Context.MessageName.ToLower() == "delete")
            {
                // Loads the full record being deleted; it must still exist when this runs for the
                // retrieve to succeed.
                entity = Service.Retrieve(Context.PrimaryEntityName, Context.PrimaryEntityId, new Microsoft.Xrm.Sdk.Query.ColumnSet(true));
                if (entity.LogicalName == "privavia_projectresource")
                {
                    Trace.Trace("Entered");
                    Trace.Trace("Id" + entity.Id);
                    // The resource column is cast directly, so the record being deleted needs a
                    // resource set.
                    Guid resourceId = ((EntityReference)entity["privavia_resourceid"]).Id;
                    Trace.Trace("ResourceId" + resourceId);
                    if (entity.Contains("privavia_projectid") && entity["privavia_projectid"] != null)
                    {
                        CheckResourceInJobTask(((EntityReference)entity["privavia_projectid"]).Id, resourceId, Trace, Service);
                    }

                }
            }

        }

        public void ValidationofResources(Entity currententity)
        {
            // Loads the job named by the project reference on the given record.
            var job = xrmcontext.privavia_projectSet.SingleOrDefault(p => p.Id == ((EntityReference)currententity["privavia_projectid"]).Id);

            // Fetches every resource row of that job, including the row being saved when it
            // already exists.
            var ResourceList = xrmcontext.privavia_projectresourceSet.Where(jr => jr.privavia_projectid.Id == job.Id);
            foreach (var Resource in ResourceList)
            {
                // Prefers the resource from the incoming Target, which holds the new value on an
                // update that changes it, and falls back to the resource on the passed record
                // otherwise.
                if (entity.Contains("privavia_resourceid") && Resource.Contains("privavia_resourceid"))
                {
                    // Skips the row being saved by comparing ids. For example, if rows for people
                    // A and B exist on a job, saving another row for A throws, while re-saving A's
                    // own row does not.
                    if (Resource.privavia_resourceid.Id == ((EntityReference)entity["privavia_resourceid"]).Id && Resource.Id != entity.Id)
                    {
                        throw new InvalidPluginExecutionException("A Job Resources don't have a two roles based on job");
                    }
                }
                else if (Resource.Contains("privavia_resourceid") && currententity.Contains("privavia_resourceid"))
                {
                    if (Resource.privavia_resourceid.Id == ((EntityReference)currententity["privavia_resourceid"]).Id && Resource.Id != entity.Id)
                    {
                        throw new InvalidPluginExecutionException("A Job Resources don't have a two roles based on job");
                    }
                }

            }
        }

        public void CheckResourceInJobTask(Guid JobId, Guid resourceId, ITracingService Trace, IOrganizationService Service)
        {

            // Lists job task resources whose task belongs to the given job, with the job id
            // inlined into the link filter.
            String jobTaskResourcesFetch = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'>
  <entity name='privavia_jobtaskresource'>
    <attribute name='privavia_jobtaskresourceid' />
    <attribute name='privavia_resource' />
    <attribute name='privavia_name' />
    <attribute name='createdon' />
    <order attribute='privavia_name' descending='false' />
    <link-entity name='privavia_projecttask' from='privavia_projecttaskid' to='privavia_jobtask' alias='ad'>
      <filter type='and'>
        <condition attribute='privavia_projectid' operator='eq' uiname='CRM Chating' uitype='privavia_project' value='" + JobId + @"' />
      </filter>
    </link-entity>
  </entity>
</fetch>";
            Guid ResourceId = Guid.Empty;
            EntityCollection jobTaskResources = Service.RetrieveMultiple(new Microsoft.Xrm.Sdk.Query.FetchExpression(jobTaskResourcesFetch));
            // Any job task resource pointing at the same resource blocks the delete; rows without
            // a resource are ignored.
            foreach (var item in jobTaskResources.Entities)
            {
                if (item.Contains("privavia_resource"))
                {
                    ResourceId = ((EntityReference)item["privavia_resource"]).Id;
                    if (ResourceId == resourceId)
                        throw new InvalidPluginExecutionException("This Job Resource is associated to one of the job tasks");

                }
            }


        }


        /// <summary>
        /// Thread-static, so each thread has its own copy; Execute overwrites it on every call
        /// before it is used.
        /// </summary>
        [ThreadStatic] private static Xrm.XrmContext xrmcontext = null;
        /// <summary>
        /// Holds the incoming Target, or the stored record on delete, for ValidationofResources to
        /// compare against.
        /// </summary>
        [ThreadStatic] private static Entity entity = null;
    }
}
