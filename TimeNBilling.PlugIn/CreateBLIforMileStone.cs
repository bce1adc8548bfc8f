/*
 * Creates a fixed-cost billing line item for a milestone when a state-change request carries a
 * milestone reference, the milestone reaches state 1 with a specific status value, and its linked
 * case or project uses a specific billing type. A license check runs first and throws if it fails.
 * Queries for the milestone, its project or case and a matching resource go through one XrmContext
 * over the caller's service. The new record is written with a single Create on that same service.
 */
using Microsoft.Xrm.Sdk.Query;
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;

namespace TimeNBilling.PlugIn
{
    public class CreateBLIforMileStone : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            var context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            var factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service acts as the user who triggered the plugin, so every query and the Create
            // below run under that user's permissions.
            var service = factory.CreateOrganizationService(context.UserId);
            // When the check returns false the exception below ends Execute before any record is
            // read.
            if (LiceneCheck.checkLicensing(service))// checking licence status true or not
            {
                // Only requests whose EntityMoniker parameter is an EntityReference are handled;
                // any other input returns without doing anything.
                if (context.InputParameters.Contains("EntityMoniker") && context.InputParameters["EntityMoniker"] is EntityReference)
                {
                    var entity = context.InputParameters["EntityMoniker"] as EntityReference;
                    var _context = new Xrm.XrmContext(service);
                    // The milestone is read back from storage to get its stored state, status and
                    // lookups; the indexers below assume a record was found and that both
                    // statuscode and statecode are present.
                    var milestone = _context.privavia_milestoneSet.Where(a => a.privavia_milestoneId == entity.Id).FirstOrDefault();

                    int statuscodeValue = ((OptionSetValue)milestone["statuscode"]).Value;
                    int statecodeValue = ((OptionSetValue)milestone["statecode"]).Value;

                    // Any other state and status pair leaves the plugin with nothing done.
                    if (statecodeValue == 1 && statuscodeValue == 468780000)
                    {
                        // projectId takes the project id first and is then overwritten by the case
                        // id, so when both lookups are set it holds the case id; Guid.Empty here
                        // means neither is set and nothing is created.
                        Guid projectId = Guid.Empty;
                        if (milestone.Attributes.Contains("privavia_projectid") && milestone.Attributes["privavia_projectid"] != null)
                            projectId = (milestone["privavia_projectid"] as EntityReference).Id;

                        if (milestone.Attributes.Contains("privavia_caseid") && milestone.Attributes["privavia_caseid"] != null)
                            projectId = (milestone["privavia_caseid"] as EntityReference).Id;

                        if (projectId != Guid.Empty)
                        {
                            // Defaults to 0 when the linked record has no billing type; because
                            // the case lookup runs after the project lookup, a case's billing type
                            // replaces the project's.
                            int tempBillingType = 0;
                            if (milestone.Attributes.Contains("privavia_projectid") && milestone.Attributes["privavia_projectid"] != null)
                            {
                                var pro = _context.privavia_projectSet.Where(a => a.privavia_projectId == ((EntityReference)milestone["privavia_projectid"]).Id).FirstOrDefault();

                                tempBillingType = pro.Contains("privavia_billingtype") && (OptionSetValue)pro.Attributes["privavia_billingtype"] != null ? ((OptionSetValue)pro.Attributes["privavia_billingtype"]).Value : 0;
                            }
                            if (milestone.Attributes.Contains("privavia_caseid") && milestone.Attributes["privavia_caseid"] != null)
                            {
                                // projectId already holds the case id at this point, so the
                                // incident is found by the case reference.
                                var _case = _context.IncidentSet.Where(a => a.IncidentId == projectId).FirstOrDefault();

                                tempBillingType = _case.Contains("privavia_billingtype") && (OptionSetValue)_case.Attributes["privavia_billingtype"] != null ? ((OptionSetValue)_case.Attributes["privavia_billingtype"]).Value : 0;
                            }
                            // Only this one billing type value leads to a line item, and the same
                            // value is stored on the new record.
                            if (tempBillingType == 468780003)
                            {
                                Entity objBLI = new Entity("privavia_billinglineitems");
                                objBLI.Attributes["privavia_name"] = milestone.Attributes["privavia_name"].ToString();
                                objBLI.Attributes["privavia_description"] = (milestone.Attributes.Contains("privavia_description") && milestone["privavia_description"] != "") ? milestone["privavia_description"].ToString() : "";

                                if (milestone.Attributes.Contains("privavia_projectid") && milestone.Attributes["privavia_projectid"] != null)
                                    objBLI.Attributes["privavia_project"] = milestone.Attributes["privavia_projectid"];
                                if (milestone.Attributes.Contains("privavia_caseid") && milestone.Attributes["privavia_caseid"] != null)
                                    objBLI.Attributes["privavia_caseid"] = milestone.Attributes["privavia_caseid"];

                                // Links the line item back to the milestone it came from.
                                objBLI.Attributes["privavia_milestone"] = new EntityReference("privavia_milestone", milestone.Id);
                                objBLI.Attributes["privavia_billingtype"] = new OptionSetValue(468780003);
                                if (milestone.Contains("privavia_fixedcost") && milestone.Attributes["privavia_fixedcost"] != null)
                                    objBLI.Attributes["privavia_fixedcost"] = milestone.Attributes["privavia_fixedcost"];

                                if (milestone.Contains("ownerid") && milestone.Attributes["ownerid"] != null)
                                {
                                    // Picks the first resource whose user lookup matches the
                                    // milestone owner; if none matches, the resource field is left
                                    // unset.
                                    var res = _context.privavia_resourceSet.Where(a => ((EntityReference)a["privavia_user"]).Id == ((EntityReference)milestone.Attributes["ownerid"]).Id).FirstOrDefault();

                                    if (res != null)
                                        objBLI.Attributes["privavia_resource"] = new EntityReference("privavia_resource", res.Id);
                                }
                                objBLI.Attributes["privavia_override"] = false;
                                // Treats the fixed cost as one unit of work: a fixed cost of 500
                                // gives a per-hour cost of 500, total hours of 1 and a total
                                // amount of 500.
                                if (tempBillingType == 468780003 && milestone.Contains("privavia_fixedcost") && milestone.Attributes["privavia_fixedcost"] != null)
                                {
                                    decimal Amount = milestone.GetAttributeValue<Money>("privavia_fixedcost").Value;
                                    objBLI.Attributes["privavia_perhourcosts"] = milestone.Attributes["privavia_fixedcost"];
                                    objBLI.Attributes["privavia_totalhours"] = 1m;
                                    objBLI.Attributes["privavia_totalamount"] = milestone.Attributes["privavia_fixedcost"];
                                }
                                // Every run that reaches this point creates one new line item
                                // record.
                                service.Create(objBLI);
                            }
                        }
                    }
                }
            }
            else
            {
                throw new Exception(" Please Purchase the License From LANTEBEX");
            }
        }
    }
}
