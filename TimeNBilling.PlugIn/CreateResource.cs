/*
 * Sets up a newly created resource that has a resource group. The work types linked to that group
 * through the group/work-type intersect entity are associated with the resource through the
 * "new_privavia_resource_privavia_worktype" relationship. Every cost row whose
 * privavia_resourcegroupid equals the group is then copied into a new cost row owned by the
 * resource, keeping its cost, price and default work type. Both steps use one organization service
 * that runs as the calling user, and only after the licensing check passes.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Json;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Crm.Sdk.Messages;
namespace TimeNBilling.PlugIn
{
    public class CreateResource : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)
                serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service acts as the triggering user, so associations and created rows run under
            // that user's privileges.
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);

            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            Xrm.XrmContext xrm = new Xrm.XrmContext(service);
            // A false result from LiceneCheck.checkLicensing skips all work and ends in the
            // exception at the bottom.
            if (LiceneCheck.checkLicensing(service))
            {
                // The message name is lower-cased before comparison, so only Create, in any letter
                // case, does anything.
                if (context.MessageName.ToLower() == "create")
                {
                    Entity resource = new Entity();
                    if (context.InputParameters.Contains("Target") &&
                        context.InputParameters["Target"] is Entity)
                    {
                        resource = context.InputParameters["Target"] as Entity;
                    }

                    // A resource without a group, or with a null group lookup, gets no work types
                    // and no cost rows.
                    if (resource.Attributes.Contains("privavia_resourcegroupid") && resource.Attributes["privavia_resourcegroupid"] != null)
                    {
                       // The intersect link-entity turns the N:N relationship between work types
                       // and resource groups into a join, so the result lists the work types
                       // linked to this resource's group; distinct='true' drops duplicate rows.
                       var fetch = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='true'>
                      <entity name='privavia_worktype'>
                        <attribute name='privavia_name' /><attribute name='createdon' />
                        <attribute name='statecode' /><attribute name='ownerid' />
                        <attribute name='privavia_worktypeid' />
                        <order attribute='privavia_name' descending='false' />
                        <link-entity name='privavia_privavia_resourcegroup_privavia_worktype' from='privavia_worktypeid' to='privavia_worktypeid' visible='false' intersect='true'>
                          <link-entity name='privavia_resourcegroup' from='privavia_resourcegroupid' to='privavia_resourcegroupid' alias='ab'>
                            <filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq'  value='" + ((EntityReference)resource["privavia_resourcegroupid"]).Id + "' />" + @"</filter>
                          </link-entity>
                        </link-entity>
                      </entity>
                    </fetch>";

                        EntityCollection result = service.RetrieveMultiple(new FetchExpression(fetch));
                        // Collects references to every linked work type so they can be associated
                        // in one Associate call.
                        EntityReferenceCollection populateTO = new EntityReferenceCollection();
                        foreach (var item in result.Entities) {
                            populateTO.Add(new EntityReference("privavia_worktype", item.Id));
                        }
                        // Links the resource to all of its group's work types at once; the
                        // relationship schema name must match the one defined in the organization.
                        Relationship relatShip = new Relationship("new_privavia_resource_privavia_worktype");
                        service.Associate("privavia_resource", resource.Id, relatShip, populateTO);

                        // This query filters cost rows on privavia_resourcegroupid, unlike the
                        // per-resource queries in CreateRWTC, so it picks up the rows recorded
                        // against the group.
                        var query = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'>
                                      <entity name='privavia_resourceworktypecost'>
                                        <attribute name='privavia_name' /><attribute name='createdon' /><attribute name='privavia_defaultworktypeid' />
                                        <attribute name='statecode' /><attribute name='privavia_resourceid' />
                                        <attribute name='privavia_price' /><attribute name='ownerid' />
                                        <attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' />
                                        <order attribute='privavia_name' descending='false' />  <filter type='and'>
                                        <condition attribute='privavia_resourcegroupid' operator='eq'  value='" +
                                       ((EntityReference)resource["privavia_resourcegroupid"]).Id + "' />" + @"</filter></entity></fetch>";

                        EntityCollection prices = service.RetrieveMultiple(new FetchExpression(query));
                        tracingService.Trace("hxgcgxdf");

                        // Creates one new cost row per group-level row found; the copies point to
                        // this resource.
                        foreach (var price in prices.Entities)
                        {
                            Entity resourceWorkTypeCost = new Entity();
                            resourceWorkTypeCost.LogicalName = "privavia_resourceworktypecost";
                            // privavia_name is read from the Target without a Contains check, so
                            // the created resource must carry a name or this line throws.
                            resourceWorkTypeCost["privavia_resourceid"] = new EntityReference()
                            {
                                Id = resource.Id,
                                Name = resource.Attributes["privavia_name"].ToString(),
                                LogicalName = "privavia_resource"
                            };
                            // Cost and price are copied only when present on the source row;
                            // otherwise the new row leaves them unset.
                            if (price.Attributes.Contains("privavia_cost")) resourceWorkTypeCost["privavia_cost"] = (Money)price.Attributes["privavia_cost"];
                            if (price.Attributes.Contains("privavia_price")) resourceWorkTypeCost["privavia_price"] = (Money)price.Attributes["privavia_price"];
                            // privavia_defaultworktypeid is read without a Contains check and must
                            // be among the fetched source row's attributes.
                            resourceWorkTypeCost["privavia_defaultworktypeid"] = price.Attributes["privavia_defaultworktypeid"];
                            service.Create(resourceWorkTypeCost);
                            
                        }
                    }
                }
            }
            else
            {
                // The exception blocks creation of the resource and shows this text to the user.
                throw new InvalidPluginExecutionException(" Please Purchase the License From LANTEBEX");

            }
        }
    }
}
