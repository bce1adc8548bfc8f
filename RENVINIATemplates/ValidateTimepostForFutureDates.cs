/*
 * Validates and normalises time posting records as the platform creates or updates them. Execute
 * first blocks every message when the licence check fails. On Create it reads the referenced
 * resource record and uses that record's boolean flags to refuse future-dated postings, and
 * postings against a task, project, case, account or contact that the resource may not use. On
 * both Create and Update it then rewrites the hour fields in the Target so that billable hours
 * equal actual billable hours plus non-billable hours. On Update it compares against a pre-image
 * named "preimage" to see which fields changed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xrm;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;

namespace RENVINIATemplates
{
    /// <summary>
    /// Plugin entry type; the platform calls Execute once per registered message, and all state
    /// lives in locals of that call.
    /// </summary>
    public class ValidateTimepostForFutureDates : IPlugin
    {
        /// <summary>
        /// Runs the licence gate, then the Create branch or the Update branch, chosen by the
        /// message name; any rule that fails throws InvalidPluginExecutionException, which cancels
        /// the operation.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext _context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory _serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // The service is created for the calling user, so the resource lookup below runs with
            // that user's rights.
            IOrganizationService _service = _serviceFactory.CreateOrganizationService(_context.UserId);

            // The LINQ context wraps the same service and is used only for the resource query in
            // the Create branch.
            XrmContext _xrmContext = new XrmContext(_service);

            // Nested executions, such as those caused by another plugin's own writes, are skipped
            // so the hour normalisation is not applied again inside them.
            if (_context.Depth > 1) { return; }
            DateTime? _timepostdate = null;
            Boolean _canaccesspostforfuturedate = false;
            Guid _jobtaskid = Guid.Empty;
            Guid _jobid = Guid.Empty;
            Guid _caseid = Guid.Empty;
            Guid _accountid = Guid.Empty;
            Guid _contactid = Guid.Empty;
            int newnonbillablehours = 0;
            int newbillablehours = 0;
            int newactualbillablehours = 0;
            int oldnonbillablehours = 0;
            int oldbillablehours = 0;
            int oldactualbillablehours = 0;
            int billablehours = 0;
            int oldbillablehours1 = 0;


            // The licence check comes before the message dispatch, so without a licence both
            // Create and Update are refused.
            if (TimeNBilling.LiceneCheck.checkLicensing(_service))
            {
                if (_context.MessageName == "Create")
                {
                    // Target holds only the attributes supplied in the create request; the values
                    // written into it below are what go with the create.
                    Entity target = _context.InputParameters["Target"] as Entity;

                    if (target.LogicalName == "privavia_timeposting")
                    {
                        privavia_resource objresource;

                        // Loads the resource named by the posting's resource lookup; its
                        // cantimepost flags drive every permission check that follows.
                        objresource = _xrmContext.privavia_resourceSet.Where(r => r.Id == ((EntityReference)target["privavia_resourceid"]).Id).FirstOrDefault();

                        // The future-date check and the lookup permission checks below run only
                        // when the request carries a time post date.
                        if (target.Attributes.Contains("privavia_timepostdate"))
                        {
                            DateTime datetime = DateTime.Now;

                            _timepostdate = (DateTime)target.Attributes["privavia_timepostdate"];
                            if (_timepostdate != null)
                            {
                                // Only calendar dates are compared, using the server's local
                                // clock, so the time of day is ignored: a posting dated tomorrow
                                // is checked and one dated today passes.
                                if (_timepostdate.Value.Date > datetime.Date)
                                {
                                    if (target.Attributes.Contains("privavia_resourceid"))
                                    {
                                        // When the flag is absent from the resource it stays
                                        // false, so the future-dated post is refused.
                                        if (objresource.Contains("privavia_cantimepostforfuturedates"))
                                            _canaccesspostforfuturedate = (Boolean)objresource["privavia_cantimepostforfuturedates"];
                                        if (!_canaccesspostforfuturedate)
                                        {
                                            throw new InvalidPluginExecutionException("You do not have privilages to time post for future dates");

                                        }
                                    }
                                }
                            }

                            // This else-if chain checks a single lookup, the first one present in
                            // the order task, project, case, account, contact. For example, when
                            // both a task and a project are set, only the task flag is tested.
                            if (target.Attributes.Contains("privavia_projecttaskid"))
                            {
                                _jobtaskid = ((EntityReference)target["privavia_projecttaskid"]).Id;
                                if (_jobtaskid != System.Guid.Empty)
                                {
                                    // A missing flag counts as false, so the resource must
                                    // explicitly allow task postings; the same rule holds for each
                                    // branch below.
                                    Boolean _canaccesstimepostforjobtask = (objresource.Contains("privavia_cantimepostforjobtask")) ? objresource.GetAttributeValue<Boolean>("privavia_cantimepostforjobtask") : false;
                                    if (!_canaccesstimepostforjobtask)
                                    {
                                        throw new InvalidPluginExecutionException("Do not have privilages to TimePost for JobTask");
                                    }
                                }
                            }
                            else if (target.Attributes.Contains("privavia_projectid"))
                            {
                                _jobid = ((EntityReference)target["privavia_projectid"]).Id;
                                if (_jobid != System.Guid.Empty)
                                {
                                    Boolean _canaccesstimepostforjob = (objresource.Contains("privavia_cantimepostforjob")) ? objresource.GetAttributeValue<Boolean>("privavia_cantimepostforjob") : false;
                                    if (!_canaccesstimepostforjob)
                                    {
                                        throw new InvalidPluginExecutionException("Do not have privilages to TimePost for Job");
                                    }
                                }
                            }
                            else if (target.Attributes.Contains("privavia_caseid"))
                            {
                                _caseid = ((EntityReference)target["privavia_caseid"]).Id;
                                if (_caseid != System.Guid.Empty)
                                {
                                    Boolean _canaccesstimepostforcase = (objresource.Contains("privavia_cantimepostforcase")) ? objresource.GetAttributeValue<Boolean>("privavia_cantimepostforcase") : false;
                                    if (!_canaccesstimepostforcase)
                                    {
                                        throw new InvalidPluginExecutionException("Do not have privilages to TimePost for Case");
                                    }
                                }
                            }
                            else if (target.Attributes.Contains("privavia_accountid"))
                            {
                                _accountid = ((EntityReference)target["privavia_accountid"]).Id;
                                if (_accountid != System.Guid.Empty)
                                {
                                    Boolean _canaccesstimepostforaccount = (objresource.Contains("privavia_cantimepostforaccount")) ? objresource.GetAttributeValue<Boolean>("privavia_cantimepostforaccount") : false;
                                    if (!_canaccesstimepostforaccount)
                                    {
                                        throw new InvalidPluginExecutionException("Do not have privilages to TimePost for Account");
                                    }
                                }
                            }
                            else if (target.Attributes.Contains("privavia_contactid"))
                            {
                                _contactid = ((EntityReference)target["privavia_contactid"]).Id;
                                if (_contactid != System.Guid.Empty)
                                {
                                    Boolean _canaccesstimepostforcontact = (objresource.Contains("privavia_cantimepostforcontact")) ? objresource.GetAttributeValue<Boolean>("privavia_cantimepostforcontact") : false;
                                    if (!_canaccesstimepostforcontact)
                                    {
                                        throw new InvalidPluginExecutionException("Do not have privilages to TimePost for Contact");
                                    }
                                }
                            }
                        }

                        // Hour values are parsed from their string form, so each one must render
                        // as a whole number or Convert throws; an absent field counts as 0.
                        newnonbillablehours = (target.Attributes.Contains("privavia_nonbillablehours")) ? Convert.ToInt32(target["privavia_nonbillablehours"].ToString()) : 0;
                        newactualbillablehours = (target.Attributes.Contains("privavia_actualbillablehours")) ? Convert.ToInt32(target["privavia_actualbillablehours"].ToString()) : 0;
                        //billable hours
                        billablehours = (target.Attributes.Contains("privavia_billablehours")) ? Convert.ToInt32(target["privavia_billablehours"].ToString()) : 0;

                        // When billable hours are 0 or absent, the submitted actual and
                        // non-billable values are stored unchanged.
                        if (billablehours != 0)
                        {
                            // Billable hours are treated as the total. For example, billable 8
                            // with non-billable 3 gives actual 8 - 3 = 5, and non-billable is then
                            // recomputed as 8 - 5 = 3, so any actual value supplied in the request
                            // is replaced.
                            newactualbillablehours = billablehours - newnonbillablehours;
                            newnonbillablehours = billablehours - newactualbillablehours;
                            // All three results are written back into Target, added when missing
                            // and overwritten when present, so the record saves a consistent
                            // split.
                            if (!target.Attributes.ContainsKey("privavia_actualbillablehours")) { target.Attributes.Add(new KeyValuePair<string, object>("privavia_actualbillablehours", newactualbillablehours)); }
                            else { target["privavia_actualbillablehours"] = newactualbillablehours; }
                            if (!target.Attributes.ContainsKey("privavia_nonbillablehours")) { target.Attributes.Add(new KeyValuePair<string, object>("privavia_nonbillablehours", newnonbillablehours)); }
                            else { target["privavia_nonbillablehours"] = newnonbillablehours; }
                            if (!target.Attributes.ContainsKey("privavia_billablehours")) { target.Attributes.Add(new KeyValuePair<string, object>("privavia_billablehours", billablehours)); }
                            else { target["privavia_billablehours"] = billablehours; }

                        }
                    }
                }
                // Update is handled separately from Create, and no permission checks run here.
                if (_context.MessageName == "Update")
                {
                    Boolean billableupdated = false;
                    Boolean Actualupdate = false;
                    Boolean nonbillableupdate = false;
                    Boolean durationupdate = false;
                    Entity targetentity = _context.InputParameters["Target"] as Entity;

                    // Without a pre-image registered under the name "preimage", no recalculation
                    // happens on update.
                    if (_context.PreEntityImages.Contains("preimage"))
                    {
                        Entity preimage = _context.PreEntityImages["preimage"];

                        oldnonbillablehours = (preimage.Attributes.Contains("privavia_nonbillablehours")) ? Convert.ToInt32(preimage["privavia_nonbillablehours"].ToString()) : 0;
                        oldactualbillablehours = (preimage.Attributes.Contains("privavia_actualbillablehours")) ? Convert.ToInt32(preimage["privavia_actualbillablehours"]) : 0;
                        oldbillablehours = (preimage.Attributes.Contains("privavia_billablehours")) ? Convert.ToInt32(preimage["privavia_billablehours"]) : 0;

                        newnonbillablehours = (targetentity.Attributes.Contains("privavia_nonbillablehours")) ? Convert.ToInt32(targetentity["privavia_nonbillablehours"].ToString()) : 0;

                        // A field counts as changed only when it is present in both the pre-image
                        // and the Target and its value differs, so setting a field that had no
                        // prior value raises no flag.
                        if (preimage.Attributes.Contains("privavia_nonbillablehours") && targetentity.Attributes.Contains("privavia_nonbillablehours") && newnonbillablehours != oldnonbillablehours)
                            nonbillableupdate = true;
                        newactualbillablehours = (targetentity.Attributes.Contains("privavia_actualbillablehours")) ? Convert.ToInt32(targetentity["privavia_actualbillablehours"].ToString()) : 0;
                        billablehours = (targetentity.Attributes.Contains("privavia_billablehours")) ? Convert.ToInt32(targetentity["privavia_billablehours"].ToString()) : 0;
                        if (preimage.Attributes.Contains("privavia_actualbillablehours") && targetentity.Attributes.Contains("privavia_actualbillablehours") && newactualbillablehours != oldactualbillablehours)
                            Actualupdate = true;
                        if (preimage.Attributes.Contains("privavia_billablehours") && targetentity.Attributes.Contains("privavia_billablehours") && billablehours != oldbillablehours)
                            billableupdated = true;
                        // When none of the three hour fields changed, the Target is left
                        // untouched.
                        if (nonbillableupdate || Actualupdate || billableupdated)
                        {
                            int newduration = 0;
                            int newactual = 0;
                            int newnonbillable = 0;
                            // The branches below select the new actual and non-billable values;
                            // the total is always derived from them afterwards, never taken from
                            // the request. When billable and non-billable both change but actual
                            // does not, the branch at 196 applies and the submitted billable value
                            // is dropped.
                            if (Actualupdate && nonbillableupdate && !billableupdated)
                            {
                                newactual = Convert.ToInt32(targetentity.Attributes["privavia_actualbillablehours"].ToString());
                                newnonbillable = Convert.ToInt32(targetentity.Attributes["privavia_nonbillablehours"].ToString());
                            }
                            // Example: old actual 5 and old non-billable 3, with actual changed to
                            // 6, gives 6 and 3, for a billable total of 9. This branch also
                            // applies when billable changes along with actual, so the new billable
                            // value is replaced.
                            if (Actualupdate && !nonbillableupdate)
                            {
                                newactual = Convert.ToInt32(targetentity.Attributes["privavia_actualbillablehours"].ToString());
                                newnonbillable = oldnonbillablehours;
                            }
                            if (!Actualupdate && nonbillableupdate)
                            {
                                newactual = oldactualbillablehours;
                                newnonbillable = Convert.ToInt32(targetentity.Attributes["privavia_nonbillablehours"].ToString());
                            }
                            // A change to billable hours alone moves the whole amount into actual:
                            // billable 10 becomes actual 10, non-billable 0, total 10.
                            if (billableupdated && !Actualupdate && !nonbillableupdate)
                            {
                                newactual = Convert.ToInt32(targetentity.Attributes["privavia_billablehours"].ToString());
                                newnonbillable = 0;
                            }
                            if (nonbillableupdate && billableupdated && Actualupdate)
                            {
                                newactual = Convert.ToInt32(targetentity.Attributes["privavia_actualbillablehours"].ToString());
                                newnonbillable = Convert.ToInt32(targetentity.Attributes["privavia_nonbillablehours"].ToString());
                            }
                            // The total is recomputed, and all three fields are written to the
                            // Target even when only one of them changed.
                            newduration = newactual + newnonbillable;
                            targetentity["privavia_actualbillablehours"] = newactual;
                            targetentity["privavia_nonbillablehours"] = newnonbillable;
                            targetentity["privavia_billablehours"] = newduration;
                        }
                    }
                }
            }
            else
            {
                // Reached when the licence check returns false; every time posting create and
                // update is then refused.
                throw new InvalidPluginExecutionException("Please Purchase the License From Example Vendor");
            }
        }
        /// <summary>
        /// Reads the first usersettings row that the service can see, with no filter, and converts
        /// its timezonebias from minutes to hours by integer division, which truncates toward zero:
        /// -330 becomes -5. It returns 0 when no row or no bias value is found.
        /// </summary>
        private int getTimeZoneBiasInHours(IOrganizationService service)
        {
            QueryExpression query = new QueryExpression("usersettings");
            query.ColumnSet = new ColumnSet(true);

            RetrieveMultipleRequest request = new RetrieveMultipleRequest();
            request.Query = query;
            EntityCollection userSettings = service.RetrieveMultiple(query);
            if (userSettings.Entities.Count > 0)
            {
                if (userSettings.Entities[0].Attributes.Contains("timezonebias"))
                    return (Convert.ToInt32(userSettings.Entities[0]["timezonebias"]) / 60);
            }
            return 0;
        }
    }
}
