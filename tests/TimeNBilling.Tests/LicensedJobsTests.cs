using System;
using Microsoft.Xrm.Sdk;
using Xunit;

namespace TimeNBilling.Tests
{
    /// <summary>With no lantebex_licensing record, each licence-checked job changes nothing, or refuses with its purchase message.</summary>
    public class LicensedJobsTests
    {
        [Theory]
        [InlineData(typeof(ElveRo.TimePosting), "SetState", "privavia_timeposting", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(RENVINIATemplates.TemplatesonJobCreation), "Create", "privavia_project", "Purchase License from LANTEBEX")]
        [InlineData(typeof(RENVINIATemplates.RENVINIASettingsPlugin), "Create", "privavia_timeandbillingsettings", null)]
        [InlineData(typeof(RENVINIATemplates.ValidateTimepostForFutureDates), "Create", "privavia_timeposting", "Please Purchase the License From Example Vendor")]
        public void WithoutLicence_ChangesNothing(Type job, string message, string entity, string refusal)
        {
            var record = new Entity(entity, Guid.NewGuid()) { ["statecode"] = new OptionSetValue(0), ["statuscode"] = new OptionSetValue(1) };
            var org = Org.New(record);
            var before = Org.Snapshot(org, entity);
            var target = message == "SetState" || message == "Delete" ? (object)record.ToEntityReference() : record;
            var inputs = new (string, object)[] { ("State", new OptionSetValue(1)), ("Status", new OptionSetValue(2)) };

            var run = Record.Exception(() => Org.Run(org, (IPlugin)Activator.CreateInstance(job), message, target, record, inputs));

            if (refusal == null) Assert.Null(run);
            else Assert.Contains(refusal, Assert.IsAssignableFrom<Exception>(run).Message);
            Assert.Equal(before, Org.Snapshot(org, entity));
        }
    }
}
