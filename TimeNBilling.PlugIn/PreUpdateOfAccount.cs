/*
 * Keeps the billing type and per-hour cost on an updated record in step with the billing
 * information record it references, by writing them into the incoming Target entity instead of
 * issuing a separate update. Whether values are copied depends on the override flag in the "Pre"
 * image and on the flag carried by the update itself. When the update clears the reference, the
 * override flag is set to true instead. Calls nested deeper than depth 1 are ignored.
 */
namespace TimeNBilling.PlugIn
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Client;
    using Microsoft.Xrm.Sdk.Messages;
    using Microsoft.Xrm.Sdk.Query;
    using Xrm;
    /// <summary>
    /// PreUpdateofAccount Plugin.
    /// </summary>  
    public class PreUpdateofAccount : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            // Obtain the execution context from the service provider.
            IPluginExecutionContext context = (IPluginExecutionContext) serviceProvider.GetService(typeof(IPluginExecutionContext));
            
            // Obtain the organization service factory from the service provider.
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory) serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            
            // Use the factory to generate the Organization Service.
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);

            // Depth above 1 means this update was started by another operation in the same
            // pipeline, and those nested passes are left untouched.
            if (context.Depth > 1) 
                return;
            
            var target = context.InputParameters["Target"] as Entity;
            // With no "Pre" image, pre stays an empty entity, so the first test below is false and
            // control goes to the else branch.
            var pre = new Entity();
            
            // Use the pre-image when it is available.
            if (context.PreEntityImages.Contains("Pre"))
                pre = context.PreEntityImages["Pre"];
            var crmServiceContext = new XrmContext(service);
            // Copying only happens when the update carries a non-null reference; a reference that
            // is present but null falls to the final branch.
            if (target.Attributes.ContainsKey("privavia_billinginformation") && target.Attributes["privavia_billinginformation"]!=null)
            {
                
                // GetAttributeValue<bool> returns false when the flag is absent. Example: the
                // stored flag is false and the update sends only a new reference, so values are
                // copied.
                if (pre.Attributes.ContainsKey("privavia_overridebillinginformation") &&  !(bool)pre.Attributes["privavia_overridebillinginformation"] && !target.GetAttributeValue<bool>("privavia_overridebillinginformation"))
                {
                    // Loads the referenced billing information record by its Id through the query
                    // context.
                    var billinginformation = crmServiceContext.privavia_billinginformationSet.FirstOrDefault(a => a.Id == ((EntityReference) target.Attributes["privavia_billinginformation"]).Id);
                   
                    // Billing type is copied only when the source value is non-null, so the target
                    // otherwise keeps its own type; per-hour cost below is copied even when null.
                    if (billinginformation.Attributes.Contains("privavia_billingtype") && billinginformation.privavia_billingtype!=null)
                        target.Attributes["privavia_billingtype"] = billinginformation.privavia_billingtype;
                    target.Attributes["privavia_perhourcost"] = billinginformation.privavia_perhourcost;

                }
                else
                {
                    // Reached when the pre-image lacks the flag, the stored flag is true, or the
                    // update sets it true. Example: stored true and the update sets false with a
                    // reference, so values are copied; stored true and no flag in the update, so
                    // nothing changes.
                    if (target.Attributes.ContainsKey("privavia_overridebillinginformation") &&  !(bool)target.Attributes["privavia_overridebillinginformation"])
                    {
                        var billinginformation = crmServiceContext.privavia_billinginformationSet.FirstOrDefault(a => a.Id == ((EntityReference) target.Attributes["privavia_billinginformation"]).Id);
                        
                        if (billinginformation.Attributes.Contains("privavia_billingtype") && billinginformation.privavia_billingtype!=null)
                            target.Attributes["privavia_billingtype"] = billinginformation.privavia_billingtype;
                        target.Attributes["privavia_perhourcost"] = billinginformation.privavia_perhourcost;

                    }
                }


            }
            else if (target.Attributes.ContainsKey("privavia_billinginformation"))
            {
                // Once the reference is cleared the stored flag becomes true, so a later update
                // that adds a reference copies values only if it also sets the flag back to false.
                target.Attributes["privavia_billinginformation"] = null;
                target.Attributes["privavia_overridebillinginformation"] = true;
            }
        }
    }
}
