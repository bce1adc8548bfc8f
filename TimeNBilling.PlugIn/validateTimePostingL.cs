/*
 * Rejects creation of a duplicate time posting: one for the same resource, on the same calendar
 * day, against the same work item. Execute first requires LiceneCheck.checkLicensing to return
 * true and otherwise throws for every message. On a Create of privavia_timeposting it shifts the
 * posting date by the user's time-zone bias and cuts it to a date-only value, which it writes back
 * to the Target. It then builds a FetchXML query whose conditions depend on which lookup the new
 * posting carries. If the query finds any record, the create is cancelled with an error.
 */
using System;
using System.Linq;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using System.Runtime;
using System.Xml.Serialization;

namespace TimeNBilling.PlugIn
{
    /// <summary>
    /// Plug-in type with no fields; each call works only from the supplied service provider.
    /// </summary>
    public class validateTimePostingL : IPlugin
    {
        /// <summary>
        /// Throws InvalidPluginExecutionException when licensing fails and when a duplicate is
        /// found. Otherwise it returns, and the only change is the normalized date on the Target.
        /// </summary>
        public void Execute(IServiceProvider serviceProvider)
        {
            #region Variables

            ///Plugin Execution context variable to get entity image
            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

            ///Get the organization service via service factory 
            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            // Reads run under the calling user's privileges, as context.UserId.
            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);
            var xrmContext = new Xrm.XrmContext(service);
            // When this returns false, the else branch throws, whatever the message.
            if (LiceneCheck.checkLicensing(service))
            {
                #endregion
                // Exact, case-sensitive match; other messages pass through untouched once
                // licensing succeeds.
                if (context.MessageName == "Create")
                {
                    // On Create the Target holds the attributes supplied for the new record, so
                    // the Contains checks below test what the caller sent.
                    Entity entity = context.InputParameters["Target"] as Entity;
                    if (entity.LogicalName == Xrm.privavia_timeposting.EntityLogicalName)
                    {
                        // privavia_timepostdate must be present on the Target, since it is indexed
                        // and cast directly.
                        DateTime selecteddate = (DateTime)entity.Attributes["privavia_timepostdate"];
                        // User settings are keyed by the user id, so this retrieves the calling
                        // user's settings. Only timezonebias is used.
                        Entity usersetting = service.Retrieve("usersettings", context.UserId, new Microsoft.Xrm.Sdk.Query.ColumnSet(true));
                        // Subtracts timezonebias as minutes. A bias of -60 adds 60 minutes, so
                        // 23:30 becomes 00:30 of the next day. A bias of 300 moves 02:00 back to
                        // 21:00 of the previous day.
                        selecteddate = selecteddate.AddMinutes(-(int)usersetting.Attributes["timezonebias"]);
                        // Drops the time of day and replaces the value on the Target, so the query
                        // below and anything reading the Target afterwards use the shifted
                        // calendar day.
                        entity.Attributes["privavia_timepostdate"] = new DateTime(selecteddate.Year, selecteddate.Month, selecteddate.Day, 0, 0, 0);//Getting date without time


                        // Date text for the 'on' condition, built as year/month/day without zero
                        // padding; month 3 and day 5 end the string in "/3/5".
                        string dt = ((DateTime)entity.Attributes["privavia_timepostdate"]).Year.ToString() + "/" +
                                      ((DateTime)entity.Attributes["privavia_timepostdate"]).Month.ToString() + "/" +
                                      ((DateTime)entity.Attributes["privavia_timepostdate"]).Day.ToString();
                        // Branches are tried in the order task, project, case, account, contact,
                        // accounttnb, contacttnb. The first whose lookup is present and non-null
                        // decides the query's conditions. Every branch also reads
                        // privavia_resourceid, which must therefore be on the Target.
                        string fetchString = "";
                        if (entity != null && entity.Contains("privavia_projecttaskid") && entity.Attributes["privavia_projecttaskid"] != null)
                        {
                            // Task branch: same day, same resource and same task, with each Guid
                            // upper-cased inside braces. Project and case are not compared here.
                            fetchString = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timeposting'><attribute name='privavia_timepostingid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_timepostdate' operator='on' value='"
                             + dt + "' /><condition attribute='privavia_resourceid' operator='eq' value='{" + ((EntityReference)entity.Attributes["privavia_resourceid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_projecttaskid' operator='eq'  value='{" + ((EntityReference)entity.Attributes["privavia_projecttaskid"]).Id.ToString().ToUpper() + "}' /></filter></entity></fetch>";
                        }
                        else if (entity != null && !entity.Contains("privavia_projecttaskid") && entity.Contains("privavia_projectid") && entity.Attributes["privavia_projectid"] != null)
                        {
                            // Project branch applies only when no task attribute was sent. It
                            // matches postings on that project with neither task nor case, so a
                            // task-level posting on the same project does not count as a
                            // duplicate.
                            fetchString = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timeposting'><attribute name='privavia_timepostingid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_timepostdate' operator='on' value='"
                         + dt + "' /><condition attribute='privavia_resourceid' operator='eq' value='{" + ((EntityReference)entity.Attributes["privavia_resourceid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_projectid' operator='eq'  value='{" + ((EntityReference)entity.Attributes["privavia_projectid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_projecttaskid' operator='null' /><condition attribute='privavia_caseid' operator='null' /></filter></entity></fetch>";
                        }
                        else if (entity != null && entity.Contains("privavia_caseid") && entity.Attributes["privavia_caseid"] != null)
                        {
                            // Case branch matches postings for the same case that have no project
                            // set.
                            fetchString = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timeposting'><attribute name='privavia_timepostingid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_timepostdate' operator='on' value='" 
                         + dt + "' /><condition attribute='privavia_resourceid' operator='eq' value='{" + ((EntityReference)entity.Attributes["privavia_resourceid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_caseid' operator='eq'  value='{" + ((EntityReference)entity.Attributes["privavia_caseid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_projectid' operator='null' /></filter></entity></fetch>";
                        }
                        else if (entity != null && !entity.Contains("privavia_projectid") && !entity.Contains("privavia_projecttaskid") && !entity.Contains("privavia_caseid") && entity.Contains("privavia_accountid") && entity.Attributes["privavia_accountid"] != null)
                        {
                            // Account branch, reached only with project, task and case absent; it
                            // matches account postings whose project, task and case are all null.
                            fetchString = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timeposting'><attribute name='privavia_timepostingid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_timepostdate' operator='on' value='" +
                        dt + "' /><condition attribute='privavia_resourceid' operator='eq' value='{" + ((EntityReference)entity.Attributes["privavia_resourceid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_accountid' operator='eq'  value='{" + ((EntityReference)entity.Attributes["privavia_accountid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_projectid' operator='null' /><condition attribute='privavia_projecttaskid' operator='null' /><condition attribute='privavia_caseid' operator='null' /></filter></entity></fetch>";
                        }
                        else if (entity != null && !entity.Contains("privavia_projectid") && !entity.Contains("privavia_projecttaskid") && !entity.Contains("privavia_caseid") && !entity.Contains("privavia_accountid") && entity.Contains("privavia_contactid") && entity.Attributes["privavia_contactid"] != null)
                        {
                            // Contact branch additionally requires no account attribute, and
                            // matches contact postings where project, task, case and account are
                            // all null.
                            fetchString = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timeposting'><attribute name='privavia_timepostingid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_timepostdate' operator='on' value='" +
                        dt + "' /><condition attribute='privavia_resourceid' operator='eq' value='{" + ((EntityReference)entity.Attributes["privavia_resourceid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_contactid' operator='eq'  value='{" + ((EntityReference)entity.Attributes["privavia_contactid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_projectid' operator='null' /><condition attribute='privavia_projecttaskid' operator='null' /><condition attribute='privavia_caseid' operator='null' /><condition attribute='privavia_accountid' operator='null' /></filter></entity></fetch>";
                        }
                        else if(entity != null && !entity.Contains("privavia_projectid") && !entity.Contains("privavia_projecttaskid") && !entity.Contains("privavia_caseid") && entity.Contains("privavia_accounttnb") && entity.Attributes["privavia_accounttnb"] != null)
                        {
                            // accounttnb branch: same resource and day on that lookup, with
                            // project, task and case null.
                            fetchString = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timeposting'><attribute name='privavia_timepostingid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_timepostdate' operator='on' value='" +
                        dt + "' /><condition attribute='privavia_resourceid' operator='eq' value='{" + ((EntityReference)entity.Attributes["privavia_resourceid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_accounttnb' operator='eq'  value='{" + ((EntityReference)entity.Attributes["privavia_accounttnb"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_projectid' operator='null' /><condition attribute='privavia_projecttaskid' operator='null' /><condition attribute='privavia_caseid' operator='null' /></filter></entity></fetch>";
                        }
                        else if (entity != null && !entity.Contains("privavia_projectid") && !entity.Contains("privavia_projecttaskid") && !entity.Contains("privavia_caseid") && !entity.Contains("privavia_accounttnb") && entity.Contains("privavia_contacttnb") && entity.Attributes["privavia_contacttnb"] != null)
                        {
                            // contacttnb branch: also requires accounttnb absent on the new
                            // posting and null on the matches.
                            fetchString = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_timeposting'><attribute name='privavia_timepostingid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_timepostdate' operator='on' value='" +
                        dt + "' /><condition attribute='privavia_resourceid' operator='eq' value='{" + ((EntityReference)entity.Attributes["privavia_resourceid"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_contacttnb' operator='eq'  value='{" + ((EntityReference)entity.Attributes["privavia_contacttnb"]).Id.ToString().ToUpper() + "}' /><condition attribute='privavia_projectid' operator='null' /><condition attribute='privavia_projecttaskid' operator='null' /><condition attribute='privavia_caseid' operator='null' /><condition attribute='privavia_accounttnb' operator='null' /></filter></entity></fetch>";
                        }
                        EntityCollection rs = service.RetrieveMultiple(new FetchExpression(fetchString));
                        // One match is enough. The exception message reaches the user, and the
                        // create is not completed.
                        if (rs.Entities.Count > 0)
                            throw new InvalidPluginExecutionException("TimePosting already exists ");
                    }
                }
            }
            else
            {
                // Raised for every message whenever the license check returns false, so no posting
                // can be created while it fails.
                throw new InvalidPluginExecutionException("Please Purchase the License From LANTEBEX");
            }
        }
    }
}
