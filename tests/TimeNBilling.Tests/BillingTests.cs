/*
 * Runs the billing plug-ins against the in-memory organization from Org and checks the attributes
 * they write onto the Target entity. OrgWithRates seeds one billing information record. Each test
 * builds a Target, and for updates a pre image, and hands it to Org.Run. It then reads the Target
 * back, because that is where the plug-ins' changes are observed. The create and update theories
 * run the same checks across six entity types, with copiesFixedCost saying whether the fixed cost
 * is expected too. The UpdateOfUseDefaultInBLI tests seed a line item with its job task, job or
 * case and its time postings, then switch privavia_override from true to false.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using TimeNBilling.PlugIn;
using Xunit;

namespace TimeNBilling.Tests
{
    public class BillingTests
    {
        /// <summary>
        /// Id of the one seeded billing information record; it is shared by every test, but each
        /// test builds a fresh organization around it.
        /// </summary>
        static readonly Guid Rates = Guid.NewGuid();

        /// <summary>
        /// Seeds a billing information record with a billing type, an hourly cost of 80 and a fixed
        /// cost of 500, which AssertTookRates later expects to find copied onto a Target.
        /// </summary>
        static FakeXrmEasy.Abstractions.IXrmFakedContext OrgWithRates() => Org.New(new Entity("privavia_billinginformation", Rates)
        {
            ["privavia_billingtype"] = new OptionSetValue(468780001), ["privavia_perhourcost"] = new Money(80m), ["privavia_fixedcost"] = new Money(500m)
        });

        /// <summary>
        /// Checks that the Target got the seeded rates: the type and the hourly cost in every case,
        /// and the fixed cost of exactly 500 only when copiesFixedCost is true.
        /// </summary>
        static void AssertTookRates(Entity target, bool copiesFixedCost)
        {
            Assert.Equal(468780001, target.GetAttributeValue<OptionSetValue>("privavia_billingtype").Value);
            Assert.Equal(80m, target.GetAttributeValue<Money>("privavia_perhourcost").Value);
            // With copiesFixedCost false the attribute must be absent, not merely zero, so a
            // plug-in that writes a zero fixed cost onto an account or contact fails here.
            Assert.Equal(copiesFixedCost, target.Contains("privavia_fixedcost"));
            if (copiesFixedCost) Assert.Equal(500m, target.GetAttributeValue<Money>("privavia_fixedcost").Value);
        }

        /// <summary>
        /// Each row pairs a create plug-in with the entity it handles; the account and contact rows
        /// expect no fixed cost to be copied, and the others expect it.
        /// </summary>
        [Theory]
        [InlineData(typeof(PreCreateofAccount), "account", false)]
        [InlineData(typeof(PreCreateOfContact), "contact", false)]
        [InlineData(typeof(PreCreateOfBLI), "privavia_billinglineitems", true)]
        [InlineData(typeof(PreCreateOfCase), "incident", true)]
        [InlineData(typeof(PreCreateOfJob), "privavia_project", true)]
        [InlineData(typeof(PreCreateOfJobTask), "privavia_projecttask", true)]
        public void PreCreate_TakesTheBillingInformationOrMarksOverridden(Type job, string entity, bool copiesFixedCost)
        {
            var org = OrgWithRates();
            // The first Target links the seeded rates and is not overridden; the second links
            // nothing, and the plug-in is expected to mark it overridden and copy no rates.
            var withRates = new Entity(entity, Guid.NewGuid()) { ["privavia_billinginformation"] = new EntityReference("privavia_billinginformation", Rates), ["privavia_overridebillinginformation"] = false };
            var without = new Entity(entity, Guid.NewGuid());

            // Both runs share one organization, but Org.Run hands the Target to the plug-in
            // without creating it, so the second run does not meet the first Target as a stored
            // record.
            Org.Run(org, (IPlugin)Activator.CreateInstance(job), "Create", withRates);
            Org.Run(org, (IPlugin)Activator.CreateInstance(job), "Create", without);

            AssertTookRates(withRates, copiesFixedCost);
            Assert.True(without.GetAttributeValue<bool>("privavia_overridebillinginformation"));
            Assert.False(without.Contains("privavia_billingtype"));
        }

        /// <summary>
        /// Each update row uses one pre image marked not overridden and four Targets: a new rates
        /// link, a cleared link, a link set together with override true, and an update that touches
        /// neither attribute.
        /// </summary>
        [Theory]
        [InlineData(typeof(PreUpdateofAccount), "account", false)]
        [InlineData(typeof(PreUpdateOfContact), "contact", false)]
        [InlineData(typeof(PreUpdateOfBLI), "privavia_billinglineitems", true)]
        [InlineData(typeof(PreUpdateOfCase), "incident", true)]
        [InlineData(typeof(PreUpdateOfJob), "privavia_project", true)]
        [InlineData(typeof(PreUpdateOfJobTask), "privavia_projecttask", true)]
        public void PreUpdate_TakesTheBillingInformationOrClearsIt_LeavesOverriddenAndUntouchedUpdates(Type job, string entity, bool copiesFixedCost)
        {
            var org = OrgWithRates();
            var id = Guid.NewGuid();
            var pre = new Entity(entity, id) { ["privavia_overridebillinginformation"] = false };
            var withRates = new Entity(entity, id) { ["privavia_billinginformation"] = new EntityReference("privavia_billinginformation", Rates) };
            var cleared = new Entity(entity, id) { ["privavia_billinginformation"] = null };
            var overriddenNow = new Entity(entity, id) { ["privavia_billinginformation"] = new EntityReference("privavia_billinginformation", Rates), ["privavia_overridebillinginformation"] = true };
            var untouched = new Entity(entity, id);

            // A fresh plug-in instance runs for every Target against the same pre image, so each
            // case is judged only by what it writes onto its own Target.
            foreach (var target in new[] { withRates, cleared, overriddenNow, untouched })
                Org.Run(org, (IPlugin)Activator.CreateInstance(job), "Update", target, pre);

            AssertTookRates(withRates, copiesFixedCost);
            Assert.True(cleared.GetAttributeValue<bool>("privavia_overridebillinginformation"));
            // Indexing rather than GetAttributeValue requires the key to still be on the Target,
            // so clearing the link marks the record overridden while keeping the null value in
            // place.
            Assert.Null(cleared["privavia_billinginformation"]);
            // Setting override to true in the same update wins over the new link, so no hourly
            // cost is copied.
            Assert.False(overriddenNow.Contains("privavia_perhourcost"));
            // An update that names neither attribute must leave the Target with no attributes at
            // all, so the plug-in adds nothing to unrelated updates.
            Assert.Empty(untouched.Attributes);
        }

        /// <summary>
        /// The stored record was already overridden according to the pre image, and the update
        /// keeps it so; the newly linked rates are still not copied.
        /// </summary>
        [Fact]
        public void PreUpdate_OverriddenBeforeAndNow_KeepsItsOwnRates()
        {
            var org = OrgWithRates();
            var id = Guid.NewGuid();
            var target = new Entity("privavia_project", id) { ["privavia_billinginformation"] = new EntityReference("privavia_billinginformation", Rates), ["privavia_overridebillinginformation"] = true };

            Org.Run(org, new PreUpdateOfJob(), "Update", target, new Entity("privavia_project", id) { ["privavia_overridebillinginformation"] = true });

            Assert.False(target.Contains("privavia_perhourcost"));
        }

        /// <summary>
        /// Each row gives the task's billing type, then the expected fixed cost, hourly cost, hours
        /// and total: 1200 fixed with hours counted as 1; 50 × 2 = 100; and 60 × 2 = 120, where 60
        /// is the resource's price per hour rather than the task's 50.
        /// </summary>
        [Theory]
        [InlineData(468780002, 1200, 0, 1, 1200)]   // fixed: the task's fixed cost
        [InlineData(468780001, 0, 50, 2, 100)]      // by time: the task's hourly cost times the approved hours
        [InlineData(468780000, 0, 60, 2, 120)]      // by resource: the resource's hourly price times the approved hours
        public void UpdateOfUseDefaultInBLI_TakesTheJobTasksRatesAndTotals(int billingType, int fixedCost, int perHour, int hours, int total)
        {
            Guid bli = Guid.NewGuid(), task = Guid.NewGuid(), resource = Guid.NewGuid();
            // The task carries both a fixed cost of 1200 and an hourly cost of 50 whatever its
            // billing type, so each row shows which one the plug-in keeps and which one it zeroes;
            // two postings with different statuscode values feed the hours.
            var org = Org.New(
                new Entity("privavia_billinglineitems", bli)
                {
                    ["privavia_projecttask"] = new EntityReference("privavia_projecttask", task),
                    ["privavia_resource"] = new EntityReference("privavia_resource", resource), ["privavia_override"] = true
                },
                new Entity("privavia_projecttask", task)
                {
                    ["privavia_billingtype"] = new OptionSetValue(billingType), ["privavia_fixedcost"] = new Money(1200m), ["privavia_perhourcost"] = new Money(50m)
                },
                new Entity("privavia_resource", resource) { ["privavia_priceperhour"] = 60m },
                Posting(bli, status: 2, billable: 150, nonBillable: 30),
                Posting(bli, status: 1, billable: 600, nonBillable: 0));
            // Only privavia_override, going from the stored true to false, is in the Target, and
            // that change makes the plug-in fill the defaults back in.
            var target = new Entity("privavia_billinglineitems", bli) { ["privavia_override"] = false };

            Org.Run(org, new TimeNBilling.PlugIn.UpdateOfUseDefaultInBLI(), "Update", target);

            Assert.Equal(billingType, target.GetAttributeValue<OptionSetValue>("privavia_billingtype").Value);
            Assert.Equal(total, target.GetAttributeValue<Money>("privavia_totalamount").Value);
            Assert.Equal(perHour, target.GetAttributeValue<Money>("privavia_perhourcost").Value);
            Assert.Equal(fixedCost, target.GetAttributeValue<Money>("privavia_fixedcost").Value);
            // Total hours is compared as a decimal read straight from the attribute, so the
            // plug-in has to store it as a decimal, not as Money or an int.
            Assert.Equal((decimal)hours, target["privavia_totalhours"]);
        }

        /// <summary>
        /// Neither the task nor its job has a billing type, so the amount falls to 0, while the
        /// hours are still taken from the postings (2).
        /// </summary>
        [Fact]
        public void UpdateOfUseDefaultInBLI_NoBillingTypeOnTaskOrJob_ZeroesTheAmount()
        {
            Guid bli = Guid.NewGuid(), task = Guid.NewGuid(), job = Guid.NewGuid();
            var org = Org.New(
                new Entity("privavia_billinglineitems", bli) { ["privavia_projecttask"] = new EntityReference("privavia_projecttask", task), ["privavia_override"] = true },
                new Entity("privavia_projecttask", task) { ["privavia_projectid"] = new EntityReference("privavia_project", job) },
                new Entity("privavia_project", job),
                Posting(bli, status: 2, billable: 150, nonBillable: 30));
            var target = new Entity("privavia_billinglineitems", bli) { ["privavia_override"] = false };

            Org.Run(org, new TimeNBilling.PlugIn.UpdateOfUseDefaultInBLI(), "Update", target);

            Assert.Equal(0m, target.GetAttributeValue<Money>("privavia_totalamount").Value);
            Assert.Equal(2m, target["privavia_totalhours"]);
        }

        /// <summary>
        /// The same fixed-case check runs against both UpdateOfUseDefaultInBLI types, so they must
        /// agree on line items that hang off a case instead of a job task.
        /// </summary>
        [Theory]
        [InlineData(typeof(TimeNBilling.PlugIn.UpdateOfUseDefaultInBLI))]
        [InlineData(typeof(ElveRo.UpdateOfUseDefaultInBLI))]
        public void UpdateOfUseDefaultInBLI_FixedCase_TakesItsFixedCostAndDropsTheHourlyRate(Type job)
        {
            Guid bli = Guid.NewGuid(), incident = Guid.NewGuid();
            // The line item reaches its rates only through privavia_caseid, and it stores an
            // hourly cost of 50 that the fixed case has to replace with 0.
            var org = Org.New(
                new Entity("incident", incident) { ["privavia_billingtype"] = new OptionSetValue(468780002), ["privavia_fixedcost"] = new Money(900m) },
                new Entity("privavia_billinglineitems", bli)
                {
                    ["privavia_caseid"] = new EntityReference("incident", incident), ["privavia_override"] = true, ["privavia_perhourcost"] = new Money(50m)
                });
            var target = new Entity("privavia_billinglineitems", bli) { ["privavia_override"] = false };

            Org.Run(org, (IPlugin)Activator.CreateInstance(job), "Update", target);

            // No postings are seeded, yet the fixed case still counts 1 hour and takes the case's
            // 900 as the total.
            Assert.Equal(900m, target.GetAttributeValue<Money>("privavia_totalamount").Value);
            Assert.Equal(1m, target["privavia_totalhours"]);
            // The null-conditional makes a missing hourly cost fail as a mismatch against 0 rather
            // than throw.
            Assert.Equal(0m, target.GetAttributeValue<Money>("privavia_perhourcost")?.Value);
        }

        /// <summary>
        /// Builds a time posting tied to one line item; the hours are stored as int, and statuscode
        /// lets tests mix postings of different statuses.
        /// </summary>
        static Entity Posting(Guid bli, int status, int billable, int nonBillable) => new Entity("privavia_timeposting", Guid.NewGuid())
        {
            ["privavia_billinglineitem"] = new EntityReference("privavia_billinglineitems", bli), ["statuscode"] = new OptionSetValue(status),
            ["privavia_billablehours"] = billable, ["privavia_nonbillablehours"] = nonBillable
        };
    }
}
