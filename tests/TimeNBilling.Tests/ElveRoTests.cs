/*
 * Runs the ElveRo plug-ins against the in-memory organization from Org. The work type cost tests
 * seed a customer with one matching and one foreign work type cost, and create a job, job task or
 * case that points at that customer. They then query the organization for the copies the plug-in
 * must have made. The line item tests share BillingLineItemOfTask, Posting and SetBackToDefault.
 * They seed a line item with two postings plus whichever task, job or work type cost each case
 * needs, switch override off, and read the priced values from the Target.
 */
using System;
using System.Linq;
using ElveRo;
using Microsoft.Xrm.Sdk;
using Xunit;

namespace TimeNBilling.Tests
{
    public class ElveRoTests
    {
        /// <summary>
        /// The billing type given to customers and records that should get work type costs copied;
        /// the not-billing-by-work-type-cost test swaps it on the customer to show that the copy
        /// then stops.
        /// </summary>
        const int ByWorkTypeCost = 468780004;

        /// <summary>
        /// Fixed ids shared by the seeded customer, its work type and its resource, so copies can
        /// be compared by id.
        /// </summary>
        static readonly Guid Customer = Guid.NewGuid(), Design = Guid.NewGuid(), Resource = Guid.NewGuid();

        /// <summary>
        /// Seeds the customer and two work type costs. The first is linked to the customer through
        /// costLookup, and AssertCopied expects its values on the copy. The second is linked to
        /// other account and contact ids with a price of 1 and must not be copied.
        /// </summary>
        static Entity[] CustomerWithCosts(string logicalName, string costLookup, int billingType = ByWorkTypeCost) => new[]
        {
            new Entity(logicalName, Customer) { ["privavia_billingtype"] = new OptionSetValue(billingType) },
            new Entity("privavia_worktypecost", Guid.NewGuid())
            {
                ["privavia_name"] = "Design", [costLookup] = new EntityReference(logicalName, Customer),
                ["privavia_worktype"] = new EntityReference("privavia_worktype", Design),
                ["privavia_cost"] = new Money(40m), ["privavia_price"] = new Money(90m),
                ["privavia_resourceid"] = new EntityReference("privavia_resource", Resource)
            },
            new Entity("privavia_worktypecost", Guid.NewGuid())
            {
                ["privavia_name"] = "Other customer", ["privavia_accountid"] = new EntityReference("account", Guid.NewGuid()),
                ["privavia_contactid"] = new EntityReference("contact", Guid.NewGuid()), ["privavia_price"] = new Money(1m)
            }
        };

        /// <summary>
        /// Materialises every work type cost before filtering, because the lookup name is only
        /// known at run time, and returns those whose lookup points at owner.
        /// </summary>
        static Xrm.privavia_worktypecost[] CostsOf(FakeXrmEasy.Abstractions.IXrmFakedContext org, string lookup, Guid owner) =>
            org.CreateQuery<Xrm.privavia_worktypecost>().ToList().Where(w => w.GetAttributeValue<EntityReference>(lookup)?.Id == owner).ToArray();

        /// <summary>
        /// Single makes the test fail both when nothing was copied and when the foreign cost was
        /// copied too.
        /// </summary>
        static void AssertCopied(Xrm.privavia_worktypecost[] copies)
        {
            var copy = Assert.Single(copies);
            Assert.Equal("Design", copy.privavia_name);
            Assert.Equal(Design, copy.privavia_worktype.Id);
            Assert.Equal(40m, copy.privavia_cost.Value);
            Assert.Equal(90m, copy.privavia_price.Value);
            Assert.Equal(Resource, copy.privavia_resourceid.Id);
        }

        /// <summary>
        /// The job names its customer through a different lookup per customer type:
        /// privavia_account for an account and privavia_contactid for a contact. The cost record
        /// uses privavia_accountid or privavia_contactid.
        /// </summary>
        [Theory]
        [InlineData("account", "privavia_accountid", "privavia_account")]
        [InlineData("contact", "privavia_contactid", "privavia_contactid")]
        public void GettingWTCForJob_CopiesTheCustomersWorkTypeCostsOntoTheNewJob(string customer, string costLookup, string jobLookup)
        {
            var org = Org.New(CustomerWithCosts(customer, costLookup));
            var job = new Entity("privavia_project", Guid.NewGuid()) { ["privavia_billingtype"] = new OptionSetValue(ByWorkTypeCost), [jobLookup] = new EntityReference(customer, Customer) };

            // The copies are found afterwards by querying the organization for costs whose
            // privavia_jobid is the new job, not by reading the Target.
            Org.Run(org, new GettingWTCForJob(), "Create", job);

            AssertCopied(CostsOf(org, "privavia_jobid", job.Id));
        }

        /// <summary>
        /// A job task with no job gets the account's costs, copied with privavia_jobtaskid set to
        /// the task.
        /// </summary>
        [Fact]
        public void GettingWTCForJobTasks_CopiesTheAccountsWorkTypeCostsOntoATaskWithoutJob()
        {
            var org = Org.New(CustomerWithCosts("account", "privavia_accountid"));
            var task = new Entity("privavia_projecttask", Guid.NewGuid()) { ["privavia_billingtype"] = new OptionSetValue(ByWorkTypeCost), ["privavia_accountid"] = new EntityReference("account", Customer) };

            Org.Run(org, new GettingWTCForJobTasks(), "Create", task);

            AssertCopied(CostsOf(org, "privavia_jobtaskid", task.Id));
        }

        /// <summary>
        /// A case names its customer through customerid; here the customer is a contact, and the
        /// copies carry privavia_caseid.
        /// </summary>
        [Fact]
        public void GettingWTCForCase_CopiesTheCustomersWorkTypeCostsOntoTheCase()
        {
            var org = Org.New(CustomerWithCosts("contact", "privavia_contactid"));
            var incident = new Entity("incident", Guid.NewGuid()) { ["privavia_billingtype"] = new OptionSetValue(ByWorkTypeCost), ["customerid"] = new EntityReference("contact", Customer) };

            Org.Run(org, new GettingWTCForCase(), "Create", incident);

            AssertCopied(CostsOf(org, "privavia_caseid", incident.Id));
        }

        /// <summary>
        /// The customer bills by a different type, so nothing is copied even though the case and
        /// the job ask for work type costs, and only the two seeded cost records remain.
        /// </summary>
        [Fact]
        public void GettingWTC_CustomerNotBillingByWorkTypeCost_GetsNothingCopied()
        {
            var org = Org.New(CustomerWithCosts("account", "privavia_accountid", billingType: 468780001));
            var incident = new Entity("incident", Guid.NewGuid()) { ["privavia_billingtype"] = new OptionSetValue(ByWorkTypeCost), ["customerid"] = new EntityReference("account", Customer) };
            var job = new Entity("privavia_project", Guid.NewGuid()) { ["privavia_billingtype"] = new OptionSetValue(ByWorkTypeCost), ["privavia_account"] = new EntityReference("account", Customer) };

            Org.Run(org, new GettingWTCForCase(), "Create", incident);
            Org.Run(org, new GettingWTCForJob(), "Create", job);

            Assert.Equal(2, org.CreateQuery("privavia_worktypecost").Count());
        }

        /// <summary>
        /// Seeds an overridden line item for the task with the shared resource, one posting with
        /// statuscode 2 and one with statuscode 1, followed by whatever task, job or cost records
        /// the test adds.
        /// </summary>
        static Entity[] BillingLineItemOfTask(Guid bli, Guid task, params Entity[] more) => new[]
        {
            new Entity("privavia_billinglineitems", bli)
            {
                ["privavia_projecttask"] = new EntityReference("privavia_projecttask", task),
                ["privavia_resource"] = new EntityReference("privavia_resource", Resource), ["privavia_override"] = true
            },
            Posting(bli, status: 2, billable: 180, nonBillable: 60),
            Posting(bli, status: 1, billable: 600, nonBillable: 0)
        }.Concat(more).ToArray();

        /// <summary>
        /// Postings carry the Design work type and the shared resource, so work type cost pricing
        /// can match them.
        /// </summary>
        static Entity Posting(Guid bli, int status, int billable, int nonBillable) => new Entity("privavia_timeposting", Guid.NewGuid())
        {
            ["privavia_billinglineitem"] = new EntityReference("privavia_billinglineitems", bli), ["statuscode"] = new OptionSetValue(status),
            ["privavia_billablehours"] = billable, ["privavia_nonbillablehours"] = nonBillable,
            ["privavia_worktypeid"] = new EntityReference("privavia_worktype", Design), ["privavia_resourceid"] = new EntityReference("privavia_resource", Resource)
        };

        /// <summary>
        /// Runs the plug-in with override switched off and returns the Target, the only place where
        /// its computed values appear.
        /// </summary>
        static Entity SetBackToDefault(FakeXrmEasy.Abstractions.IXrmFakedContext org, Guid bli)
        {
            var target = new Entity("privavia_billinglineitems", bli) { ["privavia_override"] = false };
            Org.Run(org, new ElveRo.UpdateOfUseDefaultInBLI(), "Update", target);
            return target;
        }

        /// <summary>
        /// The task bills per hour at 50, and with the 2 hours the test expects from the postings
        /// the total is 50 × 2 = 100; the fixed cost is written as 0 rather than left out.
        /// </summary>
        [Fact]
        public void UpdateOfUseDefaultInBLI_PerHourTask_TakesItsRateTimesTheApprovedHours()
        {
            Guid bli = Guid.NewGuid(), task = Guid.NewGuid();
            var org = Org.New(BillingLineItemOfTask(bli, task, new Entity("privavia_projecttask", task)
            {
                ["privavia_billingtype"] = new OptionSetValue(468780001), ["privavia_perhourcost"] = new Money(50m)
            }));

            var target = SetBackToDefault(org, bli);

            Assert.Equal(468780001, target.GetAttributeValue<OptionSetValue>("privavia_billingtype").Value);
            Assert.Equal(2m, target["privavia_totalhours"]);
            Assert.Equal(50m, target.GetAttributeValue<Money>("privavia_perhourcost").Value);
            Assert.Equal(100m, target.GetAttributeValue<Money>("privavia_totalamount").Value);
            Assert.Equal(0m, target.GetAttributeValue<Money>("privavia_fixedcost").Value);
        }

        /// <summary>
        /// The task has no billing type of its own, so the job's fixed type and cost of 1200 are
        /// used; the hours count as 1 and the hourly cost is zeroed.
        /// </summary>
        [Fact]
        public void UpdateOfUseDefaultInBLI_FixedJobOfTask_TakesTheJobsFixedCost()
        {
            Guid bli = Guid.NewGuid(), task = Guid.NewGuid(), job = Guid.NewGuid();
            var org = Org.New(BillingLineItemOfTask(bli, task,
                new Entity("privavia_projecttask", task) { ["privavia_projectid"] = new EntityReference("privavia_project", job) },
                new Entity("privavia_project", job) { ["privavia_billingtype"] = new OptionSetValue(468780002), ["privavia_fixedcost"] = new Money(1200m) }));

            var target = SetBackToDefault(org, bli);

            Assert.Equal(1200m, target.GetAttributeValue<Money>("privavia_totalamount").Value);
            Assert.Equal(1200m, target.GetAttributeValue<Money>("privavia_fixedcost").Value);
            Assert.Equal(0m, target.GetAttributeValue<Money>("privavia_perhourcost").Value);
            Assert.Equal(1m, target["privavia_totalhours"]);
        }

        /// <summary>
        /// The task bills by work type cost and has a cost of 75 for the Design work type, so 75 ×
        /// 2 hours gives 150.
        /// </summary>
        [Fact]
        public void UpdateOfUseDefaultInBLI_WorkTypeCostTask_PricesTheHoursByTheTasksWorkTypeCost()
        {
            Guid bli = Guid.NewGuid(), task = Guid.NewGuid();
            var org = Org.New(BillingLineItemOfTask(bli, task,
                new Entity("privavia_projecttask", task) { ["privavia_billingtype"] = new OptionSetValue(ByWorkTypeCost) },
                new Entity("privavia_worktypecost", Guid.NewGuid())
                {
                    ["privavia_jobtaskid"] = new EntityReference("privavia_projecttask", task), ["privavia_worktype"] = new EntityReference("privavia_worktype", Design),
                    ["privavia_price"] = new Money(75m)
                }));
            // Posting does not link postings to a task, so every seeded posting is updated here to
            // point at the task before the plug-in runs.
            foreach (var posting in org.CreateQuery("privavia_timeposting").ToList())
                org.GetOrganizationService().Update(new Entity("privavia_timeposting", posting.Id) { ["privavia_projecttaskid"] = new EntityReference("privavia_projecttask", task) });

            var target = SetBackToDefault(org, bli);

            Assert.Equal(75m, target.GetAttributeValue<Money>("privavia_perhourcost").Value);
            Assert.Equal(150m, target.GetAttributeValue<Money>("privavia_totalamount").Value);
        }

        /// <summary>
        /// Neither the task nor the job has a billing type, so the amount is 0 while the hours are
        /// still counted as 2.
        /// </summary>
        [Fact]
        public void UpdateOfUseDefaultInBLI_NoBillingTypeOnTaskOrJob_ZeroesTheAmount()
        {
            Guid bli = Guid.NewGuid(), task = Guid.NewGuid(), job = Guid.NewGuid();
            var org = Org.New(BillingLineItemOfTask(bli, task,
                new Entity("privavia_projecttask", task) { ["privavia_projectid"] = new EntityReference("privavia_project", job) },
                new Entity("privavia_project", job)));

            var target = SetBackToDefault(org, bli);

            Assert.Equal(0m, target.GetAttributeValue<Money>("privavia_totalamount").Value);
            Assert.Equal(2m, target["privavia_totalhours"]);
        }

        [Fact]
        public void UpdateOfUseDefaultInBLI_StillOverridden_LeavesTheTarget()
        {
            Guid bli = Guid.NewGuid(), task = Guid.NewGuid();
            var org = Org.New(BillingLineItemOfTask(bli, task));
            var target = new Entity("privavia_billinglineitems", bli) { ["privavia_override"] = true };

            Org.Run(org, new ElveRo.UpdateOfUseDefaultInBLI(), "Update", target);

            // With override still true the plug-in is expected to add nothing, so the override
            // attribute itself must be the only one left.
            Assert.Single(target.Attributes);
        }
    }
}
