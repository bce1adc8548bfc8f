/*
 * Keeps a project's or case's billed totals in step with its invoices. When the triggering invoice
 * has statecode 2 and status 100001 or 100002, Execute picks the parent that the invoice points
 * to. RetrieveProjectInvoices then queries the invoices sharing that lookup and sums totalamount
 * over those in the same state/status pair. It writes that sum to the parent's
 * privavia_billedtilldate and reduces privavia_nobilledamount by it, floored at zero, in a single
 * Update.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Crm.Sdk.Messages;

namespace TimeNBilling.PlugIn
{
    public class Invoice : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
            // When the check fails nothing is read, and the exception in the else branch stops the
            // step.
            if (LiceneCheck.checkLicensing(service))
            {
                if (context.InputParameters.Contains("Target") && context.InputParameters["Target"] != null)
                {
                    // The full record is reloaded with all columns instead of reading Target, so
                    // state and lookups reflect what is stored when the step runs, not only the
                    // fields sent in the request.
                    Entity invoice = service.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));
                    // Zero stays in place when an attribute is missing, and zero never matches the
                    // state/status test below, so such an invoice triggers nothing.
                    int statecode = 0;
                    int statuscode = 0;
                    Guid Id = Guid.Empty;
                    if (invoice != null)
                    {
                        if (invoice.Contains("statecode") && invoice.Attributes["statecode"] != null) //  statecode
                            statecode = ((OptionSetValue)invoice.Attributes["statecode"]).Value;
                        if (invoice.Contains("statuscode") && invoice.Attributes["statuscode"] != null)
                            statuscode = ((OptionSetValue)invoice.Attributes["statuscode"]).Value;
                        // condition for paid and each paymnet
                        if ((statecode == 2 && statuscode == 100001) || (statecode == 2 && statuscode == 100002))
                        {
                            string AttributeName = string.Empty;
                            string EntityName = string.Empty;
                            if (invoice.Contains("privavia_projectid") && invoice.Attributes["privavia_projectid"] != null)
                            {
                                Id = ((EntityReference)invoice.Attributes["privavia_projectid"]).Id;
                                AttributeName = "privavia_projectid";
                                EntityName = "privavia_project";
                            }
                            // This is checked after the project, so when an invoice carries both
                            // lookups the case wins: Id, attribute name and entity name are all
                            // overwritten with incident values.
                            if (invoice.Contains("privavia_caseid") && invoice.Attributes["privavia_caseid"] != null)
                            {
                                Id = ((EntityReference)invoice.Attributes["privavia_caseid"]).Id;
                                AttributeName = "privavia_caseid";
                                EntityName = "incident";
                            }
                            // Guid.Empty means neither lookup was set, so no totals are
                            // recalculated.
                            if (Id != Guid.Empty)
                            {
                                RetrieveProjectInvoices(service, Id, AttributeName, EntityName);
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
        /// <summary>
        /// ProjectId is the parent record's id, whichever entity it belongs to. attributeName is
        /// the invoice lookup used to find sibling invoices, and entityName is the parent entity to
        /// update.
        /// </summary>
        private void RetrieveProjectInvoices(IOrganizationService service, Guid ProjectId, string attributeName, string entityName)
        {
            // All columns are requested because statecode, statuscode and totalamount are read
            // from each result.
            QueryExpression queryInvoice = new QueryExpression
            {
                EntityName = "invoice",
                ColumnSet = new ColumnSet(true)
            };
            ConditionExpression criteria1 = new ConditionExpression
            {
                AttributeName = attributeName,
                Operator = ConditionOperator.Equal,
                Values = { ProjectId }
            };
            FilterExpression filter1 = new FilterExpression();
            filter1.Conditions.Add(criteria1);
            queryInvoice.Criteria = filter1;
            RetrieveMultipleRequest requestQuery = new RetrieveMultipleRequest();
            requestQuery.Query = queryInvoice;
            // Results come from a single RetrieveMultiple response, so only the invoices returned
            // in it are totalled.
            RetrieveMultipleResponse responseQuery = (RetrieveMultipleResponse)service.Execute(requestQuery);
            // With no matching invoices the parent is left untouched, including its billed-to-date
            // value.
            if (responseQuery.EntityCollection.Entities.Count > 0)
            {

                int statecode = 0;
                int statuscode = 0;
                // This is the running total. For example, qualifying invoices of 100, 250 and 50
                // give 400, while non-qualifying invoices add nothing whatever their amount.
                decimal amount = 0;

                foreach (Entity invEntity in responseQuery.EntityCollection.Entities)
                {
                    if (invEntity.Contains("statecode") && invEntity.Attributes["statecode"] != null)
                        statecode = ((OptionSetValue)invEntity.Attributes["statecode"]).Value;
                    if (invEntity.Contains("statuscode") && invEntity.Attributes["statuscode"] != null)
                        statuscode = ((OptionSetValue)invEntity.Attributes["statuscode"]).Value;
                    //invoice conditon
                    if ((statecode == 2 && statuscode == 100001) || (statecode == 2 && statuscode == 100002))
                    {
                        // Invoices without a totalamount add nothing, even when their status
                        // qualifies.
                        if (invEntity.Contains("totalamount") && invEntity.Attributes["totalamount"] != null)
                            amount += Convert.ToDecimal(((Money)invEntity.Attributes["totalamount"]).Value);
                    }
                }
                var results = responseQuery.EntityCollection.Entities.OrderBy(e => e.Attributes["modifiedon"]);
                DateTime modifiedOn = Convert.ToDateTime(responseQuery.EntityCollection.Entities[0].Attributes["modifiedon"]);
                Entity invLastEntity = responseQuery.EntityCollection.Entities.FirstOrDefault(e => Convert.ToDateTime(e.Attributes["modifiedon"]) == modifiedOn);

                // The parent is retrieved by the entity name chosen in Execute, so the same code
                // updates either a privavia_project or an incident.
                Entity ProjectDetails = service.Retrieve(entityName, ProjectId, new ColumnSet(true));

                // Billed-to-date is replaced with the recomputed sum, not incremented.
                ProjectDetails.Attributes["privavia_billedtilldate"] = new Money(amount);
                if (ProjectDetails.Contains("privavia_nobilledamount") && ProjectDetails.Attributes["privavia_nobilledamount"] != null) //nobilledamount
                {
                    // For example, a stored 1000 and a sum of 300 leave 700. A sum of 1200 would
                    // give -200, which the else branch clamps to 0. When the field is empty it is
                    // left unset.
                    decimal Remaining = Convert.ToDecimal(((Money)ProjectDetails.Attributes["privavia_nobilledamount"]).Value) - amount;
                    if (Remaining > 0)
                    {
                        ProjectDetails.Attributes["privavia_nobilledamount"] = new Money(Remaining);
                    }
                    else
                    {
                        ProjectDetails.Attributes["privavia_nobilledamount"] = new Money(0);
                    }
                }
                // One Update writes both amounts; if it throws, the exception propagates out of
                // Execute and the triggering operation fails.
                service.Update(ProjectDetails);
            }
        }
    }
}
