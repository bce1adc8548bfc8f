/*
 * Recomputes a project's billing totals from its billing line items whenever the message carries a
 * Target, after a license check. The triggering record is read back to find its project. Inactive
 * line items are summed as billed and active ones as not billed, and the project is updated with
 * both sums and the current UTC time.
 */
using System;
using System.Linq;
using System.Data;

using Microsoft.Crm.Sdk.Messages;

using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Xrm;

namespace TimeNBilling.PlugIn
{
    public class UpdateJobBilledAmount : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);

            if (LiceneCheck.checkLicensing(service))
            {


                if (context.InputParameters.Contains("Target"))
                {
                    // Reading by PrimaryEntityId gives the stored project even when Target holds
                    // only changed fields; without a project there is nothing to total, so the
                    // plug-in returns.
                    Entity BillingLine = service.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));
                    Guid projectId = Guid.Empty;
                    if (BillingLine.Contains("privavia_project"))
                    {
                        projectId = (BillingLine["privavia_project"] as EntityReference).Id;
                    }
                    else
                    {
                        return;
                    }

                    XrmContext xrm = new XrmContext(service); ;

                    // The state filters run in the query, but the sum runs in memory after ToList,
                    // with a missing total counted as 0. Example: inactive lines of 100 and 50,
                    // plus active lines of 30 and one with no total, give 150 billed and 30 not
                    // billed.
                    decimal totalbillingamount = xrm.privavia_billinglineitemsSet.Where
                        (bl => bl.privavia_project.Id == projectId && bl.statecode == privavia_billinglineitemsState.Inactive).ToList().Sum(bl =>
                        bl.privavia_totalamount != null ? bl.privavia_totalamount.Value : 0);

                    decimal totalnonbilled = xrm.privavia_billinglineitemsSet.Where
                        (bl => bl.privavia_project.Id == projectId && bl.statecode == privavia_billinglineitemsState.Active).ToList().Sum(bl =>
                        bl.privavia_totalamount != null ? bl.privavia_totalamount.Value : 0);

                    // Holds only the Id and three fields, so other project columns stay untouched;
                    // the last-billed time is reset on every run.
                    Entity updateJob = new Entity(privavia_project.EntityLogicalName);
                    updateJob.Id = projectId;

                    updateJob.Attributes.Add("privavia_billedtilldate", new Money(totalbillingamount));
                    updateJob.Attributes.Add("privavia_nobilledamount", new Money(totalnonbilled));
                    updateJob.Attributes.Add("privavia_lastbilled", DateTime.UtcNow);

                    service.Update(updateJob);

                }
            }
            else
            {
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }
    }
}
