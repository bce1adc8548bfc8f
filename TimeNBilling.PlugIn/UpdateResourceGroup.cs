/*
 * Propagates permission flags from a resource group to the resource records linked to it when the
 * group is updated. Execute acts only on the update message. It reloads the group with all columns
 * and fetches the group's resources with FetchXML filtered on privavia_resourcegroupid. For each
 * resource it compares each flag's value in the pre-image registered as "preimage" with the
 * reloaded group's value, and copies only the flags that differ. A flag that did not change on the
 * group therefore leaves each resource's own setting untouched, and each resource is saved with
 * its own update call.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;


namespace TimeNBilling.PlugIn
{
    /// <summary>
    /// Plug-in class with no fields, called by the platform through IPlugin.Execute, so all state
    /// lives in locals of a single call.
    /// </summary>
    public class UpdateResourceGroup : IPlugin
    {
        /// <summary>
        /// Pulls the execution context, organization service and tracing service from the provider.
        /// It returns nothing; its only effects are the resource updates made through the service
        /// and the trace lines.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            ///Get the organization service via service factory 
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service acts as context.UserId, so the retrieves and the resource updates below
            // run with that user's privileges.
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
                
                // Typed LINQ context over the same service, used here only to look the group up by
                // id.
                var xrmContext = new Xrm.XrmContext(service);
                // Trace messages written below go to the plug-in trace log and help follow which
                // branch ran and how many resources were found.
                ITracingService trace = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
                // ToLower makes the message check case-insensitive; any other message ends the
                // call with no work done.
                if (context.MessageName.ToLower() == "update")
                {
                    Entity target = new Entity();
                    trace.Trace("Message Name:" + context.MessageName);

                    // Reloads the primary record with every column instead of reading the Target
                    // input, so flags that were not part of the update request are still present
                    // to compare.
                    target = service.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new Microsoft.Xrm.Sdk.Query.ColumnSet(true));
                    trace.Trace("logicalname:" + target.LogicalName);
                    // Any entity other than the resource group stops here.
                    if (target.LogicalName == Xrm.privavia_resourcegroup.EntityLogicalName)
                    {
                        // These hold the group's old flag values. False is the default for any
                        // flag the pre-image lacks. They are declared outside the resource loop,
                        // so a value set in one iteration stays set for the next.
                        bool preimagecanapprovetimeposting = false;
                        bool preimagecanapprovetimesheets = false;
                        bool preimagecanapproverejectexpenses = false;
                        bool preimagecantimepostforuturedates = false;
                        bool preimagecancompletestopjob = false;
                        bool preimagecancreateexpense = false;
                        bool preimagecantimepostforjob = false;
                        bool preimagecantimepostforjobtask = false;
                        bool preimagecantimepostforaccount = false;
                        bool preimagecantimepostforcontact = false;
                        bool preimagecantimepostforcase = false;
                        bool preimagecantimepostforissue = false;
                        bool preimagecanunapprovetimesheets = false;
                        bool preimagecanunapproveexpense = false;
                        // Looks the group up again by primary id; only its Id is used, to build
                        // the resource filter below.
                        Xrm.privavia_resourcegroup resgroup =  xrmContext.privavia_resourcegroupSet.Where(rg => rg.Id == context.PrimaryEntityId).FirstOrDefault();
                        trace.Trace("id:" + resgroup.Id);
                        // FetchXML returning the resources whose privavia_resourcegroupid equals
                        // this group, sorted by name; the group id is inserted as plain Guid text
                        // in the eq condition.
                        string fetchString = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'>" +
  "<entity name='privavia_resource'>" +
    "<attribute name='privavia_resourceid' />" +
    "<attribute name='privavia_name' />" +
    "<attribute name='createdon' />" +
    "<attribute name='privavia_user' />" +
    "<attribute name='statuscode' />" +
    "<attribute name='statecode' />" +
    "<attribute name='privavia_resourcegroupid' />" +
    "<attribute name='overriddencreatedon' />" +
    "<attribute name='privavia_priceperhour' />" +
    "<attribute name='modifiedon' />" +
    "<attribute name='modifiedonbehalfby' />" +
    "<attribute name='modifiedby' />" +
    "<attribute name='privavia_cantimepostforjobtask' />" +
    "<attribute name='privavia_cantimepostforjob' />" +
    "<attribute name='privavia_designationid' />" +
    "<attribute name='privavia_defaultworktypeid' />" +
    "<attribute name='createdonbehalfby' />" +
    "<attribute name='createdby' />" +
    "<attribute name='privavia_cantimepostforcontact' />" +
    "<attribute name='privavia_cantimepostforcase' />" +
    "<attribute name='privavia_cantimepostforfuturedates' />" +
    "<attribute name='privavia_cancreateexpensetimepostforothers' />" +
    "<attribute name='new_cancompletestopjobtask' />" +
    "<attribute name='privavia_cancompletestopjobtask' />" +
    "<attribute name='privavia_canapproverejecttimesheets' />" +
    "<attribute name='privavia_canapprovetimepostings' />" +
    "<attribute name='privavia_canapproverejectexpenses' />" +
    "<attribute name='privavia_cantimepostforaccount' />" +
    "<attribute name='privavia_canunapprovetimesheets' />" +
    "<attribute name='privavia_canunapproveexpenses' />" +
    "<attribute name='privavia_cantimepostforissue' />" +
    "<order attribute='privavia_name' descending='false' />" +
    "<filter type='and'>" +
      "<condition attribute='privavia_resourcegroupid' operator='eq' value='" + resgroup.Id.ToString() + "' />" +
    "</filter>" +
  "</entity>" +
"</fetch>";
                        // Each returned Entity carries the fetched attributes and its id, and is
                        // modified in place and updated inside the loop.
                        EntityCollection rs = service.RetrieveMultiple(new FetchExpression(fetchString));
                        trace.Trace("count@@:" + rs.Entities.Count());

                        // With no linked resources, nothing is written.
                        if (rs.Entities.Count() != 0)
                        {
                            foreach (Entity entity in rs.Entities)
                            {
                                Entity preimagedata = new Entity();
                                // The pre-image must be registered under the key "preimage".
                                // Without it every old value stays false, so any flag that is true
                                // on the group counts as changed and is pushed to every resource
                                // returned.
                                if (context.PreEntityImages.Contains("preimage"))
                                {
                                    // A flag is read only when the image holds that attribute;
                                    // otherwise it keeps its current value, false on the first
                                    // resource.
                                    preimagedata = context.PreEntityImages["preimage"];
                                    if (preimagedata.Attributes.Contains("privavia_canapproverejecttimepostings"))
                                        preimagecanapprovetimeposting = (bool)preimagedata["privavia_canapproverejecttimepostings"];
                                    if (preimagedata.Attributes.Contains("privavia_canapproverejecttimesheets"))
                                        preimagecanapprovetimesheets = (bool)preimagedata["privavia_canapproverejecttimesheets"];
                                    if (preimagedata.Attributes.Contains("privavia_canapproverejectexpenses"))
                                        preimagecanapproverejectexpenses = (bool)preimagedata["privavia_canapproverejectexpenses"];
                                    if (preimagedata.Attributes.Contains("privavia_cantimepostforfuturedates"))
                                        preimagecantimepostforuturedates = (bool)preimagedata["privavia_cantimepostforfuturedates"];
                                    if (preimagedata.Attributes.Contains("privavia_cancompletestopjobtasks"))
                                        preimagecancompletestopjob = (bool)preimagedata["privavia_cancompletestopjobtasks"];
                                    if (preimagedata.Attributes.Contains("privavia_cancreateexpensetimepostingsforothers"))
                                        preimagecancreateexpense = (bool)preimagedata["privavia_cancreateexpensetimepostingsforothers"];
                                    if (preimagedata.Attributes.Contains("privavia_cantimepostforjob"))
                                        preimagecantimepostforjob = (bool)preimagedata["privavia_cantimepostforjob"];
                                    if (preimagedata.Attributes.Contains("privavia_cantimepostforjobtask"))
                                        preimagecantimepostforjobtask = (bool)preimagedata["privavia_cantimepostforjobtask"];
                                    if (preimagedata.Attributes.Contains("privavia_cantimepostforaccount"))
                                        preimagecantimepostforaccount = (bool)preimagedata["privavia_cantimepostforaccount"];
                                    if (preimagedata.Attributes.Contains("privavia_timepostforcontact"))
                                        preimagecantimepostforcontact = (bool)preimagedata["privavia_timepostforcontact"];
                                    if (preimagedata.Attributes.Contains("privavia_cantimepostforcase"))
                                        preimagecantimepostforcase = (bool)preimagedata["privavia_cantimepostforcase"];
                                    if (preimagedata.Attributes.Contains("privavia_cantimepostforissue"))
                                        preimagecantimepostforissue = (bool)preimagedata["privavia_cantimepostforissue"];
                                    if (preimagedata.Attributes.Contains("privavia_canunapprovetimesheets"))
                                        preimagecanunapprovetimesheets = (bool)preimagedata["privavia_canunapprovetimesheets"];
                                    if (preimagedata.Attributes.Contains("privavia_canunapproveexpenses"))
                                        preimagecanunapproveexpense = (bool)preimagedata["privavia_canunapproveexpenses"];
                                }
                                // New values come from the reloaded group, and a flag missing from
                                // it reads as false, the same default used for the pre-image. For
                                // example, a group whose canapproverejecttimesheets is now true
                                // gives newTS true.
                                bool newTP = target.Attributes.Contains("privavia_canapproverejecttimepostings") ? target.GetAttributeValue<bool>("privavia_canapproverejecttimepostings") : false;
                                bool newTS = target.Attributes.Contains("privavia_canapproverejecttimesheets") ? target.GetAttributeValue<bool>("privavia_canapproverejecttimesheets") : false;
                                bool newEX = target.Attributes.Contains("privavia_canapproverejectexpenses") ? target.GetAttributeValue<bool>("privavia_canapproverejectexpenses") : false;
                                bool newAD = target.Attributes.Contains("privavia_cantimepostforfuturedates") ? target.GetAttributeValue<bool>("privavia_cantimepostforfuturedates") : false;
                                bool newSJ = target.Attributes.Contains("privavia_cancompletestopjobtasks") ? target.GetAttributeValue<bool>("privavia_cancompletestopjobtasks") : false;
                                bool newES = target.Attributes.Contains("privavia_cancreateexpensetimepostingsforothers") ? target.GetAttributeValue<bool>("privavia_cancreateexpensetimepostingsforothers") : false;
                                bool newJOB = target.Attributes.Contains("privavia_cantimepostforjob") ? target.GetAttributeValue<bool>("privavia_cantimepostforjob") : false;
                                bool newJOBTASK = target.Attributes.Contains("privavia_cantimepostforjobtask") ? target.GetAttributeValue<bool>("privavia_cantimepostforjobtask") : false;
                                bool newACCOUNT = target.Attributes.Contains("privavia_cantimepostforaccount") ? target.GetAttributeValue<bool>("privavia_cantimepostforaccount") : false;
                                bool newCONTACT = target.Attributes.Contains("privavia_timepostforcontact") ? target.GetAttributeValue<bool>("privavia_timepostforcontact") : false;
                                bool newCASE = target.Attributes.Contains("privavia_cantimepostforcase") ? target.GetAttributeValue<bool>("privavia_cantimepostforcase") : false;
                                bool newISSUE = target.Attributes.Contains("privavia_cantimepostforissue") ? target.GetAttributeValue<bool>("privavia_cantimepostforissue") : false;
                                bool newRejectTimeSheet = target.Attributes.Contains("privavia_canunapprovetimesheets") ? target.GetAttributeValue<bool>("privavia_canunapprovetimesheets") : false;
                                bool newRejectExpense = target.Attributes.Contains("privavia_canunapproveexpenses") ? target.GetAttributeValue<bool>("privavia_canunapproveexpenses") : false;
                                // A resource flag is written only when the old and new group
                                // values differ. Old false with new true sets true on the
                                // resource. Old true with new true writes nothing, so a value set
                                // on an individual resource survives edits to unrelated group
                                // flags.
                                if (preimagecanapprovetimeposting != newTP)
                                    entity["privavia_canapprovetimepostings"] = newTP;
                                if (preimagecanapprovetimesheets != newTS)
                                    entity["privavia_canapproverejecttimesheets"] = newTS;
                                if (preimagecanapproverejectexpenses != newEX)
                                    entity["privavia_canapproverejectexpenses"] = newEX;
                                if (preimagecantimepostforuturedates != newAD)
                                    entity["privavia_cantimepostforfuturedates"] = newAD;
                                if (preimagecancompletestopjob != newSJ)
                                    entity["privavia_cancompletestopjobtask"] = newSJ;
                                if (preimagecancreateexpense != newES)
                                    entity["privavia_cancreateexpensetimepostforothers"] = newES;
                                if (preimagecantimepostforjob != newJOB)
                                    entity["privavia_cantimepostforjob"] = newJOB;
                                if (preimagecantimepostforjobtask != newJOBTASK)
                                    entity["privavia_cantimepostforjobtask"] = newJOBTASK;
                                if (preimagecantimepostforaccount != newACCOUNT)
                                    entity["privavia_cantimepostforaccount"] = newACCOUNT;
                                if (preimagecantimepostforcontact != newCONTACT)
                                    entity["privavia_cantimepostforcontact"] = newCONTACT;
                                if (preimagecantimepostforcase != newCASE)
                                    entity["privavia_cantimepostforcase"] = newCASE;
                                if (preimagecantimepostforissue != newISSUE)
                                    entity["privavia_cantimepostforissue"] = newISSUE;
                                if (preimagecanunapprovetimesheets != newRejectTimeSheet)
                                    entity["privavia_canunapprovetimesheets"] = newRejectTimeSheet;
                                if (preimagecanunapproveexpense != newRejectExpense)
                                    entity["privavia_canunapproveexpenses"] = newRejectExpense;
                                
                                // Called for every resource in the result set, even when no flag
                                // differed and nothing was assigned above.
                                service.Update(entity);
                            }
                        }
                    }
                }
            }
        }
}
