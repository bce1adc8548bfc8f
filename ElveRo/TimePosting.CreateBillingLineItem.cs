/*
 * Links one time posting to a billing line item. It either adds the posting's billable time and
 * amount to an existing active, non-overridden line item, or creates a new line item and points
 * the posting at it. The method first picks a "charge" record, which supplies the billing type and
 * rates, and a "posted-to" record, which supplies the query key, name and description. Both come
 * from the posting's project, case, project task, account or contact lookups. The billing type
 * read from the charge record chooses one of four branches: time, per resource, no billing type,
 * or the custom work-type type. Each branch runs only when the posting has a resource. Each branch
 * queries for a matching line item, then updates or creates one, then writes the line item lookup
 * back onto the posting. The branches share the running hours value, the create-new flag, the
 * first time-and-billing settings record and the calling user's settings.
 */
using System;
using Xrm;
using ElveRo;
using Microsoft.Crm.Sdk.Messages;
using System.Diagnostics;
using Microsoft.Xrm.Sdk;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Microsoft.Xrm.Sdk.Query;

namespace ElveRo
{
    public partial class TimePosting : IPlugin
    {
        /// <summary>
        /// Expects ent to be the time posting, with its id and lookup attributes loaded. The
        /// service performs every read and write, trace collects the diagnostic messages, and
        /// context supplies the calling user's id for the time zone lookup. The method returns
        /// nothing; its results are the line item create or update and the posting update issued
        /// through the service.
        /// </summary>
        void CreateBillingLineItem(IOrganizationService service, privavia_timeposting ent, decimal dblHours,ITracingService trace,IPluginExecutionContext context)
        {
        
          // Typed LINQ context over the same organization service. It is used for the settings
          // records, the user settings, typed re-reads of a matched line item, and the work type
          // cost lookups.
          XrmContext xrmContext = new XrmContext(service);
          // Holds the posting's billable hours after the division by 60 and the non-billable
          // subtraction. It stays 0 when the posting is not billable or has no billable hours. In
          // that case an update adds nothing to the line item's hours and, in the rate-based
          // paths, nothing to its amount.
          decimal timeInHours = 0;
            // entcharge is the record whose billing type and cost fields drive the calculation.
            // postedToEntity is the record the line item is keyed and named by. The two differ
            // when a posting carries both a project and a task: the project is charged, but the
            // task is posted to.
            Entity entcharge = null; Entity postedToEntity = null;
            // Work proceeds only if the posting references at least one billing target: a non-null
            // project, case or task, or any account or contact attribute. Otherwise the method
            // ends without touching any record.
            if (ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null || ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null || ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null || ent.Contains("privavia_accountid") || ent.Contains("privavia_contactid"))
            {
                // The task becomes the charge record only when there is no project and no case.
                // When a project is present, the project's billing settings take priority over the
                // task's.
                if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && ent.Contains("privavia_projecttaskid"))
                    entcharge = service.Retrieve("privavia_projecttask", ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id, new ColumnSet(allColumns: true));
                // A project on the posting always replaces a task chosen just before, so the
                // project's billing type and rates apply.
                if (ent.Contains("privavia_projectid")) 
                    entcharge = service.Retrieve("privavia_project", ((EntityReference)ent.Attributes["privavia_projectid"]).Id, new ColumnSet(allColumns: true));
                // The account is charged only when the posting has no project and no task. The
                // contact that follows is charged only when the account is also absent. Together
                // these give the fallback order account, then contact.
                if (!ent.Contains("privavia_projectid") && !ent.Contains("caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid")) 
                    entcharge = service.Retrieve("account", ((EntityReference)ent.Attributes["privavia_accountid"]).Id, new ColumnSet(allColumns: true));
                if (!ent.Contains("privavia_projectid") && !ent.Contains("caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid")) 
                    entcharge = service.Retrieve("contact", ((EntityReference)ent.Attributes["privavia_contactid"]).Id, new ColumnSet(allColumns: true));
                // This retrieval runs last among the charge picks, so a case on the posting
                // overrides any project, task, account or contact chosen above. Charge precedence
                // is therefore case, project, task, account, contact.
                if (ent.Contains("privavia_caseid")) 
                    entcharge = service.Retrieve("incident", ((EntityReference)ent.Attributes["privavia_caseid"]).Id, new ColumnSet(allColumns: true));
                // The posted-to record starts as the task when one is present. The case retrieval
                // right after replaces it, so a case wins over a task here too.
                if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                    postedToEntity = service.Retrieve("privavia_projecttask", ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id, new ColumnSet(allColumns: true));
                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                    postedToEntity = service.Retrieve("incident", ((EntityReference)ent.Attributes["privavia_caseid"]).Id, new ColumnSet(allColumns: true));
                // Account and contact become the posted-to record only when no case, project or
                // task is present. The contact check also requires the account to be absent.
                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                    postedToEntity = service.Retrieve("account", ((EntityReference)ent.Attributes["privavia_accountid"]).Id, new ColumnSet(allColumns: true));
                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projectid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                    postedToEntity = service.Retrieve("contact", ((EntityReference)ent.Attributes["privavia_contactid"]).Id, new ColumnSet(allColumns: true));
                // With a project but no task, the posted-to record is whatever was chosen as the
                // charge record. That is the project itself, or the case when a case is also
                // present, because the case overrode the charge pick.
                if ((!ent.Contains("privavia_projecttaskid")) && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                    postedToEntity = entcharge;
                
                trace.Trace(entcharge.Id + "---" + entcharge.LogicalName + "--------" + postedToEntity.Id + "--" + postedToEntity.LogicalName);
                // Everything below reads the charge record, so the billing logic runs only when
                // one was retrieved.
                if (entcharge != null)
                {
                    trace.Trace("iiiiii");
                    // Reads the billing type option set value from the charge record and uses 0
                    // when the attribute is missing. The 0 value selects the no-billing-type
                    // branch further down.
                    int billType = entcharge.Contains("privavia_billingtype") ? ((OptionSetValue)entcharge.Attributes["privavia_billingtype"]).Value : 0;
                    trace.Trace("in bil type");
                    // Loads every time-and-billing settings record. Only the first one is ever
                    // consulted, for its "create new line item for each time posting" flag. The
                    // new-item paths index that first element directly, so at least one settings
                    // record is expected when they run.
                    var TimeSett = xrmContext.privavia_timeandbillingsettingsSet.ToList();
                    // Fetches the calling user's settings. Their timezonebias is used to shift the
                    // posting date before it is stamped into a new line item's name.
                    var userSetting = xrmContext.UserSettingsSet.Where(us => us.Id == context.UserId).FirstOrDefault();
                    // Becomes true only when matching line items exist and the settings flag asks
                    // for a new line item per posting. The existing matches are then ignored and
                    // the create path runs instead.
                    bool createNewBli = false;
                    // Time billing: hours are priced at the charge record's per-hour cost and
                    // accumulated onto a line item for the same target.
                    if (billType == (int)privavia_Billingtype.Time)
                    {
                        // A resource on the posting is required here. Without one, no line item is
                        // found, created or linked for this billing type.
                        if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                        {
                            trace.Trace(postedToEntity.LogicalName + "--iou---");
                            // Builds the lookup for an existing line item. Conditions are added
                            // according to which lookups the posting carries, and all of them are
                            // ANDed together.
                            Microsoft.Xrm.Sdk.Query.QueryExpression query = new Microsoft.Xrm.Sdk.Query.QueryExpression("privavia_billinglineitems");
                            query.ColumnSet = new Microsoft.Xrm.Sdk.Query.ColumnSet(true);
                            // Task and case filters compare against the posted-to record's primary
                            // id attribute. When both are present, both conditions apply to the
                            // same line item.
                            if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Equal, postedToEntity.Attributes["privavia_projecttaskid"]));
                            if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Equal, postedToEntity.Attributes["incidentid"]));
                            // For an account-only posting, the line item must point at that
                            // account and have no task, case or project. This keeps account-level
                            // items separate from items for the account's projects or cases.
                            if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                            {
                                query.Criteria.AddCondition(new ConditionExpression("mtc_account", ConditionOperator.Equal, postedToEntity.Attributes["accountid"]));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Null));
                            }
                            // A contact-only posting matches only a line item that has that
                            // contact and no account, task, case or project.
                            if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                            {
                                query.Criteria.AddCondition(new ConditionExpression("mtc_contactid", ConditionOperator.Equal, postedToEntity.Attributes["contactid"]));
                                query.Criteria.AddCondition(new ConditionExpression("mtc_account", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Null));
                            }
                            // A project without a task filters by project id. The posted-to record
                            // here is the project, or the case when one is present; in that case
                            // the project id attribute would be read from the incident record.
                            if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Equal, postedToEntity.Attributes["privavia_projectid"]));
                            // Only active line items are candidates; deactivated ones are never
                            // added to.
                            query.Criteria.AddCondition(new ConditionExpression("statecode", ConditionOperator.Equal, (int)privavia_billinglineitemsState.Active));
                            // Excludes line items flagged as overridden. New line items are always
                            // created with this flag false, so they qualify for later postings.
                            query.Criteria.AddCondition(new ConditionExpression("privavia_override", ConditionOperator.Equal, "false"));

                            // No ordering is set, so when several line items match, the one used
                            // below is whichever the service returns first.
                            EntityCollection entc = service.RetrieveMultiple(query);
                            trace.Trace("in bli"+entc.Entities.Count);
                            // Example: with one matching line item and the settings flag true,
                            // createNewBli becomes true and the else branch creates a fresh item.
                            // With the flag false, the match is updated.
                            if (entc != null && entc.Entities.Count > 0)
                            {
                                if (TimeSett.Count > 0)
                                    if (TimeSett[0].privavia_createnewbliforeachtimeposting.GetValueOrDefault() == true)
                                        createNewBli = true;
                            }
                            // The update path runs only when a match exists and no new item was
                            // requested. No matches, or the per-posting flag, fall through to the
                            // create path.
                            if (entc != null && entc.Entities.Count > 0 && createNewBli == false)
                            {
                                Guid blirecordguid;
                                trace.Trace("in bli(((((" + entc.Entities.Count + "--");
                                // Takes the first match's primary id. The id goes through its
                                // string form to build the Guid.
                                blirecordguid=new Guid( entc.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                                // Re-reads the line item through the typed context so its lookups
                                // and totals can be used as typed properties.
                                var record=xrmContext.privavia_billinglineitemsSet.Where(b=>b.Id==blirecordguid).FirstOrDefault();
                                // Both running totals start from the line item's current amount,
                                // or an empty Money when it has none. If nothing is added below,
                                // the update writes the existing amount back.
                                Money totalMoney = record.privavia_totalamount ?? new Money(); Money totalMoneyofFix = record.privavia_totalamount ?? new Money();
                                // A second guard checks that the line item's links agree with the
                                // posting's lookups. It accepts any of these: project and task
                                // both match; case matches; task matches with no project; account
                                // matches with no project, task or case; contact matches with none
                                // of those; or project matches with no task. When none holds,
                                // nothing is updated and the posting stays unlinked.
                                if (record.privavia_project != null && record.privavia_project.Id == ent.privavia_projectid.Id && record.privavia_projecttask != null && record.privavia_projecttask.Id == ent.privavia_projecttaskid.Id ||( record.privavia_caseid != null && record.privavia_caseid.Id == ent.privavia_caseid.Id)||(!record.Contains("privavia_project") && record.privavia_project == null && record.privavia_projecttask != null && record.privavia_projecttask.Id == ent.privavia_projecttaskid.Id) || (!record.Contains("privavia_project") && !record.Contains("privavia_projecttask") && !record.Contains("privavia_caseid") && record.mtc_account != null && record.mtc_account.Id == ent.privavia_accountid.Id) || (!record.Contains("privavia_project") && !record.Contains("privavia_projecttask") && !record.Contains("privavia_caseid") && !record.Contains("mtc_account") && record.mtc_contactid != null && record.mtc_contactid.Id == ent.privavia_contactid.Id) ||(!record.Contains("privavia_projecttask")&&record.Contains("privavia_project")&&record.privavia_project.Id==ent.privavia_projectid.Id))
                                {
                                    // Hours are added only when the billable flag is present and
                                    // its string form is "True". A non-billable posting still
                                    // updates the line item, but with 0 added hours.
                                    if (ent.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                    {
                                        if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                        {
                                            if (ent.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                            {
                                                trace.Trace("in bli)))))" + entc.Entities.Count);
                                                // The billable value is divided by 60. For example,
                                                // 90 gives 1.5.
                                                timeInHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                                // When a non-billable value is also present, its
                                                // sixtieth is subtracted. Billable 90 and
                                                // non-billable 30 give 1.5 - 0.5 = 1.0. The result
                                                // can go negative if the non-billable value is
                                                // larger.
                                                if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                    timeInHours = (Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60);
                                            }
                                            // In this branch billType is always the time type, so
                                            // the per-hour pricing below applies.
                                            if (billType == (int)privavia_Billingtype.Time)
                                            {
                                                trace.Trace("in bliggggggg"+entc.Entities.Count);
                                                // The rate comes from the charge record's per-hour
                                                // cost, and 0 when absent, which leaves the total
                                                // unchanged.
                                                decimal costperhour = entcharge.Contains("privavia_perhourcost") ? entcharge.GetAttributeValue<Money>("privavia_perhourcost").Value : 0;
                                                // Example: 1.5 hours at 100 per hour on a line item
                                                // already totalling 200 gives 1.5 × 100 + 200 = 350.
                                                // Without an existing total, the result is just 150.
                                                if (record.privavia_totalamount != null)
                                                    totalMoney = new Money(timeInHours * costperhour + record.GetAttributeValue<Money>("privavia_totalamount").Value);
                                                else
                                                totalMoney = new Money(timeInHours * costperhour );
                                            }
                                           
                                            //If Billing Type is 468780002==Fixed
                                            if (billType == (int)privavia_Billingtype.Fixed)
                                            {
                                                decimal costperhour = entcharge.Contains("privavia_fixedcost") ? entcharge.GetAttributeValue<Money>("privavia_fixedcost").Value : 0;
                                                if (record.privavia_fixedcost != null)
                                                    totalMoneyofFix = new Money(timeInHours * costperhour + record.GetAttributeValue<Money>("privavia_totalamount").Value);
                                                else
                                                totalMoneyofFix = new Money(timeInHours * costperhour);
                                            }
                                        }
                                    }
                                    
                                    // A new typed entity carrying only the id, hours and amount,
                                    // so the update touches just those two fields. The hours are
                                    // cumulative: 1.0 new hours on an item holding 4.5 becomes
                                    // 5.5. Because billType is the time type here, the amount
                                    // written is totalMoney.
                                    privavia_billinglineitems upbli = new privavia_billinglineitems
                                    {
                                        Id = record.Id,
                                        privavia_totalhours = timeInHours + (record.privavia_totalhours.HasValue ? record.privavia_totalhours.Value : 0),
                                        privavia_totalamount = (billType == (int)privavia_Billingtype.Time) ? totalMoney : totalMoneyofFix,
                                    };
                                    trace.Trace("in blihhhhh" + entc.Entities.Count);
                                    service.Update(upbli);
                                    // A bare posting entity with only its id and the line item
                                    // lookup. The update therefore changes just that lookup and
                                    // leaves the posting's other attributes as they are.
                                    Entity entTimePost = new Entity("privavia_timeposting");
                                    entTimePost.Id =new Guid( ent.privavia_timepostingId.ToString());
                                    entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                    {
                                        Id = record.Id,
                                        Name = record.privavia_name,
                                        LogicalName = "privavia_billinglineitems"
                                    };
                                    // The line item update has already been sent. If this update
                                    // fails, the line item keeps the added hours and the posting
                                    // stays unlinked unless the surrounding operation is rolled
                                    // back.
                                    service.Update(entTimePost);
                                }
                            }
                            else
                            {
                                // Create path. It runs when no active, non-overridden match
                                // exists, or when the per-posting setting asks for a new line item
                                // every time.
                                trace.Trace(postedToEntity.LogicalName + "--NEW---");
                                Entity newbli = new Entity("privavia_billinglineitems");
                                // Reset so hours from any earlier step cannot leak into the new
                                // line item.
                                timeInHours = 0;
                                string strDesc = "";
                                // Name and description come from whichever record was posted to.
                                // The blocks run in order and later ones overwrite earlier ones,
                                // so the last applicable block decides the final name.
                                if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                {
                                    if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null) { newbli.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString(); }
                                    if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                    {
                                        strDesc = (postedToEntity["privavia_description"]).ToString();
                                    }
                                }
                                // A case supplies its title as the name and its description field
                                // as the description.
                                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                {
                                    if (postedToEntity.Contains("title") && postedToEntity.Attributes["title"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["title"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = (postedToEntity["description"]).ToString();
                                }
                                // An account posting without case or task takes the account's name
                                // and links the line item to the account. If a project is also
                                // present, the project block below runs afterwards and replaces
                                // the name and account.
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                {
                                    if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newbli.Attributes["mtc_account"] = ent.Attributes["privavia_accountid"];
                                }
                                // For a contact, the name is "first last" when both parts exist,
                                // otherwise the last name alone. When neither exists, no name is
                                // set at all.
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                {
                                    if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString();
                                    else
                                        if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newbli.Attributes["mtc_contactid"] = ent.Attributes["privavia_contactid"];
                                }
                                // A project without a task names the line item after the project.
                                // It also copies the project's account and contact lookups, so
                                // project-level items carry the customer.
                                if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                {
                                    if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null) newbli.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString();
                                    if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                        strDesc = (postedToEntity["privavia_description"]).ToString();
                                    if (postedToEntity.Contains("privavia_account") && postedToEntity.Attributes["privavia_account"] != null)
                                        newbli.Attributes["mtc_account"] = ((EntityReference)postedToEntity.Attributes["privavia_account"]);
                                    if (postedToEntity.Contains("privavia_contactid") && postedToEntity.Attributes["privavia_contactid"] != null)
                                        newbli.Attributes["mtc_contactid"] = ((EntityReference)postedToEntity.Attributes["privavia_contactid"]);
                                }
                                // Always written, so the description is an empty string when no
                                // source field was found.
                                newbli.Attributes["privavia_description"] = strDesc;
                               
                                trace.Trace("in blikkkkk" + entc.Entities.Count);
                                // When line items are created per posting, the posting date is
                                // appended so the items are distinguishable. The name becomes
                                // "<name>(MM-dd-yyyy)".
                                if (TimeSett[0].privavia_createnewbliforeachtimeposting.GetValueOrDefault() == true)
                                {
                                    // The posting must carry privavia_timepostdate here; the value
                                    // is cast directly.
                                    DateTime dt = (DateTime)ent.Attributes["privavia_timepostdate"];
                                    // The absolute value of the user's timezonebias, in minutes,
                                    // is added to the date. A bias of 300 or -300 both shift the
                                    // date forward 300 minutes, which can move it to the next day
                                    // before formatting.
                                    double setMinutesSpan = Math.Abs(Convert.ToDouble(userSetting["timezonebias"].ToString()));
                                    dt = dt.AddMinutes(setMinutesSpan);
                                    // If no name was set above, the missing entry is read from the
                                    // attribute collection before the date is appended.
                                    newbli.Attributes["privavia_name"] = newbli.Attributes["privavia_name"] + "(" + dt.ToString("MM-dd-yyyy") + ")";
                                }
                                // Every lookup present on the posting is copied onto the new line
                                // item. These are the same fields the update query later filters
                                // on, so the next posting for this target finds this item.
                                if (ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                    newbli.Attributes["privavia_project"] = ent.Attributes["privavia_projectid"];
                                if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                    newbli.Attributes["privavia_projecttask"] = ent.Attributes["privavia_projecttaskid"];
                                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                    newbli.Attributes["privavia_caseid"] = ent.Attributes["privavia_caseid"];
                                // The billing type is copied from the charge record, so a time
                                // charge yields a time-typed line item.
                                if (entcharge.Contains("privavia_billingtype") && entcharge.Attributes["privavia_billingtype"] != null)
                                    newbli.Attributes["privavia_billingtype"] = entcharge.Attributes["privavia_billingtype"];
                                // The chained assignment stores the same per-hour cost Money in
                                // both privavia_perhourcost and privavia_perhourcosts.
                                if (entcharge.Contains("privavia_perhourcost") && entcharge.Attributes["privavia_perhourcost"] != null)
                                    newbli.Attributes["privavia_perhourcosts"] = newbli.Attributes["privavia_perhourcost"] = entcharge.Attributes["privavia_perhourcost"];
                                if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                                    newbli.Attributes["privavia_resource"] = ent.Attributes["privavia_resourceid"];
                                
                                // Explicitly false so the new item passes the privavia_override =
                                // false filter on later searches.
                                newbli.Attributes["privavia_override"] = false;
                                // Hours and amount are set only for a billable posting. A
                                // non-billable one creates a line item without totals.
                                if (ent.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                {
                                    if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                    {
                                        if (ent.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                        {
                                            // The same conversion as in the update path: the
                                            // billable value divided by 60, minus the non-billable
                                            // value divided by 60 when present.
                                            timeInHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                            if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                timeInHours = (Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60);
                                            newbli.Attributes["privavia_totalhours"] = timeInHours;
                                        }
                                        // Always true within this branch. The amount is set only
                                        // when the charge record has a per-hour cost.
                                        if (billType == (int)privavia_Billingtype.Time)
                                        {
                                            if (entcharge.Contains("privavia_perhourcost") && entcharge.Attributes["privavia_perhourcost"] != null)
                                            {
                                                decimal costperhour = entcharge.GetAttributeValue<Money>("privavia_perhourcost").Value;
                                                // Example: 1.0 hour at a per-hour cost of 80 gives a
                                                // total amount of 80 on the new item.
                                                newbli.Attributes["privavia_totalamount"] = new Money(timeInHours * costperhour);
                                            }
                                        }
                                        
                                        if (billType == (int)privavia_Billingtype.Fixed)
                                        {
                                            if (entcharge.Contains("privavia_fixedcost") && entcharge.Attributes["privavia_fixedcost"] != null)
                                            {
                                                decimal costperhour = entcharge.GetAttributeValue<Money>("privavia_fixedcost").Value;
                                                newbli.Attributes["privavia_totalamount"] = new Money(timeInHours * costperhour);
                                            }
                                        }
                                    }
                                }
                                trace.Trace("in blijjjjj" + entc.Entities.Count);
                                
                                // Create returns the new line item's id, which is then used in the
                                // posting's lookup.
                                Guid blirecordguid = service.Create(newbli);
                                // Links the posting to the new line item by its new id and name.
                                // This reads the name entry, so a name must have been set above.
                                Entity entTimePost = new Entity("privavia_timeposting");
                                entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                {
                                    Id = blirecordguid,
                                    Name = newbli.Attributes["privavia_name"].ToString(),
                                    LogicalName = "privavia_billinglineitems"
                                };
                                service.Update(entTimePost);
                            }
                        }
                    }
                    //If Billing Type is 468780000==Per Resource
                    if (billType == (int)privavia_Billingtype.ResourcewIse)
                    {
                        if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                        {
                            trace.Trace("in per resource");
                            // Same filter construction as the time branch: task, case,
                            // account-only, contact-only or project-only conditions, with active
                            // state and no override. The resource itself is not a filter, so
                            // postings by different resources for the same target share a line
                            // item.
                            Microsoft.Xrm.Sdk.Query.QueryExpression query = new Microsoft.Xrm.Sdk.Query.QueryExpression("privavia_billinglineitems");
                            query.ColumnSet = new Microsoft.Xrm.Sdk.Query.ColumnSet(true);
                            if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                            {
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Equal, postedToEntity.Attributes["privavia_projecttaskid"]));
                                trace.Trace("in task query");
                            }
                            if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                            {
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Equal, postedToEntity.Attributes["incidentid"]));
                                trace.Trace("in case query");
                            }
                            if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                            {
                                query.Criteria.AddCondition(new ConditionExpression("mtc_account", ConditionOperator.Equal, postedToEntity.Attributes["accountid"]));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Null));
                                trace.Trace("in account query");

                            }
                            if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                            {
                                query.Criteria.AddCondition(new ConditionExpression("mtc_contactid", ConditionOperator.Equal, postedToEntity.Attributes["contactid"]));
                                query.Criteria.AddCondition(new ConditionExpression("mtc_account", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Null));
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Null));
                                trace.Trace("in Contact query");

                            }
                            if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                            {
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Equal, postedToEntity.Attributes["privavia_projectid"]));
                                trace.Trace("in project query");
                            }
                            // The override and state conditions are added in the opposite order
                            // from the time branch. Since all conditions are ANDed, the order
                            // makes no difference to the results.
                            query.Criteria.AddCondition(new ConditionExpression("privavia_override", ConditionOperator.Equal, "false"));
                            query.Criteria.AddCondition(new ConditionExpression("statecode", ConditionOperator.Equal, (int)privavia_billinglineitemsState.Active));
                           
                            // As before, there is no ordering, so the first returned match is
                            // used.
                            EntityCollection entc = service.RetrieveMultiple(query);
                            trace.Trace("after Query");
                            if (entc != null && entc.Entities.Count > 0)
                            {
                                if (TimeSett.Count > 0)
                                    if (TimeSett[0].privavia_createnewbliforeachtimeposting.GetValueOrDefault() == true)
                                        createNewBli = true;
                            }
                            // The same decision as in the time branch: update the first match
                            // unless there is none or the settings force a new item.
                            if (entc != null && entc.Entities.Count > 0 && createNewBli == false)
                            {
                                trace.Trace("in existing BLI");
                                // Takes the first match's id through its string form.
                                Guid blirecordguid = new Guid(entc.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                                // Re-reads the full line item as a late-bound entity, so its
                                // lookups are read through casts below.
                                Entity existingBli = service.Retrieve("privavia_billinglineitems", blirecordguid, new ColumnSet() { AllColumns = true });
                               
                                // The same agreement check as the time branch, using late-bound
                                // casts. The first alternative requires the posting to carry both
                                // project and task ids, because they are cast from the posting's
                                // attributes. If no alternative holds, nothing is updated or
                                // linked.
                                if ((existingBli.Contains("privavia_project") && (((EntityReference)existingBli.Attributes["privavia_project"]).Id == ((EntityReference)ent.Attributes["privavia_projectid"]).Id)) && (existingBli.Contains("privavia_projecttask") && (((EntityReference)existingBli.Attributes["privavia_projecttask"]).Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id)) || (existingBli.Contains("privavia_caseid") && ((EntityReference)existingBli.Attributes["privavia_caseid"]).Id == ent.privavia_caseid.Id) || (!existingBli.Contains("privavia_project") && existingBli.Contains("privavia_projecttask") && ((EntityReference)existingBli.Attributes["privavia_projecttask"]).Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id) || (!existingBli.Contains("privavia_project") && !existingBli.Contains("privavia_projecttask") && !existingBli.Contains("privavia_caseid") && existingBli.Contains("mtc_account") && ((EntityReference)existingBli.Attributes["mtc_account"]).Id == ent.privavia_accountid.Id) || (!existingBli.Contains("privavia_project") && !existingBli.Contains("privavia_projecttask") && !existingBli.Contains("privavia_caseid") && !existingBli.Contains("mtc_account") && existingBli.Contains("mtc_contactid") && ((EntityReference)existingBli.Attributes["mtc_contactid"]).Id == ent.privavia_contactid.Id) || (!existingBli.Contains("privavia_projecttask") && existingBli.Contains("privavia_project") && ((EntityReference)existingBli.Attributes["privavia_project"]).Id == ent.privavia_projectid.Id))
                                {
                                    if (ent.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                    {
                                        if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                        {
                                            if (ent.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                            {
                                                // Billable hours conversion: value divided by 60,
                                                // less the non-billable value divided by 60 when
                                                // present. For example, 120 and 0 give 2.0.
                                                timeInHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                                if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                    timeInHours = (Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60);
                                            }
                                        }
                                    }
                                    // The resource is retrieved fresh for its current price per
                                    // hour.
                                    Entity resourceEnt = service.Retrieve("privavia_resource", ((EntityReference)ent.Attributes["privavia_resourceid"]).Id, new ColumnSet(allColumns: true));
                                    // GetAttributeValue yields 0 for missing values, and the ?.
                                    // with ?? 0 handles a missing total. Example: 2.0 hours at 80
                                    // on an item totalling 100 gives 260, and its hours grow by
                                    // 2.0.
                                    privavia_billinglineitems upbli = new privavia_billinglineitems
                                    {
                                        Id = existingBli.Id,
                                        privavia_totalhours = timeInHours + existingBli.GetAttributeValue<decimal>("privavia_totalhours"),
                                        privavia_totalamount = new Money(timeInHours * resourceEnt.GetAttributeValue<decimal>("privavia_priceperhour") + (existingBli.GetAttributeValue<Money>("privavia_totalamount")?.Value ?? 0)),
                                    };
                                    trace.Trace("in blihhhhh" + entc.Entities.Count);
                                    service.Update(upbli);
                                    Entity entTimePost = new Entity("privavia_timeposting");
                                    entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                    entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                    {
                                        Id = existingBli.Id,
                                        Name = existingBli.Attributes["privavia_name"].ToString(),
                                        LogicalName = "privavia_billinglineitems"
                                    };
                                    service.Update(entTimePost);
                                }
                            }
                            else
                            {
                                trace.Trace("in new BLI");
                                // The resource lookup's display name is appended to every
                                // generated line item name, so per-resource items read
                                // "<target>-<resource>".
                                string resourceName = ((EntityReference)(ent.Attributes["privavia_resourceid"])).Name;

                                Entity newbli = new Entity("privavia_billinglineitems");

                                string strDesc = "";
                                if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                {
                                    if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString() + "-" + resourceName;
                                    if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                        strDesc = (postedToEntity["privavia_description"]).ToString();
                                }
                                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                {
                                    if (postedToEntity.Contains("title") && postedToEntity.Attributes["title"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["title"].ToString() + "-" + resourceName;
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = (postedToEntity["description"]).ToString();
                                }
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                {
                                    if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString() + "-" + resourceName;
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newbli.Attributes["mtc_account"] = ent.Attributes["privavia_accountid"];
                                }
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                {
                                    if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString() + "-" + resourceName;
                                    else if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString() + "-" + resourceName;

                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newbli.Attributes["mtc_contactid"] = ent.Attributes["privavia_contactid"];
                                }
                                // A project without a task names the item "<project>-<resource>"
                                // and copies the project's account and contact. Because it runs
                                // last, it replaces names from the blocks above.
                                if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                {
                                    if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null) newbli.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString() + "-" + resourceName;
                                    if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                        strDesc = (postedToEntity["privavia_description"]).ToString();
                                    if (postedToEntity.Contains("privavia_account") && postedToEntity.Attributes["privavia_account"] != null)
                                        newbli.Attributes["mtc_account"] = ((EntityReference)postedToEntity.Attributes["privavia_account"]);
                                    if (postedToEntity.Contains("privavia_contactid") && postedToEntity.Attributes["privavia_contactid"] != null)
                                        newbli.Attributes["mtc_contactid"] = ((EntityReference)postedToEntity.Attributes["privavia_contactid"]);
                                }
                                newbli.Attributes["privavia_description"] = strDesc;

                               
                                
                                // Appends "(MM-dd-yyyy)" when the per-posting setting is on, with
                                // the date shifted by the absolute timezonebias as in the time
                                // branch.
                                if (TimeSett[0].privavia_createnewbliforeachtimeposting.GetValueOrDefault() == true)
                                {
                                    DateTime dt = (DateTime)ent.Attributes["privavia_timepostdate"];
                                    double setMinutesSpan = Math.Abs(Convert.ToDouble(userSetting["timezonebias"].ToString()));
                                    dt = dt.AddMinutes(setMinutesSpan);
                                    newbli.Attributes["privavia_name"] = newbli.Attributes["privavia_name"] + "(" + dt.ToString("MM-dd-yyyy") + ")";
                                }
                                if (ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                    newbli.Attributes["privavia_project"] = ent.Attributes["privavia_projectid"];
                                if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                    newbli.Attributes["privavia_projecttask"] = ent.Attributes["privavia_projecttaskid"];
                                if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                    newbli.Attributes["privavia_caseid"] = ent.Attributes["privavia_caseid"];
                                if (entcharge.Contains("privavia_billingtype") && entcharge.Attributes["privavia_billingtype"] != null)
                                    newbli.Attributes["privavia_billingtype"] = entcharge.Attributes["privavia_billingtype"];
                                // Reads the resource so the new item's per-hour cost fields and
                                // total come from its price per hour.
                                Entity resourceEnt = service.Retrieve("privavia_resource", ((EntityReference)ent.Attributes["privavia_resourceid"]).Id, new ColumnSet(allColumns: true));
                                // The price is converted through its string form into Money and
                                // stored in both per-hour cost fields by the chained assignment.
                                if (resourceEnt.Contains("privavia_priceperhour") && resourceEnt.Attributes["privavia_priceperhour"] != null)
                                    newbli.Attributes["privavia_perhourcosts"] = newbli.Attributes["privavia_perhourcost"] = new Money(Convert.ToDecimal(resourceEnt.Attributes["privavia_priceperhour"].ToString()));
                                if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                                    newbli.Attributes["privavia_resource"] = ent.Attributes["privavia_resourceid"];
                                newbli.Attributes["privavia_override"] = false;
                                if (ent.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                {
                                    // Only a billable posting gets hours and an amount on the new
                                    // item.
                                    if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                    {
                                        if (ent.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                        {
                                            timeInHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                            if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                timeInHours = (Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60);
                                            newbli.Attributes["privavia_totalhours"] = timeInHours;
                                        }
                                        // Always true within this branch. Example: 1.5 hours at a
                                        // price of 60 gives 90.
                                        if (billType == (int)privavia_Billingtype.ResourcewIse)
                                           newbli.Attributes["privavia_totalamount"] = new Money(timeInHours * resourceEnt.GetAttributeValue<decimal>("privavia_priceperhour"));
                                       
                                    }
                                }
                                // Creates the item and links the posting to it by id and generated
                                // name.
                                Guid blirecordguid = service.Create(newbli);
                                Entity entTimePost = new Entity("privavia_timeposting");
                                entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                {
                                    Id = blirecordguid,
                                    Name = newbli.Attributes["privavia_name"].ToString(),
                                    LogicalName = "privavia_billinglineitems"
                                };
                                service.Update(entTimePost);
                            }
                        }
                    }
                    // Runs when the charge record has no billing type, because billType falls back
                    // to 0. Line items here carry hours but gain no rate-based amount.
                    if (billType == 0)
                    {
                        if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                        {
                            // The filter is narrower than in the other branches: no null
                            // conditions on task, case or project. An account filter applies when
                            // there is no case or task, even if a project exists.
                            Microsoft.Xrm.Sdk.Query.QueryExpression query = new Microsoft.Xrm.Sdk.Query.QueryExpression("privavia_billinglineitems");
                            query.ColumnSet = new Microsoft.Xrm.Sdk.Query.ColumnSet(true);
                            if ((!ent.Contains("privavia_caseid")) && (!ent.Contains("privavia_projecttaskid")) && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("mtc_account", ConditionOperator.Equal, postedToEntity.Attributes["accountid"]));
                            if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("mtc_contactid", ConditionOperator.Equal, postedToEntity.Attributes["contactid"]));
                            if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_projecttask", ConditionOperator.Equal, postedToEntity.Attributes["privavia_projecttaskid"]));
                            if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                query.Criteria.AddCondition(new ConditionExpression("privavia_caseid", ConditionOperator.Equal, postedToEntity.Attributes["incidentid"]));
                            // The project condition is added only when the posting has no account
                            // and no contact attribute, so any account or contact takes precedence
                            // for the key.
                            if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && !ent.Contains("privavia_accountid") && !ent.Contains("privavia_contactid"))
                                query.Criteria.AddCondition(new ConditionExpression("privavia_project", ConditionOperator.Equal, postedToEntity.Attributes["privavia_projectid"]));
                            // As in the other branches, only active line items that are not
                            // overridden are candidates.
                            query.Criteria.AddCondition(new ConditionExpression("privavia_override", ConditionOperator.Equal, "false"));
                            query.Criteria.AddCondition(new ConditionExpression("statecode", ConditionOperator.Equal, (int)privavia_billinglineitemsState.Active));
                            EntityCollection entc = service.RetrieveMultiple(query);
                            if (entc != null && entc.Entities.Count > 0)
                            {
                                if (TimeSett.Count > 0)
                                    if (TimeSett[0].privavia_createnewbliforeachtimeposting.GetValueOrDefault() == true)
                                        createNewBli = true;
                            }
                            // Update the first match unless the per-posting setting forces a new
                            // item.
                            if (entc != null && entc.Entities.Count > 0 && createNewBli == false)
                            {
                                Guid blirecordguid=new Guid( entc.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                                var record=xrmContext.privavia_billinglineitemsSet.Where(b=>b.Id==blirecordguid).FirstOrDefault();
                                // Both variables start from the same existing amount, so whichever
                                // one the update selects writes the total back unchanged.
                                Money totalMoney = record.privavia_totalamount ?? new Money(); Money totalMoneyofFix = record.privavia_totalamount ?? new Money();
                                // The accepted link combinations are project with task, case, task
                                // without project, account-only and contact-only. Unlike the time
                                // and custom branches, there is no alternative for a project
                                // without a task.
                                if (record.privavia_project != null && record.privavia_project.Id == ent.privavia_projectid.Id && record.privavia_projecttask != null && record.privavia_projecttask.Id == ent.privavia_projecttaskid.Id || (record.privavia_caseid != null && record.privavia_caseid.Id == ent.privavia_caseid.Id) || (!record.Contains("privavia_project") && record.privavia_project == null && record.privavia_projecttask != null && record.privavia_projecttask.Id == ent.privavia_projecttaskid.Id) || (!record.Contains("privavia_project") && !record.Contains("privavia_projecttask") && !record.Contains("privavia_caseid") && record.mtc_account != null && record.mtc_account.Id == ent.privavia_accountid.Id) || (!record.Contains("privavia_project") && !record.Contains("privavia_projecttask") && !record.Contains("privavia_caseid") && !record.Contains("mtc_account") && record.mtc_contactid != null && record.mtc_contactid.Id == ent.privavia_contactid.Id))
                                {
                                    // The update runs when the billable flag is present, whether
                                    // it is true or false. Only a "True" value adds hours; a
                                    // posting without the flag changes nothing and is not linked.
                                    if (ent.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                    {
                                        if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                        {
                                            if (ent.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                            {
                                                timeInHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                                if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                    timeInHours = (Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60);
                                            }
                                        }
                                        // Writes the cumulative hours. The amount is the unchanged
                                        // existing total, or an empty Money when the item had
                                        // none.
                                        privavia_billinglineitems upbli = new privavia_billinglineitems
                                        {
                                            Id = record.Id,
                                            privavia_totalhours = timeInHours + (record.privavia_totalhours.HasValue ? record.privavia_totalhours.Value : 0),
                                            privavia_totalamount = (billType == (int)privavia_Billingtype.Time) ? totalMoney : totalMoneyofFix,
                                        };
                                        service.Update(upbli);
                                        Entity entTimePost = new Entity("privavia_timeposting");
                                        entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                        entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                        {
                                            Id = record.Id,
                                            Name = record.privavia_name,
                                            LogicalName = "privavia_billinglineitems"
                                        };
                                        service.Update(entTimePost);
                                    }
                                }
                            }
                            else
                            {
                                // New items in this branch are named only from an account or a
                                // contact. For other targets no name is set, and no project, task
                                // or case lookup is copied.
                                Entity newbli = new Entity("privavia_billinglineitems");
                                timeInHours = 0;
                                string strDesc = "";
                                // An account posting with no case or task uses the account name
                                // and links the account.
                                if ((!ent.Contains("privavia_caseid")) && (!ent.Contains("privavia_projecttaskid")) && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                {
                                    if (postedToEntity.Contains("name") && postedToEntity.Attributes["name"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newbli.Attributes["mtc_account"] = ent.Attributes["privavia_accountid"];
                                }
                                if (!ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                {
                                    if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null && postedToEntity.Contains("firstname") && postedToEntity.Attributes["firstname"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString();
                                    else
                                        if (postedToEntity.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newbli.Attributes["mtc_contactid"] = ent.Attributes["privavia_contactid"];
                                }
                                
                                newbli.Attributes["privavia_description"] = strDesc;
                                
                                if (TimeSett[0].privavia_createnewbliforeachtimeposting.GetValueOrDefault() == true)
                                {

                                    DateTime dt = (DateTime)ent.Attributes["privavia_timepostdate"];
                                    double setMinutesSpan = Math.Abs(Convert.ToDouble(userSetting["timezonebias"].ToString()));
                                    dt = dt.AddMinutes(setMinutesSpan);
                                    newbli.Attributes["privavia_name"] = newbli.Attributes["privavia_name"] + "(" + dt.ToString("MM-dd-yyyy") + ")";
                                }
                                // The billing type is explicitly cleared when the charge record
                                // has none.
                                if (entcharge.Contains("privavia_billingtype") && entcharge.Attributes["privavia_billingtype"] != null)
                                    newbli.Attributes["privavia_billingtype"] = entcharge.Attributes["privavia_billingtype"];
                                else
                                    newbli.Attributes["privavia_billingtype"] = null;
                                // When the charge record has no per-hour cost,
                                // privavia_perhourcosts is set to a zero Money and
                                // privavia_perhourcost is left unset.
                                if (entcharge.Contains("privavia_perhourcost") && entcharge.Attributes["privavia_perhourcost"] != null)
                                    newbli.Attributes["privavia_perhourcosts"] = newbli.Attributes["privavia_perhourcost"] = entcharge.Attributes["privavia_perhourcost"];
                                else
                                    newbli.Attributes["privavia_perhourcosts"] = new Money(0);
                                if (ent.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                                    newbli.Attributes["privavia_resource"] = ent.Attributes["privavia_resourceid"];
                                newbli.Attributes["privavia_override"] = false;
                                // Billable postings record hours on the new item. No total amount
                                // is calculated in this branch.
                                if (ent.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                {
                                    if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                    {
                                        if (ent.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                        {
                                            timeInHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                            if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                timeInHours = (Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60);
                                            newbli.Attributes["privavia_totalhours"] = timeInHours;
                                        }
                                        
                                    }
                                }
                                // Creates the item and links the posting to it by id and name.
                                Guid blirecordguid = service.Create(newbli);
                                Entity entTimePost = new Entity("privavia_timeposting");
                                entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                {
                                    Id = blirecordguid,
                                    Name = newbli.Attributes["privavia_name"].ToString(),
                                    LogicalName = "privavia_billinglineitems"
                                };
                                service.Update(entTimePost);
                            }
                        }
                    }
                    //If Billing Type is 468780004==Custom
                    if (billType == 468780004)
                    {
                        // A resource is required, and it also feeds the FetchXML resource filter.
                        if (ent.Attributes.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                        {
                            trace.Trace(billType.ToString() + "--hhhhh");
                            // FetchXML with distinct results ordered by name ascending. The first
                            // returned match is therefore the alphabetically first qualifying line
                            // item.
                            string strQuery = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='true'><entity name='privavia_billinglineitems'><attribute name='privavia_billinglineitemsid' /><attribute name='privavia_name' /><attribute name='createdon' /><order attribute='privavia_name' descending='false' /><filter type='and'>";
                            // Each applicable condition compares a line item lookup with the
                            // posted-to record's id. Unlike the branches above, account and
                            // contact keys have no null conditions on project, task or case.
                            if (ent.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                strQuery = strQuery + "<condition attribute='privavia_projecttask' operator='eq'  value='" + postedToEntity.Id + "' />";
                            if (ent.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                strQuery = strQuery + "<condition attribute='privavia_caseid' operator='eq'  value='" + postedToEntity.Id + "' />";
                            if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                strQuery = strQuery + "<condition attribute='mtc_account' operator='eq' value='" + postedToEntity.Id + "' />";
                            if (!ent.Contains("privavia_projectid") && !ent.Contains("privavia_caseid") && !ent.Contains("privavia_projecttaskid") && !ent.Contains("privavia_accountid") && ent.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                strQuery = strQuery + "<condition attribute='mtc_contactid' operator='eq'  value='" + postedToEntity.Id + "' />";
                            if (!ent.Contains("privavia_projecttaskid") && ent.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                strQuery = strQuery + "<condition attribute='privavia_project' operator='eq' value='" + postedToEntity.Id + "' />";
                            // Beyond active state and no override, the line item must belong to
                            // the posting's resource. The link-entity also requires at least one
                            // time posting already linked to it with the same work type. The
                            // posting must carry privavia_worktypeid, since its id is read without
                            // a check.
                            strQuery = strQuery + "<condition attribute='statecode' operator='eq' value='0' /><condition attribute='privavia_override' operator='eq' value='0' /><condition attribute='privavia_resource' operator='eq' value='" + ((EntityReference)ent.Attributes["privavia_resourceid"]).Id + "' /></filter><link-entity name='privavia_timeposting' from='privavia_billinglineitem' to='privavia_billinglineitemsid' alias='ad'><filter type='and'><condition attribute='privavia_worktypeid' operator='eq' value='" + ((EntityReference)ent.Attributes["privavia_worktypeid"]).Id + "' /></filter></link-entity></entity></fetch>";
                            // The link to time postings means a fresh line item is created for
                            // each new resource and work type combination on a target.
                            EntityCollection entc = service.RetrieveMultiple(new FetchExpression(strQuery));
                            // The settings flag can still force a new item even when such a match
                            // exists.
                            if (entc != null && entc.Entities.Count > 0)
                            {
                                if (TimeSett.Count > 0)
                                    if (TimeSett[0].privavia_createnewbliforeachtimeposting.GetValueOrDefault() == true)
                                        createNewBli = true;
                            }
                            trace.Trace(entc.Entities.Count.ToString());
                            // Update the first match when one exists and no new item is forced;
                            // otherwise create.
                            if (entc != null && entc.Entities.Count > 0 && createNewBli == false)
                            {
                                Guid bliguid;
                                bliguid=new Guid( entc.Entities[0].Attributes["privavia_billinglineitemsid"].ToString());
                                // Typed re-read of the matched item for its lookups, hours and
                                // total.
                                var record = xrmContext.privavia_billinglineitemsSet.Where(bl => bl.Id == bliguid).FirstOrDefault();
                                // The same six agreement alternatives as the time branch. A
                                // mismatch skips both the update and the posting link.
                                if (record.privavia_project != null && record.privavia_project.Id == ent.privavia_projectid.Id && record.privavia_projecttask != null && record.privavia_projecttask.Id == ent.privavia_projecttaskid.Id || (record.privavia_caseid != null && record.privavia_caseid.Id == ent.privavia_caseid.Id) || (!record.Contains("privavia_project") && record.privavia_project == null && record.privavia_projecttask != null && record.privavia_projecttask.Id == ent.privavia_projecttaskid.Id) || (!record.Contains("privavia_project") && !record.Contains("privavia_projecttask") && !record.Contains("privavia_caseid") && record.mtc_account != null && record.mtc_account.Id == ent.privavia_accountid.Id) || (!record.Contains("privavia_project") && !record.Contains("privavia_projecttask") && !record.Contains("privavia_caseid") && !record.Contains("mtc_account") && record.mtc_contactid != null && record.mtc_contactid.Id == ent.privavia_contactid.Id) || (!record.Contains("privavia_projecttask") && record.Contains("privavia_project") && record.privavia_project.Id == ent.privavia_projectid.Id))
                                {
                                    if (ent.Attributes.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                    {
                                        if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                        {
                                            // Hours are computed as in the other branches, but
                                            // everything below, including the posting link,
                                            // happens only for a billable posting with a work
                                            // type.
                                            if (ent.Attributes.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                            {
                                                timeInHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                                if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                    timeInHours = (Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60);
                                            }
                                            // Always true at this point, because the query above
                                            // already read the work type from the posting.
                                            if (ent.Attributes.Contains("privavia_worktypeid"))
                                            {
                                                // Guid.Empty stands in when a lookup is absent. The
                                                // resource is always present here, so ResourceId is
                                                // the posting's resource.
                                                Guid WorkTypeId = ent.Attributes.Contains("privavia_worktypeid") ? ((EntityReference)ent.Attributes["privavia_worktypeid"]).Id : Guid.Empty;
                                                Guid ResourceId = ent.Attributes.Contains("privavia_resourceid") ? ((EntityReference)ent.Attributes["privavia_resourceid"]).Id : Guid.Empty;
                                                List<privavia_worktypecost> worktypeCost = new List<privavia_worktypecost>();
                                                Money totalMoney = new Money();
                                                // First price source: a work type cost for this work
                                                // type, this resource and the most specific target.
                                                // The else-if chain checks task, project, case,
                                                // account, contact, so a task takes priority over
                                                // its project.
                                                if (ent.Attributes.Contains("privavia_projecttaskid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobtaskid.Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                                else if (ent.Attributes.Contains("privavia_projectid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobid.Id == ((EntityReference)ent.Attributes["privavia_projectid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                                else if (ent.Attributes.Contains("privavia_caseid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_caseid.Id == ((EntityReference)ent.Attributes["privavia_caseid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                                else if (ent.Attributes.Contains("privavia_accountid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_accountid.Id == ((EntityReference)ent.Attributes["privavia_accountid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                                else if (ent.Attributes.Contains("privavia_contactid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_contactid.Id == ((EntityReference)ent.Attributes["privavia_contactid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                                trace.Trace(worktypeCost.Count.ToString());
                                                // Second source: when no resource-specific cost
                                                // exists, a cost for the same work type and target
                                                // with no resource assigned.
                                                if (worktypeCost.Count == 0)
                                                {
                                                    if (ent.Attributes.Contains("privavia_projecttaskid"))
                                                        worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobtaskid.Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                    else if (ent.Attributes.Contains("privavia_projectid"))
                                                        worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobid.Id == ((EntityReference)ent.Attributes["privavia_projectid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                    else if (ent.Attributes.Contains("privavia_caseid"))
                                                        worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_caseid.Id == ((EntityReference)ent.Attributes["privavia_caseid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                    else if (ent.Attributes.Contains("privavia_accountid"))
                                                        worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_accountid.Id == ((EntityReference)ent.Attributes["privavia_accountid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                    else if (ent.Attributes.Contains("privavia_contactid"))
                                                        worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_contactid.Id == ((EntityReference)ent.Attributes["privavia_contactid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                }
                                                trace.Trace("with out resource " + worktypeCost.Count.ToString());
                                                // Starts empty so the count checks below work when
                                                // the resource work type cost lookup is skipped.
                                                EntityCollection resourceEntc = new EntityCollection();
                                                // Third source: a resource work type cost whose
                                                // resource and default work type match the posting.
                                                if (worktypeCost.Count == 0)
                                                {
                                                    resourceEntc = service.RetrieveMultiple(new FetchExpression("<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='createdon' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_price' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)ent["privavia_resourceid"]).Id + "' /><condition attribute='privavia_defaultworktypeid' operator='eq' value='" + ((EntityReference)ent["privavia_worktypeid"]).Id + "' /></filter></entity></fetch>"));
                                                }
                                                trace.Trace("before Resource Id Selecting" + ((EntityReference)ent["privavia_resourceid"]).Id);
                                                // Last source: the resource record itself, for its
                                                // price per hour.
                                                if (resourceEntc.Entities.Count == 0)
                                                {
                                                    
                                                    resourceEntc = service.RetrieveMultiple(new FetchExpression("<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='createdon' /><attribute name='privavia_priceperhour' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)ent["privavia_resourceid"]).Id + "' /></filter></entity></fetch>"));
                                                    trace.Trace("Entered or not");
                                                }
                                                trace.Trace("before Resource Id Selecting1" + ((EntityReference)ent["privavia_resourceid"]).Id);
                                                // Any source found gives a price. The exception
                                                // below is reached only when all four lookups return
                                                // nothing.
                                                if (worktypeCost.Count > 0 || (resourceEntc != null && resourceEntc.Entities.Count > 0))
                                                {
                                                    decimal pricePerHour = 0;
                                                    // Work type cost wins when found. Otherwise the
                                                    // fallback record's logical name tells which fetch
                                                    // produced it, and so which price attribute to read.
                                                    if (worktypeCost.Count > 0)
                                                        pricePerHour = worktypeCost[0].privavia_price.Value;
                                                    else
                                                    {
                                                        // The resource work type cost stores its price as
                                                        // Money.
                                                        if (resourceEntc.Entities[0].LogicalName == "privavia_resourceworktypecost")
                                                        {
                                                            if (resourceEntc.Entities[0].Attributes.Contains("privavia_price"))
                                                                pricePerHour = ((Money)resourceEntc.Entities[0].Attributes["privavia_price"]).Value;
                                                        }
                                                        else if (resourceEntc.Entities[0].LogicalName == "privavia_resource")
                                                        {
                                                            // The resource's price per hour is read as a plain
                                                            // decimal. If the attribute is missing, the price
                                                            // stays 0.
                                                            if (resourceEntc.Entities[0].Attributes.Contains("privavia_priceperhour"))
                                                                pricePerHour = (decimal)resourceEntc.Entities[0].Attributes["privavia_priceperhour"];
                                                        }
                                                    }
                                                    // Example: 1.5 hours at a work type price of 120 on
                                                    // an item totalling 300 gives 480.
                                                    if (record.privavia_totalamount != null)
                                                        totalMoney = new Money(timeInHours * pricePerHour + record.GetAttributeValue<Money>("privavia_totalamount").Value);
                                                    else
                                                    totalMoney = new Money(timeInHours * pricePerHour );
                                                    // Besides the hours and total, the item's per-hour
                                                    // cost is overwritten with the price just used. It
                                                    // therefore reflects the latest posting's rate, not
                                                    // a blend.
                                                    privavia_billinglineitems upbli = new privavia_billinglineitems
                                                    {
                                                        privavia_perhourcost= new Money( pricePerHour),
                                                        Id = record.Id,
                                                        privavia_totalhours = timeInHours + (record.privavia_totalhours.HasValue ? record.privavia_totalhours.Value : 0),
                                                        privavia_totalamount = totalMoney,
                                                    };
                                                    // Saves the accumulated hours and amount before
                                                    // linking the posting.
                                                    service.Update(upbli);
                                                    Entity entTimePost = new Entity("privavia_timeposting");
                                                    entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                                    entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                                    {
                                                        Id = record.Id,
                                                        Name = record.privavia_name,
                                                        LogicalName = "privavia_billinglineitems"
                                                    };
                                                    service.Update(entTimePost);
                                                }
                                                else
                                                {
                                                    // Thrown when no price source exists. Neither the
                                                    // line item nor the posting is updated for this
                                                    // posting.
                                                    throw new InvalidPluginExecutionException("Work type cost doesnot exist, you need to create");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Create path for the custom type: runs with no match, or when the
                                // per-posting setting is on.
                                Entity newbli = new Entity("privavia_billinglineitems");
                                timeInHours = 0;
                                string strDesc = "";
                                // Naming follows the same posted-to rules as the time branch: task
                                // name, case title, account name, contact name, or project name.
                                // Later blocks overwrite earlier ones.
                                if (ent.Attributes.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                {
                                    if (postedToEntity.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null) newbli.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString();
                                    if (postedToEntity.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                        strDesc = (postedToEntity["privavia_description"]).ToString();
                                }
                                trace.Trace("privavia_projecttaskid");
                                if (ent.Attributes.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                {
                                    if (postedToEntity.Contains("title") && postedToEntity.Attributes["title"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["title"].ToString();
                                    if (postedToEntity.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = (postedToEntity["description"]).ToString();
                                }
                                trace.Trace("privavia_caseid");
                                // The account block here also requires that no project is present,
                                // so a project posting never takes the account's name.
                                if (!ent.Attributes.Contains("privavia_projectid") && !ent.Attributes.Contains("privavia_projecttaskid") && !ent.Attributes.Contains("privavia_caseid") && ent.Attributes.Contains("privavia_accountid") && ent.Attributes["privavia_accountid"] != null)
                                {
                                    if (postedToEntity.Attributes.Contains("name") && postedToEntity.Attributes["name"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["name"].ToString();
                                    if (postedToEntity.Attributes.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newbli.Attributes["mtc_account"] = ent.Attributes["privavia_accountid"];
                                }
                                trace.Trace("privavia_projectid");
                                if (!ent.Attributes.Contains("privavia_projectid") && !ent.Attributes.Contains("privavia_projecttaskid") && !ent.Attributes.Contains("privavia_caseid") && !ent.Attributes.Contains("privavia_accountid") && ent.Attributes.Contains("privavia_contactid") && ent.Attributes["privavia_contactid"] != null)
                                {
                                    if (postedToEntity.Attributes.Contains("firstname") && postedToEntity.Attributes["firstname"] != null && postedToEntity.Attributes.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["firstname"].ToString() + " " + postedToEntity.Attributes["lastname"].ToString();
                                    else
                                        if (postedToEntity.Attributes.Contains("lastname") && postedToEntity.Attributes["lastname"] != null)
                                        newbli.Attributes["privavia_name"] = postedToEntity.Attributes["lastname"].ToString();
                                    if (postedToEntity.Attributes.Contains("description") && postedToEntity.Attributes["description"] != null)
                                        strDesc = postedToEntity.Attributes["description"].ToString();
                                    newbli.Attributes["mtc_contactid"] = ent.Attributes["privavia_contactid"];
                                }
                                trace.Trace("privavia_projectid1");
                                // A project without a task names the item after the project and
                                // copies the project's account and contact lookups.
                                if (!ent.Attributes.Contains("privavia_projecttaskid") && ent.Attributes.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                {
                                    if (postedToEntity.Attributes.Contains("privavia_name") && postedToEntity.Attributes["privavia_name"] != null) newbli.Attributes["privavia_name"] = postedToEntity.Attributes["privavia_name"].ToString();
                                    if (postedToEntity.Attributes.Contains("privavia_description") && postedToEntity.Attributes["privavia_description"] != null)
                                        strDesc = (postedToEntity["privavia_description"]).ToString();
                                    if (postedToEntity.Contains("privavia_account") && postedToEntity.Attributes["privavia_account"] != null)
                                        newbli.Attributes["mtc_account"] = ((EntityReference)postedToEntity.Attributes["privavia_account"]);
                                    if (postedToEntity.Contains("privavia_contactid") && postedToEntity.Attributes["privavia_contactid"] != null)
                                        newbli.Attributes["mtc_contactid"] = ((EntityReference)postedToEntity.Attributes["privavia_contactid"]);
                                }
                                trace.Trace("privavia_projecttaskid1");
                                // Always written, possibly as an empty string.
                                newbli.Attributes["privavia_description"] = strDesc;
                                
                                // Appends "(MM-dd-yyyy)" to the name using the posting date
                                // shifted by the absolute timezonebias minutes.
                                if (TimeSett[0].privavia_createnewbliforeachtimeposting.GetValueOrDefault() == true)
                                {
                                    DateTime dt = (DateTime)ent.Attributes["privavia_timepostdate"];
                                    double setMinutesSpan = Math.Abs(Convert.ToDouble(userSetting["timezonebias"].ToString()));
                                    dt = dt.AddMinutes(setMinutesSpan);
                                    newbli.Attributes["privavia_name"] = newbli.Attributes["privavia_name"] + "(" + dt.ToString("MM-dd-yyyy") + ")";
                                }
                                if (ent.Attributes.Contains("privavia_projectid") && ent.Attributes["privavia_projectid"] != null)
                                    newbli.Attributes["privavia_project"] = ent.Attributes["privavia_projectid"];
                                if (ent.Attributes.Contains("privavia_projecttaskid") && ent.Attributes["privavia_projecttaskid"] != null)
                                    newbli.Attributes["privavia_projecttask"] = ent.Attributes["privavia_projecttaskid"];
                                if (ent.Attributes.Contains("privavia_caseid") && ent.Attributes["privavia_caseid"] != null)
                                    newbli.Attributes["privavia_caseid"] = ent.Attributes["privavia_caseid"];
                                // The billing type and charge record per-hour cost are copied
                                // first. A billable posting then overwrites privavia_perhourcost
                                // with the work type price.
                                if (entcharge.Attributes.Contains("privavia_billingtype") && entcharge.Attributes["privavia_billingtype"] != null)
                                    newbli.Attributes["privavia_billingtype"] = entcharge.Attributes["privavia_billingtype"];
                                if (entcharge.Contains("privavia_perhourcost") && entcharge.Attributes["privavia_perhourcost"] != null)
                                    newbli.Attributes["privavia_perhourcosts"] = newbli.Attributes["privavia_perhourcost"] = entcharge.Attributes["privavia_perhourcost"];
                                if (ent.Attributes.Contains("privavia_resourceid") && ent.Attributes["privavia_resourceid"] != null)
                                    newbli.Attributes["privavia_resource"] = ent.Attributes["privavia_resourceid"];
                                trace.Trace("before Billable Checking");
                                newbli.Attributes["privavia_override"] = false;
                                // Only a billable posting gets hours, a price and a total. A
                                // non-billable one creates the item without them, and no price
                                // lookup or exception happens.
                                if (ent.Attributes.Contains("privavia_isbillable") && ent.Attributes["privavia_isbillable"] != null)
                                {
                                    if (ent.Attributes["privavia_isbillable"].ToString() == "True")
                                    {
                                        trace.Trace("it is billable");
                                        if (ent.Attributes.Contains("privavia_billablehours") && ent.Attributes["privavia_billablehours"] != null)
                                        {
                                            timeInHours = Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60;
                                            if (ent.Contains("privavia_nonbillablehours") && ent.Attributes["privavia_nonbillablehours"] != null)
                                                timeInHours = (Convert.ToDecimal(ent.Attributes["privavia_billablehours"].ToString()) / 60) - (Convert.ToDecimal(ent.Attributes["privavia_nonbillablehours"].ToString()) / 60);
                                            newbli.Attributes["privavia_totalhours"] = timeInHours;
                                        }
                                        // Always true inside the custom branch.
                                        if (billType == 468780004)
                                        {
                                            trace.Trace("Custom Billing type");
                                            // The work type is read directly and must be present.
                                            Guid WorkTypeId = ((EntityReference)ent.Attributes["privavia_worktypeid"]).Id;
                                            Guid ResourceId = ent.Attributes.Contains("privavia_resourceid") ? ((EntityReference)ent.Attributes["privavia_resourceid"]).Id : Guid.Empty;
                                            List<privavia_worktypecost> worktypeCost = new List<privavia_worktypecost>();
                                            // Unlike the update path, a task is the key only when
                                            // there is no project. A posting with both uses the
                                            // project-level work type cost.
                                            if (ent.Attributes.Contains("privavia_projecttaskid") && !ent.Attributes.Contains("privavia_projectid"))
                                                worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobtaskid.Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                            else if (ent.Attributes.Contains("privavia_projectid"))
                                                worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobid.Id == ((EntityReference)ent.Attributes["privavia_projectid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                            else if (ent.Attributes.Contains("privavia_caseid"))
                                                worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_caseid.Id == ((EntityReference)ent.Attributes["privavia_caseid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                            else if (ent.Attributes.Contains("privavia_accountid"))
                                                worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_accountid.Id == ((EntityReference)ent.Attributes["privavia_accountid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                            else if (ent.Attributes.Contains("privavia_contactid"))
                                                worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_contactid.Id == ((EntityReference)ent.Attributes["privavia_contactid"]).Id && wtc.privavia_resourceid.Id == ResourceId).ToList();
                                            // Falls back to a work type cost for the same target
                                            // that has no resource assigned.
                                            if (worktypeCost.Count == 0)
                                            {
                                                if (ent.Attributes.Contains("privavia_projecttaskid") && !ent.Attributes.Contains("privavia_projectid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobtaskid.Id == ((EntityReference)ent.Attributes["privavia_projecttaskid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                else if (ent.Attributes.Contains("privavia_projectid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_jobid.Id == ((EntityReference)ent.Attributes["privavia_projectid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                else if (ent.Attributes.Contains("privavia_caseid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_caseid.Id == ((EntityReference)ent.Attributes["privavia_caseid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                else if (ent.Attributes.Contains("privavia_accountid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_accountid.Id == ((EntityReference)ent.Attributes["privavia_accountid"]).Id && wtc.privavia_resourceid == null).ToList();
                                                else if (ent.Attributes.Contains("privavia_contactid"))
                                                    worktypeCost = xrmContext.privavia_worktypecostSet.Where(wtc => wtc.privavia_worktype.Id == WorkTypeId && wtc.privavia_contactid.Id == ((EntityReference)ent.Attributes["privavia_contactid"]).Id && wtc.privavia_resourceid == null).ToList();
                                            }
                                            // Empty until a fallback fetch fills it, which keeps
                                            // the count checks valid.
                                            EntityCollection resourceEntc = new EntityCollection();
                                            if (worktypeCost.Count == 0)
                                            {
                                                // Third source: the resource's cost for this work
                                                // type as its default work type.
                                                resourceEntc = service.RetrieveMultiple(new FetchExpression("<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='createdon' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_price' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)ent["privavia_resourceid"]).Id + "' /><condition attribute='privavia_defaultworktypeid' operator='eq' value='" + ((EntityReference)ent["privavia_worktypeid"]).Id + "' /></filter></entity></fetch>"));
                                            }
                                            trace.Trace("before Resource Id Selecting" + ((EntityReference)ent["privavia_resourceid"]).Id);
                                            // When that fails, the creation path adds a step the
                                            // update path lacks: the price of the resource group
                                            // the resource belongs to.
                                            if (resourceEntc.Entities.Count == 0)
                                            {
                                                // The link-entity joins the resource to its group by
                                                // group id, so the result is the posting resource's
                                                // group, if any.
                                                string strResource = "<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='true'><entity name='privavia_resourcegroup'><attribute name='privavia_resourcegroupid' /><attribute name='privavia_name' /><attribute name='createdon' /><attribute name='privavia_priceperhour' /><attribute name='privavia_costperhour' /><order attribute='privavia_name' descending='false' /><link-entity name='privavia_resource' from='privavia_resourcegroupid' to='privavia_resourcegroupid' alias='ah'><filter type='and'><condition attribute='privavia_resourceid' operator='eq'  value='" + ((EntityReference)ent["privavia_resourceid"]).Id + "' /></filter></link-entity></entity></fetch>";
                                                resourceEntc = service.RetrieveMultiple(new FetchExpression(strResource));
                                                // Final fallback: the resource record itself.
                                                if (resourceEntc.Entities.Count == 0)
                                                {
                                                    resourceEntc = service.RetrieveMultiple(new FetchExpression("<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='createdon' /><attribute name='privavia_priceperhour' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value='" + ((EntityReference)ent["privavia_resourceid"]).Id + "' /></filter></entity></fetch>"));
                                                }
                                            }
                                            // A price is found when any source returned a record;
                                            // otherwise creation stops with an exception.
                                            if (worktypeCost.Count > 0 || resourceEntc.Entities.Count > 0)
                                            {
                                                decimal pricePerHour = 0;
                                                if (worktypeCost.Count > 0)
                                                    pricePerHour = worktypeCost[0].privavia_price.Value;
                                                else
                                                {
                                                    // The fallback record's logical name decides which
                                                    // attribute holds the price. Resource group and
                                                    // resource both use privavia_priceperhour, read as a
                                                    // decimal.
                                                    if (resourceEntc.Entities[0].LogicalName == "privavia_resourceworktypecost")
                                                    {
                                                        if (resourceEntc.Entities[0].Attributes.Contains("privavia_price"))
                                                            pricePerHour = ((Money)resourceEntc.Entities[0].Attributes["privavia_price"]).Value;
                                                    }
                                                    else if (resourceEntc.Entities[0].LogicalName == "privavia_resourcegroup")
                                                    {
                                                        if (resourceEntc.Entities[0].Attributes.Contains("privavia_priceperhour"))
                                                            pricePerHour = (decimal)resourceEntc.Entities[0].Attributes["privavia_priceperhour"];
                                                    }
                                                    else
                                                    {
                                                        if (resourceEntc.Entities[0].Attributes.Contains("privavia_priceperhour"))
                                                            pricePerHour = (decimal)resourceEntc.Entities[0].Attributes["privavia_priceperhour"];
                                                    }
                                                }
                                                // Only privavia_perhourcost receives the looked-up
                                                // price. privavia_perhourcosts keeps whatever was
                                                // copied from the charge record.
                                                newbli.Attributes["privavia_perhourcost"] = new Money(pricePerHour);
                                                // Example: 2.0 hours at a group price of 75 gives
                                                // 150 on the new line item.
                                                newbli.Attributes["privavia_totalamount"] = new Money(timeInHours * pricePerHour);
                                                
                                            }
                                            else
                                            {
                                              
                                                // Stops creation, so no line item is created and the
                                                // posting is not linked.
                                                throw new InvalidPluginExecutionException("Work type cost doesnot exist, you need to create");
                                            }
                                        }
                                    }
                                }
                                // Creates the custom item and links the posting to it by id and
                                // generated name.
                                Guid blirecordguid = service.Create(newbli);
                                Entity entTimePost = new Entity("privavia_timeposting");
                                entTimePost.Id = new Guid(ent.privavia_timepostingId.ToString());
                                entTimePost.Attributes["privavia_billinglineitem"] = new EntityReference
                                {
                                    Id = blirecordguid,
                                    Name = newbli.Attributes["privavia_name"].ToString(),
                                    LogicalName = "privavia_billinglineitems"
                                };
                                service.Update(entTimePost);
                            }
                        }
                    }
                }
            }
        }
    }
}
