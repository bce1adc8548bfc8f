/*
 * Keeps per-resource cost rows (privavia_resourceworktypecost) in step with a record that carries
 * a resource group, a default work type, a cost and a price. On Create it adds one cost row for
 * each resource in the group. On Update it compares the stored record with the "Preimage"
 * pre-entity image. It rewrites the matching rows of the group's resources and, when the group
 * changes, moves the rows from the old group's resources to the new group's. On Delete it removes
 * the rows of the group's resources whose work type matches. Every query and write goes through
 * one organization service that runs as the calling user, and all work waits for the licensing
 * check.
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
    /// <summary>
    /// Runs for Create, Update and Delete of the record named by the context's PrimaryEntityName;
    /// the message name picks which of the three branches below runs.
    /// </summary>
    public class CreateRWTC : IPlugin
    {
        /// <summary>
        /// Reads the record's group, work type, cost and price first, then runs the branch for the
        /// message. Each branch fetches the group's resources with FetchXML, then each resource's
        /// cost rows, and creates, updates or deletes rows one service call at a time.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)
                serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service acts as the user who triggered the message, so that user's privileges
            // govern every read and write below.
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            Xrm.XrmContext xrm = new Xrm.XrmContext(service);
            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // This code itself creates, updates and deletes records, and other plugins may do the
            // same. Any run at depth 2 or more comes from such nested calls, so it returns at once
            // and only directly triggered messages are processed.
            if (context.Depth > 1)
                return;

            // When LiceneCheck.checkLicensing returns false, nothing is touched and the else
            // branch at the end throws.
            if (LiceneCheck.checkLicensing(service))
            {
                Guid resourceGroupid = Guid.Empty;
                Guid defWorktypeId = Guid.Empty;
                // Stays an empty entity with Id Guid.Empty unless one of the two blocks below
                // fills it, and the Id check further down then skips all work.
                Entity groupWorkTypeCost = new Entity();
                if (context.MessageName == "Create" || context.MessageName == "Delete")
                {
                    if (context.InputParameters.Contains("Target") &&
                        context.InputParameters["Target"] is Entity)
                    {
                        groupWorkTypeCost = context.InputParameters["Target"] as Entity;
                    }
                }
                // For Update and Delete the stored record is read with all columns, so the group,
                // work type, cost and price below come from the database copy rather than from the
                // Target. For Delete this replaces whatever the block above set.
                if (context.MessageName == "Update" || context.MessageName == "Delete")
                {
                    groupWorkTypeCost = service.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));
                }
                // Only a record with a non-empty Id is processed.
                if (groupWorkTypeCost.Id != Guid.Empty)
                {
                    // A missing lookup leaves Guid.Empty. The Update branch treats Guid.Empty as
                    // "not supplied" and falls back to the pre-image value.
                    resourceGroupid = groupWorkTypeCost.Attributes.Contains("privavia_resourcegroupid") ? groupWorkTypeCost.GetAttributeValue<EntityReference>("privavia_resourcegroupid").Id : Guid.Empty;
                    defWorktypeId = groupWorkTypeCost.Attributes.Contains("privavia_defaultworktypeid") ? groupWorkTypeCost.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                    Money cost = new Money();
                    if (groupWorkTypeCost.Attributes.Contains("privavia_cost"))
                        cost = (Money)groupWorkTypeCost["privavia_cost"];
                    // Convert.ToString returns an empty string for null, so a privavia_cost
                    // attribute that is present but null is replaced by Money(0). That prevents a
                    // null dereference on .Value. A new Money() already has Value 0, so a missing
                    // attribute also yields 0.
                    string resourceCost = Convert.ToString(cost);
                    if (resourceCost == string.Empty)
                        cost = new Money(0);
                    decimal costAmount = cost.Value;
                    Money price = new Money();
                    if (groupWorkTypeCost.Attributes.Contains("privavia_price"))
                        price = (Money)groupWorkTypeCost["privavia_price"];
                    // Same null guard as for cost: a null privavia_price becomes Money(0), so
                    // priceAmount is 0 rather than an exception.
                    string resourcePrice = Convert.ToString(price);
                    if (resourcePrice == string.Empty)
                        price = new Money(0);
                    decimal priceAmount = price.Value;
                    tracingService.Trace("Message Name:" + context.MessageName);
                    
                    // Create adds one new cost row for every resource whose
                    // privavia_resourcegroupid equals the record's group. Each row copies the
                    // record's cost, price and default work type.
                    if (context.MessageName == "Create")
                    {
                        // The group Guid is concatenated into the filter value in its standard
                        // hyphenated text form.
                        string groupResourcesQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + resourceGroupid + "' /></filter></entity></fetch>";
                        EntityCollection groupResources = service.RetrieveMultiple(new FetchExpression(groupResourcesQuery));
                        if (groupResources.Entities.Count() != 0)
                        {
                            // j advances in step with the foreach, so groupResources.Entities[j]
                            // is always the same entity as item.
                            int j = 0;
                            foreach (var item in groupResources.Entities)
                            {
                                Entity resourceWorkTypeCost = new Entity("privavia_resourceworktypecost");
                                resourceWorkTypeCost["privavia_resourceid"] = new EntityReference("privavia_resource", groupResources.Entities[j].Id);
                                resourceWorkTypeCost["privavia_cost"] = (new Money(costAmount));
                                resourceWorkTypeCost["privavia_price"] = (new Money(priceAmount));
                                resourceWorkTypeCost["privavia_defaultworktypeid"] = (new EntityReference("privavia_worktype", defWorktypeId));
                                service.Create(resourceWorkTypeCost);
                                j++;

                            }

                        }
                    }
                    // Update needs the pre-entity image registered under the exact name
                    // "Preimage"; without it none of the Update work runs. Old values are taken
                    // from the image, and new values from the retrieved record.
                    if (context.MessageName == "Update")
                    {
                        Guid oldPreResourceGrup = Guid.Empty;
                        Guid oldPreResourceWType = Guid.Empty;
                        bool resourceGrpChange = false;
                        bool resourceWTChange = false;
                        bool resourceCostch = false;
                        bool resoucePriceCh = false;
                        Guid resourceGroup = Guid.Empty;
                        Guid updatedWorkTypeId = Guid.Empty;
                        Money oldCost = new Money();
                        Money oldPrice = new Money();
                        decimal oldPreCost = 0;
                        decimal oldPrePrice = 0;
                        decimal updatedCost = 0;
                        decimal updatedPrice = 0;
                        Entity workTypeCost = new Entity();
                        // Cost and price missing from the image count as 0, while a missing group
                        // or work type stays Guid.Empty. An image without a work type therefore
                        // matches only cost rows that also lack one.
                        if (context.PreEntityImages.Contains("Preimage"))
                        {
                            workTypeCost = context.PreEntityImages["Preimage"];
                            if (workTypeCost.Contains("privavia_resourcegroupid")) oldPreResourceGrup = ((EntityReference)workTypeCost["privavia_resourcegroupid"]).Id;
                            if (workTypeCost.Contains("privavia_defaultworktypeid")) oldPreResourceWType = ((EntityReference)workTypeCost["privavia_defaultworktypeid"]).Id;
                            if (workTypeCost.Contains("privavia_cost")) oldCost = (Money)workTypeCost["privavia_cost"];
                            else
                                oldCost = new Money(0);
                            oldPreCost = oldCost.Value;
                            if (workTypeCost.Contains("privavia_price")) oldPrice = (Money)workTypeCost["privavia_price"];
                            else
                                oldPrice = new Money(0);
                            oldPrePrice = oldPrice.Value;
                            // The updated value is always the current value: when they differ it
                            // takes costAmount, and when equal oldPreCost already equals it.
                            // Example: old 50 and new 60 sets resourceCostch and gives updatedCost
                            // 60. Old 60 and new 60 leaves the flag false and gives 60.
                            if (oldPreCost != costAmount) resourceCostch = true;
                            if (resourceCostch) updatedCost = costAmount;
                            else
                                updatedCost = oldPreCost;
                            if (oldPrePrice != priceAmount) resoucePriceCh = true;
                            if (resoucePriceCh) updatedPrice = priceAmount;
                            else
                                updatedPrice = oldPrePrice;
                            // An empty group on the retrieved record is treated as unchanged, so
                            // resourceGroup keeps the pre-image group and resourceGrpChange stays
                            // false.
                            if (resourceGroupid != Guid.Empty)
                            {
                                if (oldPreResourceGrup != resourceGroupid) resourceGrpChange = true;
                                if (resourceGrpChange) resourceGroup = resourceGroupid;
                                else
                                    resourceGroup = oldPreResourceGrup;
                            }
                            else
                                resourceGroup = oldPreResourceGrup;

                            // The work type follows the same rule: an empty current value keeps
                            // the old one and leaves resourceWTChange false.
                            if (defWorktypeId != Guid.Empty)
                            {
                                if (oldPreResourceWType != defWorktypeId) resourceWTChange = true;
                                if (resourceWTChange) updatedWorkTypeId = defWorktypeId;
                                else
                                    updatedWorkTypeId = oldPreResourceWType;
                            }
                            else
                                updatedWorkTypeId = oldPreResourceWType;
                            // A change to cost, price or work type rewrites, for every resource in
                            // resourceGroup, each cost row whose work type equals the old work
                            // type. A group change alone does not enter this block.
                            if (resoucePriceCh || resourceCostch || resourceWTChange)
                            {
                                #region costAndPriceAndWorkType
                                // resourceGroup is the new group if it changed, otherwise the old
                                // one. When the group changed too, this pass updates rows of the
                                // new group's resources, and the group-change block below handles
                                // them again.
                                string groupResourcesQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + resourceGroup + "' /></filter></entity></fetch>";
                                EntityCollection groupResources = service.RetrieveMultiple(new FetchExpression(groupResourcesQuery));
                                if (groupResources.Entities.Count() != 0)
                                {
                                    int j = 0;
                                    foreach (var item in groupResources.Entities)
                                    {
                                        // Cost rows are found per resource by privavia_resourceid,
                                        // one query per resource. The cost of this pass grows with
                                        // the number of resources in the group.
                                        string workTypeCostsQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='privavia_defaultworktypeid' /><attribute name='privavia_resourceid' /><attribute name='privavia_price' /><attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_resourcegroupid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value= '" + item.Id + "' /></filter></entity></fetch>";
                                        EntityCollection workTypeCosts = service.RetrieveMultiple(new FetchExpression(workTypeCostsQuery));
                                        if (workTypeCosts.Entities.Count() != 0)
                                        {
                                            foreach (var item2 in workTypeCosts.Entities)
                                            {
                                                workTypeCost = item2;
                                                Guid workType = workTypeCost.Attributes.Contains("privavia_defaultworktypeid") ? workTypeCost.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                                                // Only rows still on the old work type are
                                                // rewritten. Other work types a resource has are
                                                // left alone.
                                                if (workType == oldPreResourceWType)
                                                {
                                                    // The row already belongs to this resource, since it
                                                    // was fetched by item.Id and Entities[j] is item.
                                                    // Setting the lookup again leaves its owner
                                                    // unchanged.
                                                    workTypeCost["privavia_resourceid"] = (new EntityReference("privavia_resource", groupResources.Entities[j].Id));
                                                    workTypeCost["privavia_cost"] = (new Money(updatedCost));
                                                    workTypeCost["privavia_price"] = (new Money(updatedPrice));
                                                    workTypeCost["privavia_defaultworktypeid"] = (new EntityReference("privavia_worktype", updatedWorkTypeId));
                                                    service.Update(workTypeCost);
                                                }
                                            }
                                        }
                                        j++;
                                    }
                                }
                                #endregion
                            }
                            // The second operand is only true when the first already is, so this
                            // block runs exactly when the group changed.
                            if (resourceGrpChange || (resourceGrpChange && resourceWTChange))
                            {
                                #region newRG
                                // For each resource in the new group: if it already has a cost row
                                // on the new work type, that row gets the updated cost, price and
                                // work type; otherwise a new row is created.
                                string newGroupResourcesQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + resourceGroupid + "' /></filter></entity></fetch>";
                                EntityCollection newGroupResources = service.RetrieveMultiple(new FetchExpression(newGroupResourcesQuery));
                                if (newGroupResources.Entities.Count() != 0)
                                {
                                    foreach (var item in newGroupResources.Entities)
                                    {
                                        string workTypeCostsQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='privavia_defaultworktypeid' /><attribute name='privavia_resourceid' /><attribute name='privavia_price' /><attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_resourcegroupid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value= '" + item.Id + "' /></filter></entity></fetch>";
                                        EntityCollection workTypeCosts = service.RetrieveMultiple(new FetchExpression(workTypeCostsQuery));
                                        // GetAttributeValue returns null for a missing lookup, and
                                        // the null-conditional maps that to Guid.Empty. Rows
                                        // without a work type therefore count as matching only
                                        // when defWorktypeId is also empty.
                                        if (workTypeCosts.Entities.Any(e => (e.GetAttributeValue<EntityReference>("privavia_defaultworktypeid")?.Id ?? Guid.Empty) == defWorktypeId))
                                        {
                                            foreach (var item2 in workTypeCosts.Entities)
                                            {
                                                workTypeCost = item2;
                                                Guid DefWT = workTypeCost.Attributes.Contains("privavia_defaultworktypeid") ? workTypeCost.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                                                if (DefWT == defWorktypeId)
                                                {
                                                    workTypeCost["privavia_resourceid"] = (new EntityReference("privavia_resource", item.Id));
                                                    workTypeCost["privavia_cost"] = (new Money(updatedCost));
                                                    workTypeCost["privavia_price"] = (new Money(updatedPrice));
                                                    workTypeCost["privavia_defaultworktypeid"] = (new EntityReference("privavia_worktype", updatedWorkTypeId));
                                                    service.Update(workTypeCost);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Resources in the new group that have no row for the
                                            // work type get a fresh row with the updated cost and
                                            // price.
                                            Entity resourceWorkTypeCost = new Entity("privavia_resourceworktypecost");
                                            resourceWorkTypeCost["privavia_resourceid"] = (new EntityReference("privavia_resource", item.Id));
                                            resourceWorkTypeCost["privavia_cost"] = (new Money(updatedCost));
                                            resourceWorkTypeCost["privavia_price"] = (new Money(updatedPrice));
                                            resourceWorkTypeCost["privavia_defaultworktypeid"] = (new EntityReference("privavia_worktype", defWorktypeId));
                                            service.Create(resourceWorkTypeCost);

                                        }
                                    }
                                    #region oldRG
                                    // Deletes, for each resource of the old group, the rows on the
                                    // old work type. It sits inside the new-group count check, so
                                    // nothing is deleted when the new group has no resources.
                                    string oldGroupResourcesQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + oldPreResourceGrup + "' /></filter></entity></fetch>";
                                    EntityCollection oldGroupResources = service.RetrieveMultiple(new FetchExpression(oldGroupResourcesQuery));
                                    if (oldGroupResources.Entities.Count() != 0)
                                    {
                                        foreach (var item in oldGroupResources.Entities)
                                        {
                                            string workTypeCostsQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='privavia_defaultworktypeid' /><attribute name='privavia_resourceid' /><attribute name='privavia_price' /><attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_resourcegroupid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value= '" + item.Id + "' /></filter></entity></fetch>";
                                            EntityCollection workTypeCosts = service.RetrieveMultiple(new FetchExpression(workTypeCostsQuery));
                                            if (workTypeCosts.Entities.Count() != 0)
                                            {
                                                foreach (var item2 in workTypeCosts.Entities)
                                                {
                                                    workTypeCost = item2;
                                                    Guid workType = workTypeCost.Attributes.Contains("privavia_defaultworktypeid") ? workTypeCost.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                                                    // Rows on other work types survive, so a resource in
                                                    // the old group keeps its unrelated costs.
                                                    if (workType == oldPreResourceWType)
                                                    {
                                                        service.Delete("privavia_resourceworktypecost", workTypeCost.Id);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    #endregion
                                }
                                #endregion
                            }

                        }
                    }
                    // Delete removes, for every resource in the record's group, each cost row
                    // whose work type equals the record's default work type. Group and work type
                    // come from the record retrieved above.
                    if (context.MessageName == "Delete")
                    {
                        Entity workTypeCost = new Entity();
                        // One resource query, then one cost-row query per resource; the deletes
                        // are issued one row at a time inside the nested loops.
                        string groupResourcesQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + resourceGroupid + "' /></filter></entity></fetch>";
                        EntityCollection groupResources = service.RetrieveMultiple(new FetchExpression(groupResourcesQuery));
                        if (groupResources.Entities.Count() != 0)
                        {
                            foreach (var item in groupResources.Entities)
                            {
                                string workTypeCostsQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='privavia_defaultworktypeid' /><attribute name='privavia_resourceid' /><attribute name='privavia_price' /><attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_resourcegroupid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value= '" + item.Id + "' /></filter></entity></fetch>";
                                EntityCollection workTypeCosts = service.RetrieveMultiple(new FetchExpression(workTypeCostsQuery));
                                if (workTypeCosts.Entities.Count() != 0)
                                {
                                    foreach (var item2 in workTypeCosts.Entities)
                                    {
                                        workTypeCost = item2;
                                        Guid DefWT = workTypeCost.Attributes.Contains("privavia_defaultworktypeid") ? workTypeCost.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                                        // A record with no default work type has defWorktypeId
                                        // Guid.Empty. In that case only cost rows that also lack a
                                        // work type are deleted.
                                        if (DefWT == defWorktypeId)
                                        {

                                            service.Delete("privavia_resourceworktypecost", workTypeCost.Id);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            else
            {
                // Throwing InvalidPluginExecutionException makes the platform reject the
                // triggering message and show this text to the user.
                throw new InvalidPluginExecutionException("Please Purchase the License From LANTEBEX");

            }
        }
    }
}
