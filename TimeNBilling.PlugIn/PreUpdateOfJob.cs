/*
 * Before an update is saved, fills the billing type, per-hour cost and fixed cost on the incoming
 * Target entity from the linked billing information record, unless the override flag is set. The
 * flow matches the contact handler: skip nested calls, read an optional "Pre" image, query the
 * rate through the generated XrmContext, and write into Target so the values are saved with the
 * update. The two copy branches differ in how they treat null rate values.
 */
using Microsoft.Xrm.Sdk;
using System;
using System.Linq;

namespace TimeNBilling.PlugIn
{
    public class PreUpdateOfJob : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            var context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            var serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            var service = serviceFactory.CreateOrganizationService(context.UserId);

            // A depth above 1 marks a call nested inside another operation, which this handler
            // ignores.
            if (context.Depth > 1) return;

            var target = context.InputParameters["Target"] as Entity;
            // Without a registered "Pre" image, this empty entity makes the pre-image override
            // check fail, so only the Target flag is considered.
            var preImage = new Entity();
            if (context.PreEntityImages.Contains("Pre")) preImage = context.PreEntityImages["Pre"];

            var xrmContext = new Xrm.XrmContext(service);

            if (target.Attributes.Contains("privavia_billinginformation") && target.Attributes["privavia_billinginformation"] != null)
            {
                // This branch applies when override was false before and Target does not turn it
                // on; a missing flag in Target reads as false.
                if (preImage.Attributes.ContainsKey("privavia_overridebillinginformation") && !(bool)preImage.Attributes["privavia_overridebillinginformation"] && !target.GetAttributeValue<bool>("privavia_overridebillinginformation"))
                {

                    Xrm.privavia_billinginformation billingRate = null;
                    if (target.Attributes.Contains("privavia_billinginformation"))
                        billingRate = xrmContext.privavia_billinginformationSet.Where(i => i.Id == (target.Attributes["privavia_billinginformation"] as EntityReference).Id).FirstOrDefault();
                    if (billingRate.Attributes.Contains("privavia_billingtype") && billingRate.privavia_billingtype != null)
                        target.Attributes["privavia_billingtype"] = billingRate.privavia_billingtype;
                    // Per-hour and fixed cost are assigned even when null here, so a rate with no
                    // fixed cost clears the job's fixed cost.
                    target.Attributes["privavia_perhourcost"] = billingRate.privavia_perhourcost;
                    target.Attributes["privavia_fixedcost"] = billingRate.privavia_fixedcost;
                }
                else
                {
                    // Reached when the pre-image lacks the flag or it was true; copying happens
                    // only if this update explicitly sets override to false.
                    if (target.Attributes.ContainsKey("privavia_overridebillinginformation") && !(bool)target.Attributes["privavia_overridebillinginformation"])
                    {

                        Xrm.privavia_billinginformation billingRate = null;
                        if (target.Attributes.ContainsKey("privavia_billinginformation"))
                            billingRate = xrmContext.privavia_billinginformationSet.Where(i => i.Id == (target.Attributes["privavia_billinginformation"] as EntityReference).Id).FirstOrDefault();
                        if (billingRate.Attributes.Contains("privavia_billingtype") && billingRate.privavia_billingtype != null)
                            target.Attributes["privavia_billingtype"] = billingRate.privavia_billingtype;
                        // Unlike the branch above, null costs are skipped here, so the job keeps
                        // whatever cost values the update already carries.
                        if (billingRate.privavia_perhourcost != null)
                            target.Attributes["privavia_perhourcost"] = billingRate.privavia_perhourcost;
                        if (billingRate.privavia_fixedcost != null)
                            target.Attributes["privavia_fixedcost"] = billingRate.privavia_fixedcost;
                    }
                }
            }
            else if (target.Attributes.ContainsKey("privavia_billinginformation"))
            {
                // Clearing the reference also marks the job as overridden.
                target.Attributes["privavia_billinginformation"] = null;
                target.Attributes["privavia_overridebillinginformation"] = true;
            }
        }
    }
}
