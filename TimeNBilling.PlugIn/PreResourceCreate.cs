/*
 * When a resource record is created, copies permission flags and a default work type from its
 * resource group onto it. Execute checks the licence first, then reads Target and loads the
 * referenced resource group through an early-bound XrmContext. It assigns each group attribute to
 * the matching resource attribute in Target. Without a licence it throws an
 * InvalidPluginExecutionException, which cancels the create.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using System;
using System.Linq;
using Microsoft.Xrm.Sdk.Client;
using Xrm;
using System.Linq.Expressions;
namespace TimeNBilling.PlugIn
{
    public class PreResourceCreate : IPlugin
    {
       
            public void Execute(IServiceProvider serviceProvider)
            {
                // Obtain the execution context service.
                IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

                // Obtain the organization service reference.
                IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));

                IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
                ITracingService trace = (ITracingService)serviceProvider.GetService(typeof(ITracingService));

                XrmContext ctx = new XrmContext(service);


                // The licence is checked before the depth test, so nested creates also fail
                // without a licence.
                if (LiceneCheck.checkLicensing(service))
                {
                    //recover the sdk message target configured in the sdk message processing step
                    if (context.Depth > 1)
                        return;
                    Entity target = context.InputParameters["Target"] as Entity;

                    // Resources created without a group keep whatever flags the caller supplied.
                    if (target.Attributes.Contains("privavia_resourcegroupid") && target.Attributes["privavia_resourcegroupid"] != null)
                    {
                        var resourceGroup = (from r in ctx.privavia_resourcegroupSet
                                       where r.Id.Equals(((EntityReference)target.Attributes["privavia_resourcegroupid"]).Id)
                                       select r).FirstOrDefault();

                        // The Entity indexer throws when an attribute is absent from the retrieved
                        // group, so every copied field except the default work type must hold a
                        // value on the group. Group and resource field names differ in several
                        // pairs, for example canapproverejecttimepostings feeds
                        // canapprovetimepostings.
                        target["privavia_cantimepostforfuturedates"] = resourceGroup["privavia_cantimepostforfuturedates"];
                        // The numbered traces mark progress, so the last number written to the
                        // trace log shows which copy succeeded last before a failure.
                        trace.Trace("1", new object[0]);
                        target["privavia_canapprovetimepostings"] = resourceGroup["privavia_canapproverejecttimepostings"];
                        trace.Trace("2", new object[0]);
                        target["privavia_canapproverejecttimesheets"] = resourceGroup["privavia_canapproverejecttimesheets"];
                        trace.Trace("3", new object[0]);
                        target["privavia_canapproverejectexpenses"] = resourceGroup["privavia_canapproverejectexpenses"];
                        trace.Trace("4", new object[0]);
                        target["privavia_cancompletestopjobtask"] = resourceGroup["privavia_cancompletestopjobtasks"];
                        trace.Trace("5", new object[0]);
                        target["privavia_cancreateexpensetimepostforothers"] = resourceGroup["privavia_cancreateexpensetimepostingsforothers"];
                        trace.Trace("6", new object[0]);
                        target["privavia_cantimepostforjob"] = resourceGroup["privavia_cantimepostforjob"];
                        trace.Trace("7", new object[0]);
                        target["privavia_cantimepostforjobtask"] = resourceGroup["privavia_cantimepostforjobtask"];
                        trace.Trace("8", new object[0]);
                        target["privavia_cantimepostforaccount"] = resourceGroup["privavia_cantimepostforaccount"];
                        trace.Trace("9", new object[0]);
                        target["privavia_cantimepostforcase"] = resourceGroup["privavia_cantimepostforcase"];
                        trace.Trace("10", new object[0]);
                        target["privavia_cantimepostforcontact"] = resourceGroup["privavia_timepostforcontact"];
                        trace.Trace("11", new object[0]);
                        // Only the default work type is guarded with Contains, and it becomes null
                        // on the resource when the group has none.
                        target["privavia_defaultworktypeid"] = resourceGroup.Contains("privavia_defaultworktypeid") ? resourceGroup["privavia_defaultworktypeid"] : null;
                        target["privavia_canunapprovetimesheets"] = resourceGroup["privavia_canunapprovetimesheets"];
                        trace.Trace("12", new object[0]);
                        // These last two copies come after trace 12 with no marker of their own,
                        // so a failure in either still shows 12 as the final trace.
                        target["privavia_canunapproveexpenses"] = resourceGroup["privavia_canunapproveexpenses"];
                        target["privavia_cantimepostforissue"] = resourceGroup["privavia_cantimepostforissue"];

                    }
                }
                else
                {
                    // InvalidPluginExecutionException returns its message to the caller and
                    // cancels the create.
                    throw new InvalidPluginExecutionException(" Please Purchase the License From LANTEBEX");
                }
                
            }
        
    }
}
