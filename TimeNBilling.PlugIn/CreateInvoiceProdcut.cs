/*
 * Fills in an invoice product from the billing line item or expense it references, when the
 * invoice product is created. The full invoice product is read back, and its description, price
 * and quantity are copied from the linked record before it is updated. The linked record is then
 * moved to state 1, status 2 through SetStateRequest. The related project or case is stamped with
 * a last-billed time taken from the linked record's modifiedon. A license check runs first and
 * throws if it fails. The billing and expense branches are independent, so both run when both
 * lookups are set.
 */
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Messages;
using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace TimeNBilling.PlugIn
{
    public class CreateInvoiceProdcut : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Every retrieve, update and state change below runs under the permissions of the user
            // who triggered the plugin.
            IOrganizationService crmService = factory.CreateOrganizationService(context.UserId);

            Xrm.XrmContext objXrmContext = new Xrm.XrmContext(crmService);

            // When the check returns false the exception below is thrown before any record is
            // read.
            if (LiceneCheck.checkLicensing(crmService))// checking licence status true or not
            {
                if (context.InputParameters.Contains("Target") && context.InputParameters["Target"] != null)
                {
                    // The record is read with all columns instead of relying on Target, so the
                    // lookups to the billing line item and the expense are available.
                    Entity invoiceProduct = crmService.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));
                    // Both start at -1 and are set in each branch before they are used in a
                    // SetStateRequest.
                    int State = -1; int Status = -1;
                    if (invoiceProduct != null)
                    {
                        if (context.MessageName == "Create")
                        {
                            if (invoiceProduct.Contains("privavia_billinglineitem"))
                            {
                                // The lookup is cast to EntityReference, so the attribute must
                                // hold a reference and not null.
                                Entity retrieveBilling = crmService.Retrieve("privavia_billinglineitems", ((EntityReference)invoiceProduct.Attributes["privavia_billinglineitem"]).Id, new ColumnSet(true));
                                State = 1; Status = 2;

                                // Marks the line as a write-in product, so its description and
                                // price come from the values copied here.
                                invoiceProduct.Attributes["isproductoverridden"] = true;

                                if (retrieveBilling.Contains("privavia_name") && retrieveBilling.Attributes["privavia_name"] != null)
                                    invoiceProduct.Attributes["productdescription"] = retrieveBilling.Attributes["privavia_name"];
                                if (retrieveBilling.Contains("privavia_perhourcost") && retrieveBilling.Attributes["privavia_perhourcost"] != null)
                                    invoiceProduct.Attributes["priceperunit"] = retrieveBilling.Attributes["privavia_perhourcost"];
                                // The quantity is the billed hours, so 7.5 hours gives a quantity
                                // of 7.5; a line item without hours gets a quantity of 1.
                                if (retrieveBilling.Contains("privavia_totalhours") && retrieveBilling.Attributes["privavia_totalhours"] != null)
                                    invoiceProduct.Attributes["quantity"] = retrieveBilling.Attributes["privavia_totalhours"];
                                else
                                    invoiceProduct.Attributes["quantity"] = Convert.ToDecimal(1);

                                // The invoice product is saved first, and only then is the billing
                                // line item moved to state 1, status 2; state and status change
                                // through SetStateRequest and not through Update.
                                crmService.Update(invoiceProduct);

                                SetStateRequest request = new SetStateRequest
                                {
                                    EntityMoniker = new EntityReference
                                    {
                                        Id = ((EntityReference)invoiceProduct.Attributes["privavia_billinglineitem"]).Id,
                                        Name = "privavia_billinglineitems",
                                        LogicalName = "privavia_billinglineitems"
                                    },
                                    State = new OptionSetValue(State),
                                    Status = new OptionSetValue(Status)
                                };
                                crmService.Execute(request);

                                Entity jobOrCase = null;
                                // The project and the case are handled separately, so a line item
                                // linked to both updates both.
                                if (retrieveBilling.Contains("privavia_project") || retrieveBilling.Contains("privavia_caseid"))
                                {
                                    if (retrieveBilling.Contains("privavia_project"))
                                    {
                                        jobOrCase = crmService.Retrieve("privavia_project", ((EntityReference)retrieveBilling.Attributes["privavia_project"]).Id, new ColumnSet(true));
                                        // modifiedon comes from the copy read before the state
                                        // change, so it records the line item's last change before
                                        // it was billed.
                                        jobOrCase.Attributes["privavia_lastbilled"] = retrieveBilling.Attributes["modifiedon"];
                                        crmService.Update(jobOrCase);
                                    }
                                    if (retrieveBilling.Contains("privavia_caseid"))
                                    {
                                        jobOrCase = crmService.Retrieve("incident", ((EntityReference)retrieveBilling.Attributes["privavia_caseid"]).Id, new ColumnSet(true));
                                        // For incident records, state 1 is resolved and 2 is
                                        // cancelled, so only an active case gets its last-billed
                                        // time updated.
                                        if (((OptionSetValue)jobOrCase.Attributes["statecode"]).Value != 1 && ((OptionSetValue)jobOrCase.Attributes["statecode"]).Value != 2)
                                        {
                                            jobOrCase.Attributes["privavia_lastbilled"] = retrieveBilling.Attributes["modifiedon"];
                                            crmService.Update(jobOrCase);
                                        }
                                    }
                                }
                            }
                            // The same invoiceProduct object is reused, so when both lookups are
                            // set, the values written by the billing branch are sent again here,
                            // with quantity, description and price replaced by the expense's
                            // values.
                            if (invoiceProduct.Contains("privavia_expenses"))
                            {
                                Entity retrieveExpenses = crmService.Retrieve("privavia_expense", ((EntityReference)invoiceProduct.Attributes["privavia_expenses"]).Id, new ColumnSet(true));

                                State = 1; Status = 2;
                                // An expense is always billed as one unit priced at the expense
                                // amount, so an amount of 120 gives a quantity of 1 at a price of
                                // 120.
                                invoiceProduct.Attributes["quantity"] = Convert.ToDecimal(1);
                                invoiceProduct.Attributes["isproductoverridden"] = true;

                                if (retrieveExpenses.Contains("privavia_name") && retrieveExpenses.Attributes["privavia_name"] != null)
                                    invoiceProduct.Attributes["productdescription"] = retrieveExpenses.Attributes["privavia_name"];
                                if (retrieveExpenses.Contains("privavia_amount") && retrieveExpenses.Attributes["privavia_amount"] != null)
                                    invoiceProduct.Attributes["priceperunit"] = retrieveExpenses.Attributes["privavia_amount"];
                                crmService.Update(invoiceProduct);

                                // The expense is flagged as billed by a normal update before its
                                // state is changed to 1, status 2.
                                retrieveExpenses.Attributes["privavia_isbilled"] = true;
                                crmService.Update(retrieveExpenses);

                                SetStateRequest request = new SetStateRequest
                                {
                                    EntityMoniker = new EntityReference
                                    {
                                        Id = ((EntityReference)invoiceProduct.Attributes["privavia_expenses"]).Id,
                                        Name = "privavia_expense",
                                        LogicalName = "privavia_expense"
                                    },
                                    State = new OptionSetValue(State),
                                    Status = new OptionSetValue(Status)
                                };
                                crmService.Execute(request);

                                Entity jobOrCase = null;
                                // Unlike the billing branch, the case takes precedence here: the
                                // project is stamped only when the expense has no case.
                                if (retrieveExpenses.Contains("privavia_job") || retrieveExpenses.Contains("privavia_case"))
                                {
                                    if (retrieveExpenses.Contains("privavia_case"))
                                    {
                                        jobOrCase = crmService.Retrieve("incident", ((EntityReference)retrieveExpenses.Attributes["privavia_case"]).Id, new ColumnSet(true));
                                        if (((OptionSetValue)jobOrCase.Attributes["statecode"]).Value != 1 && ((OptionSetValue)jobOrCase.Attributes["statecode"]).Value != 2)
                                        {
                                            // modifiedon is taken from the copy read before the
                                            // billed flag and state were changed, not the time of
                                            // those updates.
                                            jobOrCase.Attributes["privavia_lastbilled"] = retrieveExpenses.Attributes["modifiedon"];
                                            crmService.Update(jobOrCase);
                                        }

                                    }
                                    else if (retrieveExpenses.Contains("privavia_job"))
                                    {
                                        jobOrCase = crmService.Retrieve("privavia_project", ((EntityReference)retrieveExpenses.Attributes["privavia_job"]).Id, new ColumnSet(true));
                                        jobOrCase.Attributes["privavia_lastbilled"] = retrieveExpenses.Attributes["modifiedon"];
                                        crmService.Update(jobOrCase);
                                    }
                                }
                            }
                        }
                        if (context.MessageName == "Delete")
                        {
                            State = 0; Status = 1;
                        }
                    }
                }
            }
            else
            {
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }
    }
}
