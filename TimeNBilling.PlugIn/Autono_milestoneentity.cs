/*
 * Assigns hierarchical auto numbers to milestone records after they are created or updated, taking
 * the prefix and a running counter from the parent phase or project. On create, only milestones
 * linked to a project and not to a phase are numbered. On update, the post image decides which
 * parent is used, and a phase wins over a project. In each case the parent's auto number has its
 * last "0.0" replaced by the counter plus one, and the milestone receives that number. The
 * incremented counter is then saved on the parent so the next milestone gets the following value.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using System;
using System.Linq;
using Xrm;

namespace TimeNBilling.PlugIn
{
    public class Autono_milestoneentity : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            // Obtain the execution context from the service provider.
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

            // Obtain the organization service reference which you will need for
            // web service calls.
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service runs as the calling user, so the reads and updates below are subject to
            // that user's privileges.
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);

            // The updates issued further down re-enter the platform at a greater depth; returning
            // here keeps this plugin from reacting to its own writes and recursing.
            if (context.Depth > 1)
                return;
            XrmContext xrm = new XrmContext(service);
            // A failed license check throws, which aborts the create or update that triggered the
            // plugin.
            if (!LiceneCheck.checkLicensing(service))
            {
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
            if (context.MessageName.ToLower() == "create")
            {
                // The record is read back by id rather than taken from the context; Single throws
                // if no milestone with that id is found.
                privavia_milestone milestone = xrm.privavia_milestoneSet.Where(ms => ms.privavia_milestoneId == (Guid?)context.PrimaryEntityId).Single();
                // A milestone created with a phase is left unnumbered here; only the update branch
                // numbers phase-linked milestones.
                if (milestone.Attributes.Contains("privavia_phase"))
                {
                }
                else if (milestone.Attributes.Contains("privavia_projectid"))
                {
                    privavia_project project = xrm.privavia_projectSet.Where(j => j.privavia_projectId == milestone.privavia_projectid.Id).Single();
                    if (project.Attributes.Contains("privavia_autonumber"))
                    {
                        // The counter is stored as text; a missing value starts at 0, and a
                        // non-numeric value makes Convert.ToInt32 throw.
                        int milestonenumber = project.Attributes.Contains("privavia_milestonenumber") ? Convert.ToInt32(project.privavia_MileStoneNumber) : 0;
                        // Example: project number "P-1.0.0" has its last "0.0" at index 4, so the
                        // prefix is "P-1." and, with a counter of 2, the milestone becomes
                        // "P-1.3.0".
                        int lastindex = project.privavia_AutoNumber.LastIndexOf("0.0");
                        string prefix = project.privavia_AutoNumber.Substring(0, lastindex);
                        privavia_milestone milestoneupdate = new privavia_milestone();
                        milestoneupdate.Id = milestone.Id;
                        milestoneupdate.privavia_AutoNumber = prefix + (milestonenumber + 1) + ".0";
                        // Only the id and the auto number are set, so this update touches no other
                        // milestone field.
                        service.Update(milestoneupdate);
                        privavia_project projectupdate = new privavia_project();
                        projectupdate.Id = milestone.privavia_projectid.Id;
                        // Writing the incremented counter back to the project is what gives the
                        // next milestone under it the following number.
                        projectupdate.privavia_MileStoneNumber = (milestonenumber + 1).ToString();
                        service.Update(projectupdate);
                    }
                }
            }
            if (context.MessageName.ToLower() == "update")
            {
                privavia_milestone milestone = xrm.privavia_milestoneSet.Where(ms => ms.privavia_milestoneId == (Guid?)context.PrimaryEntityId).Single();
                Entity premilestone = new Entity();
                Entity postmilestone = new Entity();
                // Only the post image is read below; without a registered "Post" image the empty
                // entity remains and neither branch runs.
                if (context.PreEntityImages.Contains("Pre"))
                    premilestone = context.PreEntityImages["Pre"];
                if (context.PostEntityImages.Contains("Post"))
                    postmilestone = context.PostEntityImages["Post"];
                // A phase link takes precedence over a project link, and every update that reaches
                // either branch assigns a new number and advances that parent's counter again.
                if (postmilestone.Attributes.Contains("privavia_phase"))
                {
                    privavia_phase phase = xrm.privavia_phaseSet.Where(p => p.privavia_phaseId == ((EntityReference)postmilestone.Attributes["privavia_phase"]).Id).Single();
                    if (phase.Attributes.Contains("privavia_autonumber"))
                    {
                        int milestonenumber = phase.Attributes.Contains("privavia_milestonenumber") ? Convert.ToInt32(phase.privavia_MileStoneNumber) : 0;
                        int lastindex = phase.privavia_AutoNumber.LastIndexOf("0.0");
                        string prefix = phase.privavia_AutoNumber.Substring(0, lastindex);
                        privavia_milestone milestoneupdate = new privavia_milestone();
                        milestoneupdate.Id = milestone.Id;
                        milestoneupdate.privavia_AutoNumber = (prefix + (milestonenumber + 1) + ".0");
                        service.Update(milestoneupdate);
                        privavia_phase phaseupdate = new privavia_phase();

                        phaseupdate.Id = phase.Id;
                        phaseupdate.privavia_MileStoneNumber = (milestonenumber + 1).ToString();
                        // This counter lives on the phase and is separate from the project's
                        // milestone counter, which is used for milestones without a phase.
                        service.Update(phaseupdate);
                    }
                }
                else if (postmilestone.Attributes.Contains("privavia_projectid"))
                {
                    // The project id comes from the post image, so if this same update changed the
                    // project, the new project is the one used.
                    privavia_project project = xrm.privavia_projectSet.Where(j => j.privavia_projectId == ((EntityReference)postmilestone.Attributes["privavia_projectid"]).Id).Single();

                    if (project.Attributes.Contains("privavia_autonumber"))
                    {
                        int milestonenumber = project.Attributes.Contains("privavia_milestonenumber") ? Convert.ToInt32(project.privavia_MileStoneNumber) : 0;
                        int lastindex = project.privavia_AutoNumber.LastIndexOf("0.0");
                        string prefix = project.privavia_AutoNumber.Substring(0, lastindex);

                        privavia_milestone milestoneupdate = new privavia_milestone();
                        milestoneupdate.Id = milestone.Id;
                        milestoneupdate.privavia_AutoNumber = (prefix + (milestonenumber + 1) + ".0");
                        service.Update(milestoneupdate);
                        privavia_project projectupdate = new privavia_project();
                        projectupdate.Id = project.Id;
                        projectupdate.privavia_MileStoneNumber = (milestonenumber + 1).ToString();
                        service.Update(projectupdate);
                    }
                }
            }
        }
    }
}
