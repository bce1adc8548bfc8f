/*
 * Runs as a Dynamics CRM plug-in when a resource record is updated and the update carries a
 * non-null resource group. If that group differs from the one in the pre-image, it writes the
 * group's permission flags into the Target entity and adjusts the resource's many-to-many work
 * type links toward the group's. It then syncs the resource's work type cost records against the
 * group's cost records by creating, updating or deleting them. All reads and writes use an
 * organization service created for the calling user, and they run only after the licensing check
 * passes; if the check fails, the plug-in throws. The code expects a pre-entity image registered
 * under the name "pre".
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Xrm;
namespace TimeNBilling.PlugIn
{
    /// <summary>
    /// Entry point the platform calls; Execute holds all of the logic, and the class has no fields
    /// or shared state.
    /// </summary>
    public class UpdateResource : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            // The execution context supplies the message name, the Target entity, the pre-image
            // and the calling user's id used below.
            IExecutionContext localcontext = (IExecutionContext)serviceProvider.GetService(typeof(IExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service is created for localcontext.UserId, so every query, create, update,
            // delete and associate below runs with that user's privileges.
            IOrganizationService service = factory.CreateOrganizationService(localcontext.UserId);
            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // The typed XrmContext is used only for the LINQ lookup of the resource group; all
            // other data access goes through the service directly.
            XrmContext context = new XrmContext(service);

            // When this check returns false, the else branch throws, so nothing is read or written
            // without it passing.
            if (LiceneCheck.checkLicensing(service))
            {

                // The message name is lowercased so "Update" matches in any casing; any other
                // message falls through and the plug-in does nothing.
                if (localcontext.MessageName.ToLower() == "update")
                {
                    // On update, Target holds only the attributes being changed, so the checks
                    // below read the pre-image for the stored values.
                    Entity target = localcontext.InputParameters["Target"] as Entity;
                    // The pre-entity image must be registered as "pre"; the change test and the
                    // name given to newly created cost records both read from it.
                    Entity preImage = localcontext.PreEntityImages["pre"];

                    // The code below runs only when this update sets a non-null resource group.
                    // Clearing the group, or updating other fields, skips both the permission copy
                    // and the cost sync.
                    if ((target.Attributes.Contains("privavia_resourcegroupid")) && ((target.Attributes["privavia_resourcegroupid"] != null)))
                    {
                        // The outer test already guarantees that Target contains the group, so
                        // this block runs when the pre-image has no group or the new value does
                        // not Equal the stored one.
                        if (((!target.Attributes.Contains("privavia_resourcegroupid") && preImage.Attributes.Contains("privavia_resourcegroupid")) || (target.Attributes.Contains("privavia_resourcegroupid") && !preImage.Attributes.Contains("privavia_resourcegroupid")) || (!target.Attributes["privavia_resourcegroupid"].Equals(preImage.Attributes["privavia_resourcegroupid"]))))
                        {
                            // Loads the full resource group record by the id in the new reference,
                            // so that its flags and optional fields can be copied.
                            var rs = from a in context.privavia_resourcegroupSet where a.Id == ((EntityReference)target.Attributes["privavia_resourcegroupid"]).Id select a;
                            Xrm.privavia_resourcegroup resourceGroup = rs.FirstOrDefault<Xrm.privavia_resourcegroup>();
                            // The eleven flags copied here are read without a Contains guard. Some
                            // names differ between the two entities, such as
                            // canapproverejecttimepostings on the group, which goes into
                            // canapprovetimepostings on the resource.
                            target["privavia_cantimepostforfuturedates"] = resourceGroup["privavia_cantimepostforfuturedates"];
                            // The numbered trace messages show in the plug-in trace log how far
                            // the copy got if a read fails partway.
                            tracingService.Trace("1");
                            target["privavia_canapprovetimepostings"] = resourceGroup["privavia_canapproverejecttimepostings"];
                            tracingService.Trace("2");
                            target["privavia_canapproverejecttimesheets"] = resourceGroup["privavia_canapproverejecttimesheets"];
                            tracingService.Trace("3");
                            target["privavia_canapproverejectexpenses"] = resourceGroup["privavia_canapproverejectexpenses"];
                            tracingService.Trace("4");
                            target["privavia_cancompletestopjobtask"] = resourceGroup["privavia_cancompletestopjobtasks"];
                            tracingService.Trace("5");
                            target["privavia_cancreateexpensetimepostforothers"] = resourceGroup["privavia_cancreateexpensetimepostingsforothers"];
                            tracingService.Trace("6"); 
                            target["privavia_cantimepostforjob"] = resourceGroup["privavia_cantimepostforjob"];
                            tracingService.Trace("7");
                            target["privavia_cantimepostforjobtask"] = resourceGroup["privavia_cantimepostforjobtask"];
                            tracingService.Trace("8");
                            target["privavia_cantimepostforaccount"] = resourceGroup["privavia_cantimepostforaccount"];
                            tracingService.Trace("9");
                            target["privavia_cantimepostforcase"] = resourceGroup["privavia_cantimepostforcase"];
                            tracingService.Trace("10");
                            target["privavia_cantimepostforcontact"] = resourceGroup["privavia_timepostforcontact"];
                            tracingService.Trace("11");
                            // From here on, each group field is copied only when the group record
                            // contains it. If it does not, Target is left without that attribute
                            // and the resource's stored value is not changed by this step.
                            if (resourceGroup.Attributes.Contains("privavia_defaultworktypeid"))
                                target["privavia_defaultworktypeid"] = resourceGroup["privavia_defaultworktypeid"];
                            tracingService.Trace("12");
                            if (resourceGroup.Attributes.Contains("privavia_canunapprovetimesheets"))
                                target["privavia_canunapprovetimesheets"] = resourceGroup["privavia_canunapprovetimesheets"];
                            tracingService.Trace("13");
                            if (resourceGroup.Attributes.Contains("privavia_canunapproveexpenses"))
                                target["privavia_canunapproveexpenses"] = resourceGroup["privavia_canunapproveexpenses"];
                            tracingService.Trace("14");
                            if (resourceGroup.Attributes.Contains("privavia_cantimepostforissue"))
                                target["privavia_cantimepostforissue"] = resourceGroup["privavia_cantimepostforissue"];

                            // FetchXML that lists the work types linked to the new resource group
                            // through the group and work type intersect entity, filtered by the
                            // group id from Target.
                            string fetchExpressionNew = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='true'>
  <entity name='privavia_worktype'>
    <attribute name='privavia_name' />
    <attribute name='createdon' />
    <attribute name='statecode' />
    <attribute name='ownerid' />
    <attribute name='privavia_worktypeid' />
    <order attribute='privavia_name' descending='false' />
    <link-entity name='privavia_privavia_resourcegroup_privavia_worktype' from='privavia_worktypeid' to='privavia_worktypeid' visible='false' intersect='true'>
      <link-entity name='privavia_resourcegroup' from='privavia_resourcegroupid' to='privavia_resourcegroupid' alias='ac'>
        <filter type='and'>
          <condition attribute='privavia_resourcegroupid' operator='eq'  value='" + ((EntityReference)target.Attributes["privavia_resourcegroupid"]).Id + @"' />
        </filter>
      </link-entity>
    </link-entity>
  </entity>
</fetch>";
                            // collectionNew holds the work types of the newly assigned group.
                            EntityCollection collectionNew = service.RetrieveMultiple(new FetchExpression(fetchExpressionNew));
                            // Same shape of query, but through the resource and work type
                            // intersect entity, filtered by this resource's id, to get its current
                            // work type links.
                            string fetchExpressionCurrent = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='true'>
  <entity name='privavia_worktype'>
    <attribute name='privavia_name' />
    <attribute name='createdon' />
    <attribute name='statecode' />
    <attribute name='ownerid' />
    <attribute name='privavia_worktypeid' />
    <order attribute='privavia_name' descending='false' />
    <link-entity name='new_privavia_resource_privavia_worktype' from='privavia_worktypeid' to='privavia_worktypeid' visible='false' intersect='true'>
      <link-entity name='privavia_resource' from='privavia_resourceid' to='privavia_resourceid' alias='ae'>
        <filter type='and'>
          <condition attribute='privavia_resourceid' operator='eq'  value='" + target.Id + @"' />
        </filter>
      </link-entity>
    </link-entity>
  </entity>
</fetch>";
                            EntityCollection collectionCurrent = service.RetrieveMultiple(new FetchExpression(fetchExpressionCurrent));
                            // worktypeReferenceNew collects links to add to the resource;
                            // worktypeReferenceExist collects links to remove.
                            EntityReferenceCollection worktypeReferenceNew = new EntityReferenceCollection();
                            EntityReferenceCollection worktypeReferenceExist = new EntityReferenceCollection();
                            // The relationship name matches the intersect entity queried in
                            // fetchExpressionCurrent, so the links removed and added are the same
                            // ones that query reads.
                            Relationship newresource_n_n = new Relationship("new_privavia_resource_privavia_worktype");
                            // Each work type goes into a list when the == test on
                            // privavia_worktypeid fails against every entry of the other
                            // collection. Group entries that fail it are queued to add, and
                            // current entries that fail it are queued to remove.
                            if (collectionNew.Entities.Count > 0)
                            {
                                foreach (Entity x in collectionNew.Entities)
                                {
                                    Entity w = x;
                                    Boolean found = false;
                                    foreach (Entity y in collectionCurrent.Entities)
                                    {
                                        if (w.Attributes["privavia_worktypeid"] == y.Attributes["privavia_worktypeid"])
                                            found = true;
                                    }

                                    if (!found)
                                        worktypeReferenceNew.Add(new EntityReference("privavia_worktype", (Guid)w.Attributes["privavia_worktypeid"]));

                                }



                                foreach (Entity x in collectionCurrent.Entities)
                                {
                                    Entity z = x;
                                    Boolean found = false;
                                    foreach (Entity y in collectionNew.Entities)
                                    {
                                        if (z.Attributes["privavia_worktypeid"] == y.Attributes["privavia_worktypeid"])
                                            found = true;
                                    }

                                    if (!found)
                                        worktypeReferenceExist.Add(new EntityReference("privavia_worktype", (Guid)z.Attributes["privavia_worktypeid"]));

                                }

                            }

                            // If the group has no work types, every current link of the resource
                            // is queued for removal and nothing is added.
                            if (collectionNew.Entities.Count == 0 && collectionCurrent.Entities.Count > 0)
                            {
                                foreach (Entity x in collectionCurrent.Entities)
                                {
                                    worktypeReferenceExist.Add(new EntityReference("privavia_worktype", (Guid)x.Attributes["privavia_worktypeid"]));
                                }
                            }

                            // Removal runs before association. Both calls run even when their
                            // lists are empty.
                            service.Disassociate("privavia_resource", target.Id, newresource_n_n, worktypeReferenceExist);
                            service.Associate("privavia_resource", target.Id, newresource_n_n, worktypeReferenceNew);
                        }



                        // Group-level costs and resource-level costs are both stored as
                        // privavia_resourceworktypecost records. This query selects the ones tied
                        // to the resource group, and the next query selects the ones tied to the
                        // resource.
                        string groupWorkTypeCostsFetch = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'>
  <entity name='privavia_resourceworktypecost'>
    <attribute name='privavia_name' />
    <attribute name='createdon' />
    <attribute name='privavia_defaultworktypeid' />
    <attribute name='statecode' />
    <attribute name='privavia_resourceid' />
    <attribute name='privavia_price' />
    <attribute name='ownerid' />
    <attribute name='privavia_cost' />
    <attribute name='privavia_resourceworktypecostid' />
    <order attribute='privavia_name' descending='false' />
    <filter type='and'>
      <condition attribute='privavia_resourcegroupid' operator='eq'  value='" + ((EntityReference)target.Attributes["privavia_resourcegroupid"]).Id + @"' />
    </filter>
  </entity>
</fetch>";

                        // The resource's own cost records, matched against the group's records by
                        // default work type.
                        string resourceWorkTypeCostsFetch = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'>
  <entity name='privavia_resourceworktypecost'>
    <attribute name='privavia_name' />
    <attribute name='createdon' />
    <attribute name='privavia_defaultworktypeid' />
    <attribute name='statecode' />
    <attribute name='privavia_resourceid' />
    <attribute name='privavia_price' />
    <attribute name='ownerid' />
    <attribute name='privavia_cost' />
    <attribute name='privavia_resourceworktypecostid' />
    <order attribute='privavia_name' descending='false' />
    <filter type='and'>
      <condition attribute='privavia_resourceid' operator='eq' value='" + target.Id + @"' />
    </filter>
  </entity>
</fetch>";


                        // Both queries run on every update that sets a group, whether or not the
                        // group changed, so cost records are re-synced each time.
                        EntityCollection groupWorkTypeCosts = service.RetrieveMultiple(new FetchExpression(groupWorkTypeCostsFetch));
                        EntityCollection resourceWorkTypeCosts = service.RetrieveMultiple(new FetchExpression(resourceWorkTypeCostsFetch));
                        if (groupWorkTypeCosts.Entities.Count > 0)
                        {
                            foreach (Entity x in groupWorkTypeCosts.Entities)
                            {
                                Boolean found = false;
                                // new Guid() is Guid.Empty; it is read only when a match sets
                                // found.
                                Guid foundResourceWorkCostId = new Guid();
                                if (resourceWorkTypeCosts.Entities.Count > 0)
                                {
                                    foreach (Entity y in resourceWorkTypeCosts.Entities)
                                    {
                                        // A match means the same default work type id on both
                                        // records. If several resource records match, the last one
                                        // in the collection supplies foundResourceWorkCostId.
                                        if (((EntityReference)x.Attributes["privavia_defaultworktypeid"]).Id == ((EntityReference)y.Attributes["privavia_defaultworktypeid"]).Id)
                                        {
                                            found = true;
                                            foundResourceWorkCostId = y.Id;
                                        }
                                    }
                                }

                                // No resource record has this work type, so a new cost record is
                                // created for the resource from the group record.
                                if (!found)//create
                                {
                                    Entity ResourceWorkCost = new Entity();
                                    ResourceWorkCost.LogicalName = "privavia_resourceworktypecost";
                                    // The lookup's Name comes from the pre-image, so privavia_name
                                    // must be in the "pre" image.
                                    ResourceWorkCost.Attributes["privavia_resourceid"] = new EntityReference { Id = target.Id, Name = preImage.Attributes["privavia_name"].ToString(), LogicalName = "privavia_resource" };
                                    if (x.Attributes.Contains("privavia_cost"))
                                        ResourceWorkCost.Attributes["privavia_cost"] = (Money)x.Attributes["privavia_cost"];
                                    if (x.Attributes.Contains("privavia_price"))
                                        ResourceWorkCost.Attributes["privavia_price"] = (Money)x.Attributes["privavia_price"];
                                    ResourceWorkCost.Attributes["privavia_defaultworktypeid"] = x.Attributes["privavia_defaultworktypeid"];

                                    service.Create(ResourceWorkCost);
                                }

                                // For an existing record, a group without a cost writes Money(0),
                                // while a group without a price leaves the resource's price
                                // unchanged.
                                if (found)//Update Existing
                                {
                                    Entity ResourceWorkCost = new Entity();
                                    ResourceWorkCost.LogicalName = "privavia_resourceworktypecost";
                                    ResourceWorkCost.Id = foundResourceWorkCostId;
                                    if (x.Attributes.Contains("privavia_cost"))
                                        ResourceWorkCost.Attributes["privavia_cost"] = (Money)x.Attributes["privavia_cost"];
                                    else
                                        ResourceWorkCost.Attributes["privavia_cost"] = new Money(0);

                                    if (x.Attributes.Contains("privavia_price"))
                                        ResourceWorkCost.Attributes["privavia_price"] = (Money)x.Attributes["privavia_price"];
                                    service.Update(ResourceWorkCost);
                                }
                            }

                            // Here delete is true when a match exists, so a resource cost record
                            // is deleted only when no group record shares its default work type.
                            foreach (Entity x in resourceWorkTypeCosts.Entities)
                            {
                                Boolean delete = false;
                                foreach (Entity y in groupWorkTypeCosts.Entities)
                                {
                                    if (((EntityReference)x.Attributes["privavia_defaultworktypeid"]).Id == ((EntityReference)y.Attributes["privavia_defaultworktypeid"]).Id)
                                        delete = true;
                                }
                                if (!delete)//delete resourceworktypecost
                                {
                                    service.Delete("privavia_resourceworktypecost", x.Id);
                                }

                            }
                        }

                        // When the group has no cost records, every cost record of the resource is
                        // deleted.
                        if (groupWorkTypeCosts.Entities.Count == 0 && resourceWorkTypeCosts.Entities.Count > 0)
                        {
                            foreach (Entity y in resourceWorkTypeCosts.Entities)
                            {
                                service.Delete("privavia_resourceworktypecost", y.Id);
                            }

                        }
                    }

                }




            }
            else
            {
                // Throwing InvalidPluginExecutionException shows this message to the caller and
                // cancels the update.
                throw new InvalidPluginExecutionException("Please Purchase the License From Example Vendor");
            }
        }
    }
}
