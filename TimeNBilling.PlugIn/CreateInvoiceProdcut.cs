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
            IOrganizationService crmService = factory.CreateOrganizationService(context.UserId);

            Xrm.XrmContext objXrmContext = new Xrm.XrmContext(crmService);

            if (LiceneCheck.checkLicensing(crmService))// checking licence status true or not
            {
                if (context.InputParameters.Contains("Target") && context.InputParameters["Target"] != null)
                {
                    Entity objPre = crmService.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));
                    int State = -1; int Status = -1;
                    if (objPre != null)
                    {
                        if (context.MessageName == "Create")
                        {
                            if (objPre.Contains("privavia_billinglineitem"))
                            {
                                Entity retrieveBilling = crmService.Retrieve("privavia_billinglineitems", ((EntityReference)objPre.Attributes["privavia_billinglineitem"]).Id, new ColumnSet(true));
                                State = 1; Status = 2;

                                objPre.Attributes["isproductoverridden"] = true;

                                if (retrieveBilling.Contains("privavia_name") && retrieveBilling.Attributes["privavia_name"] != null)
                                    objPre.Attributes["productdescription"] = retrieveBilling.Attributes["privavia_name"];
                                if (retrieveBilling.Contains("privavia_perhourcost") && retrieveBilling.Attributes["privavia_perhourcost"] != null)
                                    objPre.Attributes["priceperunit"] = retrieveBilling.Attributes["privavia_perhourcost"];
                                if (retrieveBilling.Contains("privavia_totalhours") && retrieveBilling.Attributes["privavia_totalhours"] != null)
                                    objPre.Attributes["quantity"] = retrieveBilling.Attributes["privavia_totalhours"];
                                else
                                    objPre.Attributes["quantity"] = Convert.ToDecimal(1);

                                crmService.Update(objPre);

                                SetStateRequest request = new SetStateRequest
                                {
                                    EntityMoniker = new EntityReference
                                    {
                                        Id = ((EntityReference)objPre.Attributes["privavia_billinglineitem"]).Id,
                                        Name = "privavia_billinglineitems",
                                        LogicalName = "privavia_billinglineitems"
                                    },
                                    State = new OptionSetValue(State),
                                    Status = new OptionSetValue(Status)
                                };
                                crmService.Execute(request);

                                Entity EBilling = null;
                                if (retrieveBilling.Contains("privavia_project") || retrieveBilling.Contains("privavia_caseid"))
                                {
                                    if (retrieveBilling.Contains("privavia_project"))
                                    {
                                        EBilling = crmService.Retrieve("privavia_project", ((EntityReference)retrieveBilling.Attributes["privavia_project"]).Id, new ColumnSet(true));
                                        EBilling.Attributes["privavia_lastbilled"] = retrieveBilling.Attributes["modifiedon"];
                                        crmService.Update(EBilling);
                                    }
                                    if (retrieveBilling.Contains("privavia_caseid"))
                                    {
                                        EBilling = crmService.Retrieve("incident", ((EntityReference)retrieveBilling.Attributes["privavia_caseid"]).Id, new ColumnSet(true));
                                        if (((OptionSetValue)EBilling.Attributes["statecode"]).Value != 1 && ((OptionSetValue)EBilling.Attributes["statecode"]).Value != 2)
                                        {
                                            EBilling.Attributes["privavia_lastbilled"] = retrieveBilling.Attributes["modifiedon"];
                                            crmService.Update(EBilling);
                                        }
                                    }
                                }
                            }
                            if (objPre.Contains("privavia_expenses"))
                            {
                                Entity retrieveExpenses = crmService.Retrieve("privavia_expense", ((EntityReference)objPre.Attributes["privavia_expenses"]).Id, new ColumnSet(true));

                                State = 1; Status = 2;
                                objPre.Attributes["quantity"] = Convert.ToDecimal(1);
                                objPre.Attributes["isproductoverridden"] = true;

                                if (retrieveExpenses.Contains("privavia_name") && retrieveExpenses.Attributes["privavia_name"] != null)
                                    objPre.Attributes["productdescription"] = retrieveExpenses.Attributes["privavia_name"];
                                if (retrieveExpenses.Contains("privavia_amount") && retrieveExpenses.Attributes["privavia_amount"] != null)
                                    objPre.Attributes["priceperunit"] = retrieveExpenses.Attributes["privavia_amount"];
                                crmService.Update(objPre);

                                retrieveExpenses.Attributes["privavia_isbilled"] = true;
                                crmService.Update(retrieveExpenses);

                                SetStateRequest request = new SetStateRequest
                                {
                                    EntityMoniker = new EntityReference
                                    {
                                        Id = ((EntityReference)objPre.Attributes["privavia_expenses"]).Id,
                                        Name = "privavia_expense",
                                        LogicalName = "privavia_expense"
                                    },
                                    State = new OptionSetValue(State),
                                    Status = new OptionSetValue(Status)
                                };
                                crmService.Execute(request);

                                Entity EE = null;
                                if (retrieveExpenses.Contains("privavia_job") || retrieveExpenses.Contains("privavia_case"))
                                {
                                    if (retrieveExpenses.Contains("privavia_case"))
                                    {
                                        EE = crmService.Retrieve("incident", ((EntityReference)retrieveExpenses.Attributes["privavia_case"]).Id, new ColumnSet(true));
                                        if (((OptionSetValue)EE.Attributes["statecode"]).Value != 1 && ((OptionSetValue)EE.Attributes["statecode"]).Value != 2)
                                        {
                                            EE.Attributes["privavia_lastbilled"] = retrieveExpenses.Attributes["modifiedon"];
                                            crmService.Update(EE);
                                        }

                                    }
                                    else if (retrieveExpenses.Contains("privavia_job"))
                                    {
                                        EE = crmService.Retrieve("privavia_project", ((EntityReference)retrieveExpenses.Attributes["privavia_job"]).Id, new ColumnSet(true));
                                        EE.Attributes["privavia_lastbilled"] = retrieveExpenses.Attributes["modifiedon"];
                                        crmService.Update(EE);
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
