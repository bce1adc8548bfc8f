/*
 * Before a job task update is saved, this fills the task's billing fields from its linked billing
 * information record. Execute reads the Target and an optional "Pre" image. When billing
 * information is present and override is off, it loads that record through XrmContext. It then
 * writes the billing type, per hour cost and fixed cost into Target, so they are saved with the
 * same update. When the update clears the billing information, the task is switched to overridden
 * instead.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using System.Runtime.Serialization.Json;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Xrm;


namespace TimeNBilling.PlugIn
{
    #region |=====================  Pre Update Job Task   ====================|
    //    Pre Update Job Task
    // 
    // When billing information is set on a job task and not overridden, this plugin
    // copies its billing type, per hour cost and fixed cost to the job task.
    // When no billing information is set, the job task is marked as overridden.

    #endregion
    public class PreUpdateOfJobTask : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            // A depth above 1 means another plugin or workflow started this update, so nested runs
            // return before any change is made.
            if (context.Depth > 1)
                return;
            Entity target = context.InputParameters["Target"] as Entity;
            // An empty Entity stands in when no "Pre" image is registered, so the ContainsKey
            // check below simply fails instead of throwing.
            Entity preEntity = new Entity();
            if (context.PreEntityImages.Contains("Pre"))
                preEntity = context.PreEntityImages["Pre"];
            XrmContext ctx = new XrmContext(service);
            privavia_billinginformation info = new privavia_billinginformation();

            if (target.Attributes.ContainsKey("privavia_billinginformation") && target.Attributes["privavia_billinginformation"] != null)
            {
                // Taken when override was false before and the update does not set it to true.
                // GetAttributeValue<bool> yields false when the flag is absent from Target, so an
                // update that leaves the flag alone still copies billing values.
                if (preEntity.Attributes.ContainsKey("privavia_overridebillinginformation") && !(bool)preEntity["privavia_overridebillinginformation"] && !target.GetAttributeValue<bool>("privavia_overridebillinginformation"))
                {
                    info = (from a in ctx.privavia_billinginformationSet where a.Id == ((EntityReference)target.Attributes["privavia_billinginformation"]).Id select a).FirstOrDefault();

                    // Billing type is copied only when the record has one, so the task keeps its
                    // current type otherwise. Both costs are always copied, even when they are
                    // null.
                    if (info.Attributes.Contains("privavia_billingtype") && info.privavia_billingtype != null)
                        target.Attributes["privavia_billingtype"] = info.privavia_billingtype;


                    target.Attributes["privavia_perhourcost"] = info.privavia_perhourcost;
                    target.Attributes["privavia_fixedcost"] = info.privavia_fixedcost;
                }
                else if (target.Attributes.ContainsKey("privavia_overridebillinginformation") && !(bool)target["privavia_overridebillinginformation"])
                {

                    // Taken when the update itself sets override to false, whatever the pre image
                    // holds. For example, a task switched back from overridden picks up the
                    // record's values again.
                    info = (from a in ctx.privavia_billinginformationSet where a.Id == ((EntityReference)target.Attributes["privavia_billinginformation"]).Id select a).FirstOrDefault();

                    if (info.Attributes.Contains("privavia_billingtype") && info.privavia_billingtype != null)
                        target.Attributes["privavia_billingtype"] = info.privavia_billingtype;



                    target.Attributes["privavia_perhourcost"] = info.privavia_perhourcost;
                    target.Attributes["privavia_fixedcost"] = info.privavia_fixedcost;
                }
            }
            else if (target.Attributes.ContainsKey("privavia_billinginformation"))
            {
                // Reached when Target carries the billing information attribute as null, meaning
                // it was cleared. Because this is a pre-update step, changes to Target are saved
                // with the update.
                target.Attributes["privavia_billinginformation"] = null;
                target.Attributes["privavia_overridebillinginformation"] = true;
            }


        }
    }
}
