/*
 * Runs every licence-checked plug-in in an organization that holds no lantebex_licensing record.
 * It checks that each plug-in refuses with the expected text and leaves the stored records
 * unchanged. One generic record serves every row: it is seeded, sent as a Target or a reference
 * depending on the message, and also passed as the pre image. Input parameters for SetState and
 * Associate are supplied to every row.
 */
using System;
using Microsoft.Xrm.Sdk;
using Xunit;

namespace TimeNBilling.Tests
{
    /// <summary>With no lantebex_licensing record, each licence-checked job changes nothing, or refuses with its purchase message.</summary>
    public class LicensedJobsTests
    {
        /// <summary>
        /// Each row gives the plug-in type, the message it is run for, the entity of the record and
        /// the text its exception must contain. The texts differ per plug-in, including in case,
        /// and a null refusal means the plug-in must finish without throwing.
        /// </summary>
        [Theory]
        [InlineData(typeof(TimeNBilling.PlugIn.Autono_jobentity), "Create", "privavia_project", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.Autono_jobtaskentity), "Create", "privavia_projecttask", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.Autono_milestoneentity), "Create", "privavia_milestone", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.Autono_phaseentity), "Create", "privavia_phase", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.AssociationToResourceGroup), "Associate", "privavia_resourcegroup", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.CreateBLIforMileStone), "SetState", "privavia_milestone", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.CreateInvoiceProdcut), "Create", "invoicedetail", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.CreateResource), "Create", "systemuser", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.CreateRWTC), "Create", "privavia_resourceworktypecost", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.CreateTimeposting), "Create", "privavia_timeposting", "Please purchase the license from LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.DeleteInvoiceProduct), "Delete", "invoicedetail", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.DeleteTimePosting), "Delete", "privavia_timeposting", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.Invoice), "Create", "invoice", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.JobBilingUpdate), "Create", "privavia_billinglineitems", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.PercentageCompleted), "Update", "privavia_projecttask", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.PreDeleteTimePosting), "Delete", "privavia_timeposting", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.PreResourceCreate), "Create", "privavia_resource", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.ProjectEstimatedTime), "Update", "privavia_projecttask", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.TimePosting), "SetState", "privavia_timeposting", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.UpdateBLiOnCreate), "Create", "privavia_billinglineitems", "Please Purchase The License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.UpdateJobBilledAmount), "Update", "privavia_billinglineitems", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(TimeNBilling.PlugIn.UpdateResource), "Update", "privavia_resource", "Please Purchase the License From Example Vendor")]
        [InlineData(typeof(TimeNBilling.PlugIn.validateTimePostingL), "Create", "privavia_timeposting", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(ElveRo.TimePosting), "SetState", "privavia_timeposting", "Please Purchase the License From LANTEBEX")]
        [InlineData(typeof(RENVINIATemplates.TemplatesonJobCreation), "Create", "privavia_project", "Purchase License from LANTEBEX")]
        [InlineData(typeof(RENVINIATemplates.RENVINIASettingsPlugin), "Create", "privavia_timeandbillingsettings", null)]
        [InlineData(typeof(RENVINIATemplates.ValidateTimepostForFutureDates), "Create", "privavia_timeposting", "Please Purchase the License From Example Vendor")]
        public void WithoutLicence_ChangesNothing(Type job, string message, string entity, string refusal)
        {
            // The seeded record carries only statecode and statuscode, so any plug-in that reads
            // them finds values.
            var record = new Entity(entity, Guid.NewGuid()) { ["statecode"] = new OptionSetValue(0), ["statuscode"] = new OptionSetValue(1) };
            var org = Org.New(record);
            // Snapshot of all records of this entity before the run, to compare with the one taken
            // after it.
            var before = Org.Snapshot(org, entity);
            // Messages that work on an existing record get an EntityReference; Org.Run files the
            // SetState one under EntityMoniker and all others under Target.
            var target = message is "SetState" or "Delete" or "Associate" ? (object)record.ToEntityReference() : record;
            // State and Status feed the SetState rows, and Relationship with RelatedEntities feeds
            // the Associate row; every row receives all four.
            var inputs = new (string, object)[] { ("State", new OptionSetValue(1)), ("Status", new OptionSetValue(2)), ("Relationship", new Relationship("privavia_privavia_resourcegroup_privavia_resource")),
                ("RelatedEntities", new EntityReferenceCollection { new EntityReference("privavia_resource", Guid.NewGuid()) }) };

            // Record.Exception captures any throw instead of failing the test, and the seeded
            // record also goes in as the pre image named Pre.
            var run = Record.Exception(() => Org.Run(org, (IPlugin)Activator.CreateInstance(job), message, target, record, "Pre", inputs));

            // Contains is case-sensitive, so each row's refusal must match the plug-in's casing;
            // IsAssignableFrom fails the row if nothing was thrown.
            if (refusal == null) Assert.Null(run);
            else Assert.Contains(refusal, Assert.IsAssignableFrom<Exception>(run).Message);
            // Equal snapshots mean no record of this entity was added, removed or changed.
            Assert.Equal(before, Org.Snapshot(org, entity));
        }
    }
}
