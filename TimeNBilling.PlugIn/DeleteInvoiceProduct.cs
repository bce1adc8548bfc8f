/*
 * Runs as a plug-in step that only proceeds when LiceneCheck.checkLicensing passes. It loads the
 * invoice detail being processed through the generated XrmContext. On a Delete message it follows
 * the detail's privavia_billinglineitem and privavia_expenses lookups and sends a SetStateRequest
 * to each linked record that is found and has a status. The two lookups are handled independently,
 * so one product can update one, both or neither record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Crm.Sdk.Messages;
using Xrm;
using Microsoft.Xrm.Sdk.Messages;

namespace TimeNBilling.PlugIn
{
    public class DeleteInvoiceProduct : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)

            serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory serviceFactory;
            IOrganizationService service;
            serviceFactory = (IOrganizationServiceFactory)

            serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Service calls run as the calling user (context.UserId), so the state changes depend
            // on that user's privileges.
            service = serviceFactory.CreateOrganizationService(context.UserId);
            XrmContext xrm = new XrmContext(service);
            // When the check returns false nothing is read or changed, and the exception in the
            // else branch stops the step.
            if (LiceneCheck.checkLicensing(service))
            {
                if (context.InputParameters.Contains("Target") && context.InputParameters["Target"] != null)
                {
                    // The detail is looked up by PrimaryEntityId rather than taken from Target. If
                    // the row can no longer be retrieved when this runs, invprod is null and both
                    // branches below do nothing.
                    InvoiceDetail invprod = xrm.InvoiceDetailSet.Where(t => t.Id == context.PrimaryEntityId).FirstOrDefault();
                    if (context.MessageName == "Delete")
                    {
                        if (invprod != null && invprod.Contains("privavia_billinglineitem") && invprod.Attributes["privavia_billinglineitem"] != null)
                        {
                            privavia_billinglineitems billingLineItem = xrm.privavia_billinglineitemsSet.Where(b => b.Id == ((EntityReference)invprod.Attributes["privavia_billinglineitem"]).Id).FirstOrDefault();
                            // Only the presence of a status is tested, not its value, so the line
                            // item is set to Active whatever status it currently has.
                            if (billingLineItem != null && billingLineItem.Contains("statuscode") && billingLineItem.Attributes["statuscode"] != null)
                            {
                                // Activate the BLI
                                SetStateRequest setStateReq = new SetStateRequest();
                                setStateReq.EntityMoniker = new EntityReference("privavia_billinglineitems", billingLineItem.Id);
                                setStateReq.State = new OptionSetValue((int)privavia_billinglineitemsState.Active);
                                setStateReq.Status = new OptionSetValue(1);
                                service.Execute(setStateReq);
                            }
                        }
                        if (invprod != null && invprod.Contains("privavia_expenses") && invprod.Attributes["privavia_expenses"] != null)
                        {
                            // Follows the same pattern as the line item: the id comes from the
                            // privavia_expenses lookup, and the record is loaded to confirm it
                            // exists and has a status.
                            privavia_expense exp = xrm.privavia_expenseSet.Where(e => e.Id == ((EntityReference)invprod.Attributes["privavia_expenses"]).Id).FirstOrDefault();
                            if (exp != null && exp.Contains("statuscode") && exp.Attributes["statuscode"] != null)
                            {
                                SetStateRequest setStateReq = new SetStateRequest();
                                setStateReq.EntityMoniker = new EntityReference("privavia_expense", exp.Id);
                                // State and status are raw numbers here rather than a generated
                                // enum, so they must match the expense entity's option values.
                                setStateReq.State = new OptionSetValue(1);
                                setStateReq.Status = new OptionSetValue(468780002);
                                service.Execute(setStateReq);
                            }
                        }
                    }
                }
            }
            else
            {
                throw new Exception(" Please Purchase the License From LANTEBEX"); // create a new error
            }
        }
    }
}
