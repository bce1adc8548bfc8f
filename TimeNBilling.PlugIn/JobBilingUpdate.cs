/*
 * Recalculates two money totals on a privavia_project job when one of its billing line items or
 * expenses is deleted or otherwise changed. Execute resolves the execution context and an
 * organization service for the calling user, wraps that service in an XrmContext, and continues
 * only when LiceneCheck.checkLicensing returns true. Each branch finds the job the record points
 * to, re-queries all of that job's line items and expenses by status, and writes
 * privavia_nobilledamount and privavia_billedtilldate back through the context. On Delete, the
 * removed record's own amount is taken off the sum it belongs to. On other messages, the sums are
 * written as queried.
 */
using Microsoft.Xrm.Sdk;
using System;
using System.Linq;
using System.ServiceModel;
using Xrm;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using System.Linq.Expressions;

namespace TimeNBilling.PlugIn
{
    /// <summary>
    /// Has no fields, so every Execute call builds its own services and context and keeps no state
    /// between calls.
    /// </summary>
    public class JobBilingUpdate : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            //V0.0.0.1 Execute method------Strat

            //Extract the tracing service for use in debugging sandboxed plug-ins.
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Passing context.UserId makes every query and update below run with the calling
            // user's permissions.
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
            ITracingService tracer = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            // Job must be loaded through this same context, because UpdateObject and SaveChanges
            // only work on entities that the context tracks.
            XrmContext XrmCon = new XrmContext(service);

            // When this check fails, nothing is queried or written, and the else branch at the end
            // throws.
            if (LiceneCheck.checkLicensing(service))
            {
                if (context.MessageName == "Delete")
                {
                    // On Delete, Target is an EntityReference rather than an Entity. So the
                    // record's fields are read back by PrimaryEntityId instead of from the input.
                    EntityReference entDelete = (EntityReference)context.InputParameters["Target"];
                    if (entDelete.LogicalName == "privavia_expense")
                    {
                        var Expense = XrmCon.privavia_expenseSet.Where(E => E.Id == context.PrimaryEntityId).FirstOrDefault();

                        int statusCode = 0;
                        if ((Expense.Contains("statuscode")) && Expense.Attributes["statuscode"] != null)
                            statusCode = ((OptionSetValue)Expense["statuscode"]).Value;

                        // Only an expense with status 468780002 is counted in totalExpense below.
                        // Only such an expense needs the job's unbilled total adjusted; any other
                        // status leaves the job untouched.
                        if (statusCode == 468780002)
                        {
                            // The amount defaults to "0", so an expense without privavia_amount
                            // subtracts nothing.
                            string amount = "0";
                            if ((Expense.Contains("privavia_amount")) && Expense.Attributes["privavia_amount"] != null)
                                amount = (((Money)Expense.Attributes["privavia_amount"])).Value.ToString();
                            if (Expense != null && Expense.privavia_job != null)
                            {
                                var Job = XrmCon.privavia_projectSet.Where(J => J.Id == Expense.privavia_job.Id).FirstOrDefault();
                                // ToList pulls the matching records before Sum runs in memory, and
                                // records with a null total add 0. Status 1 line items make up the
                                // unbilled part.
                                decimal noBilledAmt = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.privavia_project.Id == Expense.privavia_job.Id && bl.statuscode == new OptionSetValue(1)).ToList().Sum(a => a.privavia_totalamount != null ? a.privavia_totalamount.Value : 0);
                                decimal totalExpense = XrmCon.privavia_expenseSet.Where(E => E.privavia_job.Id == Expense.privavia_job.Id && E.statuscode == new OptionSetValue(468780002)).ToList().Sum(a => a.privavia_amount != null ? a.privavia_amount.Value : 0);
                                // The deleted expense's amount is taken off the queried total, so
                                // the job's figure excludes it. Example: status 1 line items 100,
                                // status 468780002 expenses 250, deleted expense 50 gives 100 +
                                // (250 - 50) = 300.
                                decimal afterDelete = totalExpense - Convert.ToDecimal(amount);
                                decimal billedAmt = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.privavia_project.Id == Expense.privavia_job.Id && bl.statuscode == new OptionSetValue(2)).ToList().Sum(a => a.privavia_totalamount != null ? a.privavia_totalamount.Value : 0);
                                // Billed expenses are those with status 2 and privavia_isbilled
                                // true. Status 2 alone is not enough.
                                decimal billedExpenseAmt = XrmCon.privavia_expenseSet.Where(E => E.privavia_job.Id == Expense.privavia_job.Id && E.statuscode == new OptionSetValue(2) && E.privavia_isbilled == true).ToList().Sum(a => a.privavia_amount != null ? a.privavia_amount.Value : 0);
                                // Unbilled means status 1 line items plus status 468780002
                                // expenses. Billed till date means status 2 line items plus billed
                                // expenses.
                                Job.privavia_nobilledamount = new Money(noBilledAmt + afterDelete);
                                Job.privavia_billedtilldate = new Money(billedAmt + billedExpenseAmt);
                                XrmCon.UpdateObject(Job);
                                XrmCon.SaveChanges();

                            }
                        }
                    }
                    else if (entDelete.LogicalName == "privavia_billinglineitems")
                    {
                        // Unlike the expense branch, a line item is handled here whatever its
                        // status. Its status decides below which sum it comes out of.
                        var Blitem = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.Id == context.PrimaryEntityId).FirstOrDefault();
                        string amount = "0";
                        if ((Blitem.Contains("privavia_totalamount")) && Blitem.Attributes["privavia_totalamount"] != null)
                            amount = (((Money)Blitem.Attributes["privavia_totalamount"])).Value.ToString();

                        // Without a linked project, there is no job to recalculate and the delete
                        // passes with no update.
                        if (Blitem != null && Blitem.privavia_project != null)
                        {
                            var Job = XrmCon.privavia_projectSet.Where(J => J.Id == Blitem.privavia_project.Id).FirstOrDefault();
                            decimal noBilledAmt = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.privavia_project.Id == Blitem.privavia_project.Id && bl.statuscode == new OptionSetValue(1)).ToList().Sum(a => a.privavia_totalamount != null ? a.privavia_totalamount.Value : 0);
                            decimal totalExpense = XrmCon.privavia_expenseSet.Where(E => E.privavia_job.Id == Blitem.privavia_project.Id && E.statuscode == new OptionSetValue(468780002)).ToList().Sum(a => a.privavia_amount != null ? a.privavia_amount.Value : 0);
                            // Only a status 1 item is part of noBilledAmt, so only then is its
                            // amount subtracted. Example: noBilledAmt 400 and a 150 item with
                            // status 1 gives 250; with status 2 it stays 400.
                            decimal afterDelete = noBilledAmt - (Blitem.statuscode?.Value == 1 ? Convert.ToDecimal(amount) : 0);
                            decimal billedAmt = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.privavia_project.Id == Blitem.privavia_project.Id && bl.statuscode == new OptionSetValue(2)).ToList().Sum(a => a.privavia_totalamount != null ? a.privavia_totalamount.Value : 0);
                            decimal billedExpenseAmt = XrmCon.privavia_expenseSet.Where(E => E.privavia_job.Id == Blitem.privavia_project.Id && E.statuscode == new OptionSetValue(2) && E.privavia_isbilled == true).ToList().Sum(a => a.privavia_amount != null ? a.privavia_amount.Value : 0);
                            // The operands are the reverse of the expense branch, but the sum is
                            // the same: adjusted status 1 line items plus status 468780002
                            // expenses.
                            Job.privavia_nobilledamount = new Money(totalExpense + afterDelete);
                            Job.privavia_billedtilldate = new Money(billedAmt + billedExpenseAmt);
                            XrmCon.UpdateObject(Job);
                            XrmCon.SaveChanges();
                        }
                    }



                }
                else
                {
                    // Any message other than Delete is handled here, and it needs Target to be an
                    // Entity, which the as cast ensures.
                    if ((context.InputParameters["Target"] != null) && context.InputParameters.Contains("Target"))
                    {
                        var target = (context.InputParameters["Target"] as Entity);

                        if (target.LogicalName == "privavia_billinglineitems")
                        {
                            // The record is re-read rather than taken from target, because target
                            // may carry only the changed fields and may lack privavia_project.
                            var BLI = XrmCon.privavia_billinglineitemsSet.Where(BL => BL.Id == target.Id).FirstOrDefault();
                            if (BLI != null && BLI.privavia_project != null)
                            {

                                var Job = XrmCon.privavia_projectSet.Where(J => J.Id == BLI.privavia_project.Id).FirstOrDefault();

                                // This holds only the job's Id, so the fallback update below sends
                                // just the two totals and none of the other job fields.
                                var updateJob = new Xrm.privavia_project()
                                {
                                    Id = Job.Id
                                };


                                // With no change to subtract, the sums are written as queried.
                                decimal noBilledAmt = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.privavia_project.Id == BLI.privavia_project.Id && bl.statuscode == new OptionSetValue(1)).ToList().Sum(a => a.privavia_totalamount != null ? a.privavia_totalamount.Value : 0);
                                decimal totalExpense = XrmCon.privavia_expenseSet.Where(E => E.privavia_job.Id == BLI.privavia_project.Id && E.statuscode == new OptionSetValue(468780002)).ToList().Sum(a => a.privavia_amount != null ? a.privavia_amount.Value : 0);

                                decimal billedAmt = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.privavia_project.Id == BLI.privavia_project.Id && bl.statuscode == new OptionSetValue(2)).ToList().Sum(a => a.privavia_totalamount != null ? a.privavia_totalamount.Value : 0);
                                decimal billedExpenseAmt = XrmCon.privavia_expenseSet.Where(E => E.privavia_job.Id == BLI.privavia_project.Id && E.statuscode == new OptionSetValue(2) && E.privavia_isbilled == true).ToList().Sum(a => a.privavia_amount != null ? a.privavia_amount.Value : 0);

                                Job.privavia_nobilledamount = new Money(noBilledAmt + totalExpense);
                                Job.privavia_billedtilldate = new Money(billedAmt + billedExpenseAmt);
                                // If saving through the context throws for any reason, the same
                                // two totals are sent again directly through the service using the
                                // Id-only entity.
                                try
                                {
                                    XrmCon.UpdateObject(Job);
                                    XrmCon.SaveChanges();
                                }
                                catch
                                {
                                    updateJob.privavia_nobilledamount = new Money(noBilledAmt + totalExpense);
                                    updateJob.privavia_billedtilldate = new Money(billedAmt + billedExpenseAmt);
                                    service.Update(updateJob);
                                }

                                var updatedJob = XrmCon.privavia_projectSet.Where(J => J.Id == Job.Id).FirstOrDefault();
                            }
                        }
                        if (target.LogicalName == "privavia_expense")
                        {
                            // Same lookup pattern as the line item branch. The expense is re-read
                            // by Id so that privavia_job is available even when target omits it.
                            var Expense = XrmCon.privavia_expenseSet.Where(E => E.Id == target.Id).FirstOrDefault();
                            if (Expense != null && Expense.privavia_job != null)
                            {
                                var Job = XrmCon.privavia_projectSet.Where(J => J.Id == Expense.privavia_job.Id).FirstOrDefault();

                                // The same four sums as the line item branch are used, so either
                                // kind of change leaves the job with identical figures.
                                decimal noBilledAmt = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.privavia_project.Id == Expense.privavia_job.Id && bl.statuscode == new OptionSetValue(1)).ToList().Sum(a => a.privavia_totalamount != null ? a.privavia_totalamount.Value : 0);
                                decimal totalExpense = XrmCon.privavia_expenseSet.Where(E => E.privavia_job.Id == Expense.privavia_job.Id && E.statuscode == new OptionSetValue(468780002)).ToList().Sum(a => a.privavia_amount != null ? a.privavia_amount.Value : 0);


                                decimal billedAmt = XrmCon.privavia_billinglineitemsSet.Where(bl => bl.privavia_project.Id == Expense.privavia_job.Id && bl.statuscode == new OptionSetValue(2)).ToList().Sum(a => a.privavia_totalamount != null ? a.privavia_totalamount.Value : 0);
                                decimal billedExpenseAmt = XrmCon.privavia_expenseSet.Where(E => E.privavia_job.Id == Expense.privavia_job.Id && E.statuscode == new OptionSetValue(2) && E.privavia_isbilled == true).ToList().Sum(a => a.privavia_amount != null ? a.privavia_amount.Value : 0);

                                // Here the values are assigned inside the try, and the fallback
                                // entity is built only once the save through the context has
                                // failed.
                                try
                                {
                                    Job.privavia_nobilledamount = new Money(noBilledAmt + totalExpense);
                                    Job.privavia_billedtilldate = new Money(billedAmt + billedExpenseAmt);
                                    XrmCon.UpdateObject(Job);
                                    XrmCon.SaveChanges();
                                }
                                catch
                                {
                                    var updateJob = new Xrm.privavia_project()
                                    {
                                        Id = Job.Id
                                    };
                                    updateJob.privavia_nobilledamount = new Money(noBilledAmt + totalExpense);
                                    updateJob.privavia_billedtilldate = new Money(billedAmt + billedExpenseAmt);
                                    service.Update(updateJob);
                                }
                            }
                        }
                    }
                }

            }
            //V0.0.0.1 Execute method------End
            else
            {
                // The exception ends Execute before any query runs, so no totals are written.
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }

    }
}
