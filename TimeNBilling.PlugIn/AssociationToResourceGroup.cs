/*
 * Links and unlinks worktypes between resource groups, resources and worktypes when an Associate
 * or Disassociate message runs, and refuses to remove a default worktype. After a depth check and
 * a license check, it reads the Target, Relationship and RelatedEntities input parameters and
 * branches on the target's logical name. For a resource group, it blocks removal of the group's
 * default worktype. It then finds the group's resources that share that default worktype and
 * repeats the same associate or disassociate on each of them through the resource-to-worktype
 * relationship. For a resource, it only blocks removal of the resource's own default worktype.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Xrm;

namespace TimeNBilling.PlugIn
{
  public  class AssociationToResourceGroup: IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {

            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));

            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);


                    XrmContext xrmContext = new XrmContext(service);
                    ITracingService trService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));

            // Nested executions, such as those raised by the Associate and Disassociate calls this
            // plugin makes below, arrive with Depth above 1 and return here, so the copying to
            // resources does not run again for its own calls.
            if (context.Depth > 1)
                return;
            // Each id stays Guid.Empty when the retrieved record has no privavia_defaultworktypeid
            // value.
            Guid defaultworktypeId = Guid.Empty;
            Guid defaultworktypeId_resource = Guid.Empty;

            // Set only when the Relationship parameter names one of the two worktype
            // relationships; every blocking, associate and disassociate step below requires it to
            // be true.
            bool worktypeRelation = false;

            EntityReferenceCollection relatedEntities = null;
            string LogicalName = string.Empty;

            trService.Trace("message name:" + context.MessageName);

             // A false result skips all processing and ends in the exception in the final else
             // branch.
             bool isValid = LiceneCheck.checkLicensing(service);

             if (isValid)
             {
                 if (((DataCollection<string, object>)context.InputParameters).Contains("<strong>Target</strong>"))
                 {
                     return;
                 }
                 else
                 {
                     // Target is read as an EntityReference, the form Associate and Disassociate
                     // supply; its id identifies the record whose relationships are changing.
                     EntityReference entityRef = (EntityReference)((DataCollection<string, object>)context.InputParameters)["Target"];
                     Guid ReferenceId = ((EntityReference)((DataCollection<string, object>)context.InputParameters)["Target"]).Id;
                     // Makes one pass over all input parameters: it traces each one, records the
                     // target's logical name, flags a worktype relationship and keeps the
                     // RelatedEntities collection for the loops below.
                     foreach (KeyValuePair<string, object> input in (DataCollection<string, object>)context.InputParameters)
                     {
                         trService.Trace("Key :: " + input.Key + ", Value :: " + input.Value);
                         if (input.Key == "Target")
                         {
                             trService.Trace("Key ::" + ((EntityReference)input.Value).Id);
                             LogicalName = ((EntityReference)input.Value).LogicalName;
                         }
                         if (input.Key == "Relationship")
                         {
                             trService.Trace(input.Value.ToString());
                             // Compares against the string form of the Relationship parameter, so
                             // the trailing period in these literals must match that form exactly;
                             // any other relationship leaves worktypeRelation false.
                             if (input.Value.ToString() == "privavia_privavia_resourcegroup_privavia_worktype.")
                                 worktypeRelation = true;
                             if (input.Value.ToString() == "new_privavia_resource_privavia_worktype.")
                                 worktypeRelation = true;
                         }

                         if (input.Key == "RelatedEntities")
                         {
                             relatedEntities = (EntityReferenceCollection)input.Value;
                         }
                     }

                     // In the resource-group branch, the group's default worktype is both
                     // protected from removal and used to choose which resources receive the same
                     // change.
                     if (!string.IsNullOrEmpty(LogicalName) && LogicalName == "privavia_resourcegroup")
                     {
                         Entity resourcegroup = service.Retrieve (LogicalName, ReferenceId, new Microsoft.Xrm.Sdk.Query.ColumnSet(true));
                         if (entityRef.Id != Guid.Empty)
                         {
                             if (resourcegroup.Attributes.Contains("privavia_defaultworktypeid"))
                                 defaultworktypeId = ((EntityReference)resourcegroup["privavia_defaultworktypeid"]).Id;
                             // Rejects the whole message before any resource is touched if any
                             // worktype being removed from the group is the group's default.
                             if (worktypeRelation && relatedEntities != null && context.MessageName == "Disassociate" && relatedEntities.Any(r => r.Id == defaultworktypeId))
                                 throw new InvalidPluginExecutionException("Cannot Disassociate this Worktype as it is the defaultworktype");
                             // Selects resources whose privavia_resourcegroupid is this group and
                             // whose own default worktype equals the group's, ordered by name;
                             // only resources meeting both conditions receive the change.
                             string fetchXML = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + entityRef.Id + "' /><condition attribute='privavia_defaultworktypeid' operator='eq' value='" + defaultworktypeId + "' /></filter></entity></fetch>";
                             EntityCollection entityCollection = service.RetrieveMultiple(new FetchExpression(fetchXML));
                             if (entityCollection.Entities.Count() != 0 )
                             {
                                 foreach (Entity entity in (Collection<Entity>)entityCollection.Entities)
                                 {
                                     Entity resource = entity;

                                     if (worktypeRelation)
                                     {
                                         if (relatedEntities != null)
                                         {
                                             // Each related worktype is linked to each matching
                                             // resource by a separate Associate call holding one
                                             // reference; for example, 2 matching resources and 3
                                             // worktypes give 6 calls, and an exception from any
                                             // call ends the plugin run.
                                             if (context.MessageName == "Associate")
                                             {
                                                 foreach (EntityReference relatedEntity in (Collection<EntityReference>)relatedEntities)
                                                 {
                                                     EntityReference entityReference = relatedEntity;
                                                     trService.Trace("Name :: " + entityReference.Name + ", Id :: " + entityReference.Id.ToString());
                                                     EntityReferenceCollection relatedEntities_worktype = new EntityReferenceCollection();
                                                     relatedEntities_worktype.Add(new EntityReference(privavia_worktype.EntityLogicalName, entityReference.Id));
                                                     Relationship relationship = new Relationship("new_privavia_resource_privavia_worktype");
                                                     service.Associate(privavia_resource.EntityLogicalName, resource.Id, relationship, relatedEntities_worktype);
                                                 }
                                             }
                                             // Mirrors the Associate loop with Disassociate on the
                                             // same resource-to-worktype relationship, checking
                                             // each reference against the group's default worktype
                                             // before unlinking it.
                                             if (context.MessageName == "Disassociate")
                                             {
                                                 foreach (EntityReference relatedEntity in (Collection<EntityReference>)relatedEntities)
                                                 {
                                                     EntityReference entityReference = relatedEntity;
                                                     if (entityReference.Id == defaultworktypeId)
                                                     {
                                                         throw new InvalidPluginExecutionException("Cannot Disassociate this Worktype as it is the defaultworktype");
                                                     }
                                                     trService.Trace("Name :: " + entityReference.Name + ", Id :: " + entityReference.Id.ToString());
                                                     EntityReferenceCollection relatedEntities_worktype = new EntityReferenceCollection();
                                                     relatedEntities_worktype.Add(new EntityReference(privavia_worktype.EntityLogicalName, entityReference.Id));
                                                     Relationship relationship = new Relationship("new_privavia_resource_privavia_worktype");
                                                     service.Disassociate(privavia_resource.EntityLogicalName, resource.Id, relationship, relatedEntities_worktype);
                                                 }
                                             }
                                         }
                                     }
                                 }
                             }
                         }

                     }
                     // In the resource branch, the resource is only retrieved to read its default
                     // worktype; no records are changed here.
                     if (!string.IsNullOrEmpty(LogicalName) && LogicalName == "privavia_resource")
                     {
                         Entity resource = service.Retrieve(LogicalName, ReferenceId, new Microsoft.Xrm.Sdk.Query.ColumnSet(true));
                         if (entityRef.Id != Guid.Empty)
                         {
                             if (resource.Attributes.Contains("privavia_defaultworktypeid"))
                                 defaultworktypeId_resource = ((EntityReference)resource["privavia_defaultworktypeid"]).Id;

                             if (worktypeRelation)
                             { 
                                 // On Disassociate, a related worktype equal to the resource's
                                 // default aborts the message with this exception; an Associate
                                 // passes through without changes.
                                 if (context.MessageName == "Disassociate")
                                 {
                                     foreach (EntityReference relatedEntity in (Collection<EntityReference>)relatedEntities)
                                     {
                                         EntityReference entityReference = relatedEntity;
                                         if (entityReference.Id == defaultworktypeId_resource)
                                         {
                                             throw new InvalidPluginExecutionException("Cannot Disassociate this Worktype as it is the defaultworktype");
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
                    // Thrown whenever the license check fails, so the plugin run ends with this
                    // message and none of the steps above take place.
                    throw new InvalidPluginExecutionException("Please Purchase the License From LANTEBEX");
                }
        }
    }
}
