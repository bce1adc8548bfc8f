/*
 * Assigns hierarchical auto numbers to phase records linked to a project, both when a phase is
 * created and when it is updated. The project's auto number has its last "0.0.0" replaced by the
 * project's phase counter plus one, and the phase receives that number. The incremented counter is
 * then saved on the project. Each phase number in turn becomes the prefix source for milestones
 * under that phase, whose numbering replaces its last "0.0".
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using System;
using System.Linq;
using Xrm;

namespace TimeNBilling.PlugIn
{
    public class Autono_phaseentity : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            // Obtain the execution context from the service provider.
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

            // Obtain the organization service reference which you will need for
            // web service calls.
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);

            // Returning at depth above 1 skips the executions caused by this plugin's own updates
            // below, which would otherwise recurse.
            if (context.Depth > 1)
                return;
            XrmContext xrm = new XrmContext(service);
            // Throwing when the license check fails cancels the triggering operation.
            if (!LiceneCheck.checkLicensing(service))
            {
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
            if (context.MessageName.ToLower() == "create")
            {
                // Single throws if the phase cannot be read back by its id.
                privavia_phase phase = xrm.privavia_phaseSet.Where(p => p.privavia_phaseId == (Guid?)context.PrimaryEntityId).Single();

                if (phase.Attributes.Contains("privavia_projectid"))
                {
                    privavia_project project = xrm.privavia_projectSet.Where(j => j.privavia_projectId == phase.privavia_projectid.Id).Single();
                    if (project.Attributes.Contains("privavia_autonumber"))
                    {
                        // The phase counter is stored as text on the project; an absent value
                        // means 0, and non-numeric text makes Convert.ToInt32 throw.
                        int phasenumber = project.Attributes.Contains("privavia_phasenumber") ? Convert.ToInt32(project.privavia_PhaseNumber) : 0;
                        int lastindex = project.privavia_AutoNumber.LastIndexOf("0.0.0");
                        string prefix = project.privavia_AutoNumber.Substring(0, lastindex);
                        privavia_phase phaseupdate = new privavia_phase();
                        phaseupdate.Id = phase.Id;
                        phaseupdate.privavia_AutoNumber = (prefix + (phasenumber + 1) + ".0.0");
                        service.Update(phaseupdate);
                        privavia_project projectupdate = new privavia_project();
                        projectupdate.Id = project.Id;
                        projectupdate.privavia_PhaseNumber = (phasenumber + 1).ToString();
                        // Saving the incremented counter is what gives the next phase on this
                        // project the following number.
                        service.Update(projectupdate);
                    }
                }
            }
            if (context.MessageName.ToLower() == "update")
            {
                privavia_phase phase = xrm.privavia_phaseSet.Where(p => p.privavia_phaseId == (Guid?)context.PrimaryEntityId).Single();
                Entity prephase = new Entity();
                Entity postphase = new Entity();
                if (context.PreEntityImages.Contains("Pre"))
                    prephase = context.PreEntityImages["Pre"];
                // Only the post image is used; if none is registered the empty entity remains and
                // nothing is numbered.
                if (context.PostEntityImages.Contains("Post"))
                    postphase = context.PostEntityImages["Post"];
                // Each update of a project-linked phase assigns a new number and advances the
                // project counter again, even when the project did not change.
                if (postphase.Attributes.Contains("privavia_projectid"))
                {
                    // The project is taken from the post image, so if this update changed the
                    // project, the new project determines the prefix.
                    privavia_project project = xrm.privavia_projectSet.Where(j => j.privavia_projectId == ((EntityReference)postphase.Attributes["privavia_projectid"]).Id).Single();
                    if (project.Attributes.Contains("privavia_autonumber"))
                    {
                        int phasenumber = project.Attributes.Contains("privavia_phasenumber") ? Convert.ToInt32(project.privavia_PhaseNumber) : 0;
                        int lastindex = project.privavia_AutoNumber.LastIndexOf("0.0.0");
                        string prefix = project.privavia_AutoNumber.Substring(0, lastindex);
                        privavia_phase phaseupdate = new privavia_phase();
                        phaseupdate.Id = phase.Id;
                        phaseupdate.privavia_AutoNumber = (prefix + (phasenumber + 1) + ".0.0");
                        service.Update(phaseupdate);
                        privavia_project projectupdate = new privavia_project();
                        projectupdate.Id = project.Id;
                        projectupdate.privavia_PhaseNumber = (phasenumber + 1).ToString();
                        service.Update(projectupdate);
                    }
                }
            }
        }
    }
}
