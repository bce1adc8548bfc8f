/*
 * Tests run two plug-ins against an organisation seeded from the same records and compare the
 * timesheet and time posting rows before and after each run. No licence record is among the seeded
 * entities, so each test passes only if its plug-in changes none of those rows.
 */
using System;
using Microsoft.Xrm.Sdk;
using TimeNBillingTimeSheet.PlugIn;
using Xunit;

namespace TimeNBilling.Tests
{
    public class TimeSheetTests
    {
        /// <summary>
        /// Shared by the seeded timesheet and posting, so the posting belongs to the sheet's
        /// resource.
        /// </summary>
        static readonly Guid Resource = Guid.NewGuid();

        static Entity[] Records(Guid sheetId) => new[]
        {
            new Entity("privavia_timesheet", sheetId)
            {
                // The posting's date of 5 March falls inside this 4 to 10 March week.
                ["privavia_startdate"] = new DateTime(2024, 3, 4), ["privavia_enddate"] = new DateTime(2024, 3, 10),
                ["privavia_resourceid"] = new EntityReference("privavia_resource", Resource)
            },
            new Entity("privavia_timeposting", Guid.NewGuid())
            {
                ["privavia_timepostdate"] = new DateTime(2024, 3, 5), ["privavia_resourceid"] = new EntityReference("privavia_resource", Resource),
                ["privavia_billablehours"] = 120, ["privavia_actualbillablehours"] = 90, ["privavia_nonbillablehours"] = 30,
                ["statecode"] = new OptionSetValue(0), ["statuscode"] = new OptionSetValue(1)
            },
            new Entity("systemuser", Guid.NewGuid()),
            new Entity("usersettings", Guid.NewGuid()) { ["timezonebias"] = 0 }
        };

        [Fact]
        public void ApproveTimePosting_WithoutLicence_ChangesNoRecord()
        {
            var sheetId = Guid.NewGuid();
            var org = Org.New(Records(sheetId));
            var before = Org.Snapshot(org, "privavia_timesheet", "privavia_timeposting");

            // Runs the plug-in in the Pre stage of SetState on the sheet, with the requested state
            // and status as inputs.
            Org.Run(org, new ApproveTimePosting(), "SetState", new EntityReference("privavia_timesheet", sheetId), null, "Pre",
                ("State", new OptionSetValue(1)), ("Status", new OptionSetValue(468780002)));

            Assert.Equal(before, Org.Snapshot(org, "privavia_timesheet", "privavia_timeposting"));
        }

        [Fact]
        public void CreateTimeSheet_WithoutLicence_ChangesNoRecord()
        {
            var sheetId = Guid.NewGuid();
            // Kept in a variable so the Create run receives the same timesheet entity that seeded
            // the organisation.
            var records = Records(sheetId);
            var org = Org.New(records);
            var before = Org.Snapshot(org, "privavia_timesheet", "privavia_timeposting");

            Org.Run(org, new CreateTimeSheet(), "Create", records[0]);

            Assert.Equal(before, Org.Snapshot(org, "privavia_timesheet", "privavia_timeposting"));
        }
    }
}
