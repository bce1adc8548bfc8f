/*
 * Checks the resource plug-ins against the in-memory organization. UpdateResourceGroup copies
 * changed permission flags from a group to its resources, and JobResources and JobTaskResources
 * refuse duplicate or still-used resource links. Each test seeds the records and runs the plug-in
 * through Org.Run. It then either reads resources back from the organization or checks the exact
 * exception message.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using TimeNBilling.PlugIn;
using TimenBillingPlugin;
using Xunit;

namespace TimeNBilling.Tests
{
    public class ResourceTests
    {
        static EntityReference Ref(string entity, Guid id) => new EntityReference(entity, id);

        [Fact]
        public void UpdateResourceGroup_PassesTheChangedPermissionFlagsToItsResources()
        {
            // The group's stored flags are the new values; member belongs to the group, while
            // other belongs to a different group and must keep its flag.
            Guid group = Guid.NewGuid(), member = Guid.NewGuid(), other = Guid.NewGuid();
            var org = Org.New(
                new Entity("privavia_resourcegroup", group)
                {
                    ["privavia_canunapproveexpenses"] = true, ["privavia_canapproverejecttimepostings"] = true, ["privavia_timepostforcontact"] = false
                },
                new Entity("privavia_resource", member)
                {
                    ["privavia_resourcegroupid"] = Ref("privavia_resourcegroup", group), ["privavia_canunapproveexpenses"] = false,
                    ["privavia_canapprovetimepostings"] = false, ["privavia_cantimepostforcontact"] = true, ["privavia_cantimepostforjob"] = true
                },
                new Entity("privavia_resource", other) { ["privavia_resourcegroupid"] = Ref("privavia_resourcegroup", Guid.NewGuid()), ["privavia_canunapproveexpenses"] = false });
            // The pre image holds the old values, with each of the three flags the opposite of
            // what is stored. The group's privavia_canapproverejecttimepostings and
            // privavia_timepostforcontact correspond to the resource's
            // privavia_canapprovetimepostings and privavia_cantimepostforcontact.
            var pre = new Entity("privavia_resourcegroup", group)
            {
                ["privavia_canunapproveexpenses"] = false, ["privavia_canapproverejecttimepostings"] = false, ["privavia_timepostforcontact"] = true
            };

            // The Target carries no attributes, so the new values the test expects can only come
            // from the stored group, compared against the pre image passed under the name
            // preimage.
            Org.Run(org, new UpdateResourceGroup(), "Update", new Entity("privavia_resourcegroup", group), pre, "preimage");

            var resource = org.GetOrganizationService().Retrieve("privavia_resource", member, new Microsoft.Xrm.Sdk.Query.ColumnSet(true));
            Assert.True(resource.GetAttributeValue<bool>("privavia_canunapproveexpenses"));
            Assert.True(resource.GetAttributeValue<bool>("privavia_canapprovetimepostings"));
            Assert.False(resource.GetAttributeValue<bool>("privavia_cantimepostforcontact"));
            Assert.True(resource.GetAttributeValue<bool>("privavia_cantimepostforjob"));   // unchanged on the group: left alone
            // The resource in another group keeps its false flag.
            Assert.False(org.GetOrganizationService().Retrieve("privavia_resource", other, new Microsoft.Xrm.Sdk.Query.ColumnSet(true)).GetAttributeValue<bool>("privavia_canunapproveexpenses"));
        }

        [Fact]
        public void JobResources_RefusesTheSameResourceTwiceOnOneJob()
        {
            // One link ties the resource to this job; the other ties it to a different job and is
            // later moved onto this job.
            Guid job = Guid.NewGuid(), resource = Guid.NewGuid(), elsewhere = Guid.NewGuid();
            var org = Org.New(
                new Entity("privavia_project", job),
                new Entity("privavia_projectresource", Guid.NewGuid()) { ["privavia_projectid"] = Ref("privavia_project", job), ["privavia_resourceid"] = Ref("privavia_resource", resource) },
                new Entity("privavia_projectresource", elsewhere) { ["privavia_projectid"] = Ref("privavia_project", Guid.NewGuid()), ["privavia_resourceid"] = Ref("privavia_resource", resource) });
            // The move update names only the job, so the resource has to come from the stored link
            // record.
            var movedHere = new Entity("privavia_projectresource", elsewhere) { ["privavia_projectid"] = Ref("privavia_project", job) };
            var again = new Entity("privavia_projectresource", Guid.NewGuid()) { ["privavia_projectid"] = Ref("privavia_project", job), ["privavia_resourceid"] = Ref("privavia_resource", resource) };
            var another = new Entity("privavia_projectresource", Guid.NewGuid()) { ["privavia_projectid"] = Ref("privavia_project", job), ["privavia_resourceid"] = Ref("privavia_resource", Guid.NewGuid()) };

            // Org.Run does not store the Target, so a refused call leaves the organization as
            // seeded and the next call meets the same records.
            var error = Assert.Throws<InvalidPluginExecutionException>(() => Org.Run(org, new JobResources(), "Create", again));
            var moveError = Assert.Throws<InvalidPluginExecutionException>(() => Org.Run(org, new JobResources(), "Update", movedHere));
            // A different resource on the same job must pass without an exception.
            Org.Run(org, new JobResources(), "Create", another);

            Assert.Equal("A Job Resources don't have a two roles based on job", error.Message);
            Assert.Equal(error.Message, moveError.Message);
        }

        [Fact]
        public void JobResources_RefusesRemovingAResourceThatAJobTaskUses()
        {
            // The used resource appears on a task of the job through a job task resource row; the
            // unused one appears on none.
            Guid job = Guid.NewGuid(), task = Guid.NewGuid(), used = Guid.NewGuid(), unused = Guid.NewGuid(), usedLink = Guid.NewGuid(), unusedLink = Guid.NewGuid();
            var org = Org.New(
                new Entity("privavia_project", job),
                new Entity("privavia_projecttask", task) { ["privavia_projectid"] = Ref("privavia_project", job) },
                new Entity("privavia_jobtaskresource", Guid.NewGuid()) { ["privavia_name"] = "Dev", ["privavia_jobtask"] = Ref("privavia_projecttask", task), ["privavia_resource"] = Ref("privavia_resource", used) },
                new Entity("privavia_projectresource", usedLink) { ["privavia_projectid"] = Ref("privavia_project", job), ["privavia_resourceid"] = Ref("privavia_resource", used) },
                new Entity("privavia_projectresource", unusedLink) { ["privavia_projectid"] = Ref("privavia_project", job), ["privavia_resourceid"] = Ref("privavia_resource", unused) });

            // Delete gets only a reference, so the plug-in has to find the link's job and resource
            // from the stored record.
            var error = Assert.Throws<InvalidPluginExecutionException>(() => Org.Run(org, new JobResources(), "Delete", Ref("privavia_projectresource", usedLink)));
            Org.Run(org, new JobResources(), "Delete", Ref("privavia_projectresource", unusedLink));

            Assert.Equal("This Job Resource is associated to one of the job tasks", error.Message);
        }

        [Fact]
        public void JobTaskResources_RefusesTheSameResourceTwiceOnOneJobTask_ButLetsItsRowBeRenamed()
        {
            // The row already links the resource to the task; elsewhere links the same resource to
            // another task and is moved onto this one later.
            Guid task = Guid.NewGuid(), resource = Guid.NewGuid(), row = Guid.NewGuid(), elsewhere = Guid.NewGuid();
            var org = Org.New(
                new Entity("privavia_projecttask", task),
                new Entity("privavia_jobtaskresource", row) { ["privavia_jobtask"] = Ref("privavia_projecttask", task), ["privavia_resource"] = Ref("privavia_resource", resource) },
                new Entity("privavia_jobtaskresource", elsewhere) { ["privavia_jobtask"] = Ref("privavia_projecttask", Guid.NewGuid()), ["privavia_resource"] = Ref("privavia_resource", resource) });
            // Renaming the existing row must not count as a second link of its own resource, so
            // this update throws nothing.
            Org.Run(org, new JobTaskResources(), "Update", new Entity("privavia_jobtaskresource", row) { ["privavia_name"] = "Renamed" });
            var again = new Entity("privavia_jobtaskresource", Guid.NewGuid()) { ["privavia_jobtask"] = Ref("privavia_projecttask", task), ["privavia_resource"] = Ref("privavia_resource", resource) };
            var another = new Entity("privavia_jobtaskresource", Guid.NewGuid()) { ["privavia_jobtask"] = Ref("privavia_projecttask", task), ["privavia_resource"] = Ref("privavia_resource", Guid.NewGuid()) };

            var error = Assert.Throws<InvalidPluginExecutionException>(() => Org.Run(org, new JobTaskResources(), "Create", again));
            // Moving the other task's row onto this task would give the task the same resource
            // twice, and it is refused like a create.
            var moveError = Assert.Throws<InvalidPluginExecutionException>(() => Org.Run(org, new JobTaskResources(), "Update", new Entity("privavia_jobtaskresource", elsewhere) { ["privavia_jobtask"] = Ref("privavia_projecttask", task) }));
            // A different resource on the same task passes.
            Org.Run(org, new JobTaskResources(), "Create", another);

            Assert.Equal("A Job Task Resources dont have a two resources based on job task", error.Message);
            Assert.Equal(error.Message, moveError.Message);
        }
    }
}
