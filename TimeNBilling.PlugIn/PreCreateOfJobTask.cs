/*
 * Fills the pricing fields of a job task record as it is created, taking them from the linked
 * billing information record unless the task overrides them. Execute reads the Target entity from
 * the plugin context and looks up the referenced billing information through an early-bound
 * XrmContext. It then writes billing type, per-hour cost and fixed cost back into Target. When no
 * billing information is linked, it marks the task as overriding instead.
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
    public class PreCreateOfJobTask : IPlugin
    {
       
            public void Execute(IServiceProvider serviceProvider)
            {
                // Obtain the execution context service.
                IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

                // Obtain the organization service reference.
                IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));

                IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);

                // A depth above 1 means the create was raised by another plugin or workflow, so
                // those nested calls leave the record untouched.
                if (context.Depth > 1)
                    return;


                // recover the sdk message target configured in the sdk message processing step
                Entity target = context.InputParameters["Target"] as Entity;
                XrmContext ctx = new XrmContext(service);
                if (target.Attributes.ContainsKey("privavia_billinginformation") && target.Attributes["privavia_billinginformation"] != null)
                {
                    // Copying happens only when the override flag is present in Target and false;
                    // if the flag is absent, nothing is copied.
                    if (target.Attributes.ContainsKey("privavia_overridebillinginformation") && !((bool)target.Attributes["privavia_overridebillinginformation"]))
                    {
                        var billingInformation = (from a in ctx.privavia_billinginformationSet
                                       where a.Id.Equals(((EntityReference)target.Attributes["privavia_billinginformation"]).Id)
                                       select a).FirstOrDefault();
                        if (billingInformation.Attributes.Contains("privavia_billingtype") && billingInformation.privavia_billingtype != null)
                            target.Attributes["privavia_billingtype"] = billingInformation.privavia_billingtype;
                        // Unlike billing type, both costs are written even when null, replacing
                        // any values supplied on create.
                        target.Attributes["privavia_perhourcost"] = billingInformation.privavia_perhourcost;
                        target.Attributes["privavia_fixedcost"] = billingInformation.privavia_fixedcost;
                    }
                }
                else
                {
                    target.Attributes["privavia_overridebillinginformation"] = true;
                }

            }
        
    }
}
