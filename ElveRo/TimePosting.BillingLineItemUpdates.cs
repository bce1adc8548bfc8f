/*
 * Reverses the effect of a Time Posting on billing records. One path finds the first Billing Line
 * Item whose time posting lookup points at a given posting and deletes it. Another takes the
 * posting's actual billable hours off its linked active Billing Line Item, clears the posting's
 * link, and then either saves the reduced total or deletes the item when nothing is left. A third
 * reads any record by id and lowers its consumed hours.
 */
using System;
using System.Linq;

namespace ElveRo
{
    using Microsoft.Crm.Sdk.Messages;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Client;
    using Microsoft.Xrm.Sdk.Messages;
    using Microsoft.Xrm.Sdk.Query;
    using Xrm;

    /// <summary>
    /// This plug-in work after posting action delete and retrieve the field of  billing line item and perform delet and update action.
    /// </summary>
    public partial class TimePosting : IPlugin
    {
        string strEntityName = string.Empty;
        Guid filterId = new Guid();
        /// <summary>
        /// ThreadStatic gives each thread its own copy of dblHours, while the instance fields
        /// beside it are shared by every call made on the same plug-in object.
        /// </summary>
        [ThreadStatic] static decimal dblHours = 0;
        decimal dblNonHours = 0;

        /// <summary>
        /// Delete the Billing Line Item linked to a Time Posting.
        /// <param name="service">CRM OrganizationService</param>
        /// <param name="guid">Id of the Time Posting</param>
        /// </summary>
        private void DeleteBillinLineItem(IOrganizationService service, Guid guid)
        {
            // Line items are found by their time posting lookup rather than by id. All columns are
            // fetched, though only the primary key is read.
            QueryExpression blrQuery = new QueryExpression();
            blrQuery.EntityName = "privavia_billinglineitems";
            blrQuery.ColumnSet = new ColumnSet(true);
            FilterExpression blrFilter = new FilterExpression();
            ConditionExpression blrCondition = new ConditionExpression("privavia_timeposting", ConditionOperator.Equal, guid);
            blrFilter.Conditions.Add(blrCondition);
            blrQuery.Criteria = blrFilter;
            RetrieveMultipleRequest blrRequest = new RetrieveMultipleRequest();
            blrRequest.Query = blrQuery;
            RetrieveMultipleResponse blrResponse = (RetrieveMultipleResponse)service.Execute(blrRequest);
            Guid blrId;
            // When several line items point at the same posting, only the first one returned is
            // deleted. With none, nothing happens.
            if (blrResponse.EntityCollection.Entities.Count > 0)
            {
                blrId = new Guid(blrResponse.EntityCollection.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                service.Delete("privavia_billinglineitems", blrId);
            }
        }

        /// <summary>
        /// Subtract the Actual Billable hours of a Time Posting from its active Billing Line Item.
        /// </summary>
        /// <param name="Timepost">Time Post</param>
        public void UpdatingBillingLineItems(privavia_timeposting Timepost, Xrm.XrmContext tbContext, IOrganizationService service)
        {
            try
            {
                // This stays zero when the posting has no actual billable hours, so the line
                // item's total is then kept and only the save or delete below applies.
                decimal ActualBillablehours = new decimal(0);
                if (Timepost.Contains("privavia_actualbillablehours") && Timepost["privavia_actualbillablehours"] != null) 
                    ActualBillablehours = Convert.ToDecimal(Timepost["privavia_actualbillablehours"].ToString());

                if (Timepost.Attributes.Contains("privavia_billinglineitem") && Timepost.Attributes["privavia_billinglineitem"] != null)
                {
                    var blirecord = tbContext.privavia_billinglineitemsSet.Where(bi => bi.Id == ((Microsoft.Xrm.Sdk.EntityReference)Timepost.Attributes["privavia_billinglineitem"]).Id).FirstOrDefault();
                    // Only a line item whose status reason is 1 is changed. Other line items are
                    // left as they are.
                    if (((Microsoft.Xrm.Sdk.OptionSetValue)blirecord["statuscode"]).Value == 1)
                    {
                        decimal totalHours = new decimal(0);
                        decimal totalMins = new decimal(0);
                        if (blirecord.Attributes.Contains("privavia_totalhours") && blirecord.Attributes["privavia_totalhours"] != null)
                        {
                            totalHours = (decimal)blirecord["privavia_totalhours"];
                            // The total is turned into minutes, and the posting's value is
                            // compared with it and subtracted from it in those units. A missing
                            // total stays 0, so any positive posting value skips the update.
                            totalMins = totalHours * 60;
                        }
                        if (ActualBillablehours <= totalMins)
                        {
                            // Do Update of billing Line Item related to Time Posting in which Status of Billing Line Item should be Active
                            if (((Microsoft.Xrm.Sdk.OptionSetValue)blirecord["statuscode"]).Value == 1)
                            {                             
                                decimal remainingMins = new decimal(0);
                                // For example, a total of 2 hours gives 120 minutes. A posting
                                // value of 30 leaves 90, which is stored back as 1.5 hours. A
                                // value of 120 leaves 0, and the item is deleted.
                                remainingMins = totalMins - (ActualBillablehours);
                                Entity entityBLI = new Entity("privavia_billinglineitems") { Id = blirecord.Id };
                                entityBLI["privavia_totalhours"] = remainingMins / 60;
                                // The tracked context object carries the new total, because
                                // SaveChanges below sends the changes made to blirecord.
                                blirecord["privavia_totalhours"] = remainingMins / 60;

                                // A new entity is used so that only the cleared lookup is sent. It
                                // is written before the line item is saved or deleted.
                                Entity timeposting = new Entity("privavia_timeposting");
                                timeposting.Id = Timepost.Id;
                                timeposting["privavia_billinglineitem"] = null;
                                service.Update(timeposting);

                                if (remainingMins > 0)
                                {
                                    tbContext.UpdateObject(blirecord);
                                    tbContext.SaveChanges();
                                }
                                else
                                {
                                    service.Delete("privavia_billinglineitems", blirecord.Id);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any failure is rethrown as InvalidPluginExecutionException carrying only the
                // original message.
                throw new InvalidPluginExecutionException(err.Message);
            }
        }

        /// <summary>
        /// Update and Delete Billable and Non-Billable  Record
        /// </summary>
        /// <param name="service"> CRM OrganizationService</param>
        /// <param name="deleteId"> Id</param>
        /// <param name="strEntityName"> Entity Name</param>
        /// <param name="dblSubtractHours"> Subtract Amount of Hours </param>
        public void UpdateDeleteRecord(IOrganizationService service, Guid deleteId, string strEntityName, decimal dblSubtractHours)
        {
            // The record is found by its primary key, whose attribute name is the entity name
            // followed by id.
            QueryExpression query = new QueryExpression(strEntityName);
            query.ColumnSet = new ColumnSet(true);
            FilterExpression filter = new FilterExpression();
            ConditionExpression conditionExpression = new ConditionExpression(strEntityName + "id", ConditionOperator.Equal, deleteId);
            filter.Conditions.Add(conditionExpression);
            query.Criteria = filter;
            RetrieveMultipleRequest request = new RetrieveMultipleRequest();
            request.Query = query;
            RetrieveMultipleResponse responseRecords = (RetrieveMultipleResponse)service.Execute(request);
            if (responseRecords.EntityCollection.Entities.Count != 0)
            {
                Entity RecordUpdate = responseRecords.EntityCollection.Entities[0];
                // Consumed hours are lowered only when the field has a value. Otherwise the record
                // is still written back unchanged.
                if (RecordUpdate.Contains("privavia_consumedhours") && RecordUpdate.Attributes["privavia_consumedhours"] != null)
                {
                    RecordUpdate.Attributes["privavia_consumedhours"] = Convert.ToDecimal(RecordUpdate.Attributes["privavia_consumedhours"].ToString()) - dblSubtractHours;
                }
                RecordUpdate.Id = deleteId;
                // The whole retrieved entity, with all its columns, is sent back in the update.
                service.Update(RecordUpdate);
            }
        }
    }
}
