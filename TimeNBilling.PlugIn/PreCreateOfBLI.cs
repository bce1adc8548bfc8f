/*
 * Fills billing fields on a new record from the billing information record named in its lookup,
 * editing the Target in place so the create saves them. Billing type, per-hour cost and fixed cost
 * are copied only when the lookup is set and the override flag is present and false. If the lookup
 * is empty, the record is flagged as overriding billing information.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Crm.Sdk.Messages;
using System.ServiceModel;
using Xrm;
namespace TimeNBilling.PlugIn
{
    public class PreCreateOfBLI : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Runs as the calling user, so the billing lookup respects that user's read access.
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            if (context.Depth > 1)
                return;
            Entity target = context.InputParameters["Target"] as Entity;
            XrmContext xrmContext = new XrmContext(service);
            if (target.Attributes.ContainsKey("privavia_billinginformation") && target.Attributes["privavia_billinginformation"] != null)
            {
                // Example: a set lookup with override true, or with override missing, leaves all
                // three cost fields as entered.
                if (target.Attributes.ContainsKey("privavia_overridebillinginformation") && (bool)target.Attributes["privavia_overridebillinginformation"] == false)
                {
                    // The LINQ query over the generated context is sent as a retrieve filtered on
                    // the billing record's id.
                    privavia_billinginformation billingInformation = (from a in xrmContext.privavia_billinginformationSet where a.Id == ((EntityReference)target.Attributes["privavia_billinginformation"]).Id select a).FirstOrDefault();
                    if (billingInformation.Attributes.Contains("privavia_billingtype") && billingInformation.privavia_billingtype != null)
                        target.Attributes["privavia_billingtype"] = billingInformation.privavia_billingtype;
                    target.Attributes["privavia_perhourcost"] = billingInformation.privavia_perhourcost;
                    // Like per-hour cost, fixed cost is copied even when null.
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
