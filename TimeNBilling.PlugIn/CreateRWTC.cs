using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Json;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Crm.Sdk.Messages;
namespace TimeNBilling.PlugIn
{
    public class CreateRWTC : IPlugin
    {
        public void Execute(IServiceProvider serviceProvider)
        {
            IPluginExecutionContext context = (IPluginExecutionContext)
                serviceProvider.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService service = factory.CreateOrganizationService(context.UserId);
            Xrm.XrmContext xrm = new Xrm.XrmContext(service);
            ITracingService tracloing = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            if (context.Depth > 1)
                return;

            if (LiceneCheck.checkLicensing(service))
            {
                Guid resourceGroupid = Guid.Empty;
                Guid defWorktypeId = Guid.Empty;
                Entity aentity = new Entity();
                if (context.MessageName.ToString() == "Create" || context.MessageName.ToString() == "Delete")
                {
                    if (context.InputParameters.Contains("Target") &&
                        context.InputParameters["Target"] is Entity)
                    {
                        aentity = context.InputParameters["Target"] as Entity;
                    }
                }
                if (context.MessageName.ToString() == "Update" || context.MessageName.ToString() == "Delete")
                {
                    aentity = service.Retrieve(context.PrimaryEntityName, context.PrimaryEntityId, new ColumnSet(true));
                }
                if (aentity.Id != Guid.Empty)
                {
                    resourceGroupid = aentity.Attributes.Contains("privavia_resourcegroupid") ? aentity.GetAttributeValue<EntityReference>("privavia_resourcegroupid").Id : Guid.Empty;
                    defWorktypeId = aentity.Attributes.Contains("privavia_defaultworktypeid") ? aentity.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                    Money cost = new Money();
                    if (aentity.Attributes.Contains("privavia_cost"))
                        cost = (Money)aentity["privavia_cost"];
                    string resourceCost = Convert.ToString(cost);
                    if (resourceCost == string.Empty)
                        cost = new Money(0);
                    decimal resourceCost1 = cost.Value;
                    Money price = new Money();
                    if (aentity.Attributes.Contains("privavia_price"))
                        price = (Money)aentity["privavia_price"];
                    string resourcePrice = Convert.ToString(price);
                    if (resourcePrice == string.Empty)
                        price = new Money(0);
                    decimal resourcePrice1 = price.Value;
                    tracloing.Trace("Message Name:" + context.MessageName.ToString());
                    
                    if (context.MessageName.ToString() == "Create")
                    {
                        string fresourceWTQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + resourceGroupid + "' /></filter></entity></fetch>";
                        EntityCollection fresourceWT = service.RetrieveMultiple(new FetchExpression(fresourceWTQuery));
                        if (fresourceWT.Entities.Count() != 0)
                        {
                            int j = 0;
                            foreach (var item in fresourceWT.Entities)
                            {
                                Entity ffRWCTobj = new Entity("privavia_resourceworktypecost");
                                ffRWCTobj["privavia_resourceid"] = new EntityReference("privavia_resource", fresourceWT.Entities[j].Id);
                                ffRWCTobj["privavia_cost"] = (new Money(resourceCost1));
                                ffRWCTobj["privavia_price"] = (new Money(resourcePrice1));
                                ffRWCTobj["privavia_defaultworktypeid"] = (new EntityReference("privavia_worktype", defWorktypeId));
                                service.Create(ffRWCTobj);
                                j++;

                            }

                        }
                    }
                    if (context.MessageName.ToString() == "Update")
                    {
                        Guid oldPreResourceGrup = Guid.Empty;
                        Guid oldPreResourceWType = Guid.Empty;
                        bool resourceGrpChange = false;
                        bool resourceWTChange = false;
                        bool resourceCostch = false;
                        bool resoucePriceCh = false;
                        Guid resourceGroup = Guid.Empty;
                        Guid uResourceWT = Guid.Empty;
                        Money oldCost = new Money();
                        Money oldPrice = new Money();
                        decimal oldPreCost = 0;
                        decimal oldPrePrice = 0;
                        decimal prTotalCost = 0;
                        decimal prTotalPrice = 0;
                        Entity objqwtc = new Entity();
                        if (context.PreEntityImages.Contains("Preimage"))
                        {
                            objqwtc = context.PreEntityImages["Preimage"];
                            if (objqwtc.Contains("privavia_resourcegroupid")) oldPreResourceGrup = ((EntityReference)objqwtc["privavia_resourcegroupid"]).Id;
                            if (objqwtc.Contains("privavia_defaultworktypeid")) oldPreResourceWType = ((EntityReference)objqwtc["privavia_defaultworktypeid"]).Id;
                            if (objqwtc.Contains("privavia_cost")) oldCost = (Money)objqwtc["privavia_cost"];
                            else
                                oldCost = new Money(0);
                            oldPreCost = oldCost.Value;
                            if (objqwtc.Contains("privavia_price")) oldPrice = (Money)objqwtc["privavia_price"];
                            else
                                oldPrice = new Money(0);
                            oldPrePrice = oldPrice.Value;
                            if (oldPreCost != resourceCost1) resourceCostch = true;
                            if (resourceCostch) prTotalCost = resourceCost1;
                            else
                                prTotalCost = oldPreCost;
                            if (oldPrePrice != resourcePrice1) resoucePriceCh = true;
                            if (resoucePriceCh) prTotalPrice = resourcePrice1;
                            else
                                prTotalPrice = oldPrePrice;
                            if (resourceGroupid != Guid.Empty)
                            {
                                if (oldPreResourceGrup != resourceGroupid) resourceGrpChange = true;
                                if (resourceGrpChange) resourceGroup = resourceGroupid;
                                else
                                    resourceGroup = oldPreResourceGrup;
                            }
                            else
                                resourceGroup = oldPreResourceGrup;

                            if (defWorktypeId != Guid.Empty)
                            {
                                if (oldPreResourceWType != defWorktypeId) resourceWTChange = true;
                                if (resourceWTChange) uResourceWT = defWorktypeId;
                                else
                                    uResourceWT = oldPreResourceWType;
                            }
                            else
                                uResourceWT = oldPreResourceWType;
                            if (resoucePriceCh || resourceCostch || resourceWTChange)
                            {
                                #region costAndPriceAndWorkType
                                string fresourceWTQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + resourceGroup + "' /></filter></entity></fetch>";
                                EntityCollection fresourceWT = service.RetrieveMultiple(new FetchExpression(fresourceWTQuery));
                                if (fresourceWT.Entities.Count() != 0)
                                {
                                    int j = 0;
                                    foreach (var item in fresourceWT.Entities)
                                    {
                                        Entity fre = item;
                                        string fRWCT = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='privavia_defaultworktypeid' /><attribute name='privavia_resourceid' /><attribute name='privavia_price' /><attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_resourcegroupid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value= '" + fre.Id + "' /></filter></entity></fetch>";
                                        EntityCollection fRWCT1 = service.RetrieveMultiple(new FetchExpression(fRWCT));
                                        if (fRWCT1.Entities.Count() != 0)
                                        {
                                            foreach (var item2 in fRWCT1.Entities)
                                            {
                                                objqwtc = item2;
                                                Guid workType = objqwtc.Attributes.Contains("privavia_defaultworktypeid") ? objqwtc.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                                                if (workType == oldPreResourceWType)
                                                {
                                                    objqwtc["privavia_resourceid"] = (new EntityReference("privavia_resource", fresourceWT.Entities[j].Id));
                                                    objqwtc["privavia_cost"] = (new Money(prTotalCost));
                                                    objqwtc["privavia_price"] = (new Money(prTotalPrice));
                                                    objqwtc["privavia_defaultworktypeid"] = (new EntityReference("privavia_worktype", uResourceWT));
                                                    service.Update(objqwtc);
                                                }
                                            }
                                        }
                                        j++;
                                    }
                                }
                                #endregion
                            }
                            if (resourceGrpChange || (resourceGrpChange && resourceWTChange))
                            {
                                #region newRG
                                string fresourceWT1Query = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + resourceGroupid + "' /></filter></entity></fetch>";
                                EntityCollection fresourceWT1 = service.RetrieveMultiple(new FetchExpression(fresourceWT1Query));
                                if (fresourceWT1.Entities.Count() != 0)
                                {
                                    foreach (var item in fresourceWT1.Entities)
                                    {
                                        string fRWCT2 = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='privavia_defaultworktypeid' /><attribute name='privavia_resourceid' /><attribute name='privavia_price' /><attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_resourcegroupid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value= '" + item.Id + "' /></filter></entity></fetch>";
                                        EntityCollection fRWCT3 = service.RetrieveMultiple(new FetchExpression(fRWCT2));
                                        if (fRWCT3.Entities.Any(e => (e.GetAttributeValue<EntityReference>("privavia_defaultworktypeid")?.Id ?? Guid.Empty) == defWorktypeId))
                                        {
                                            foreach (var item2 in fRWCT3.Entities)
                                            {
                                                objqwtc = item2;
                                                Guid DefWT = objqwtc.Attributes.Contains("privavia_defaultworktypeid") ? objqwtc.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                                                if (DefWT == defWorktypeId)
                                                {
                                                    objqwtc["privavia_resourceid"] = (new EntityReference("privavia_resource", item.Id));
                                                    objqwtc["privavia_cost"] = (new Money(prTotalCost));
                                                    objqwtc["privavia_price"] = (new Money(prTotalPrice));
                                                    objqwtc["privavia_defaultworktypeid"] = (new EntityReference("privavia_worktype", uResourceWT));
                                                    service.Update(objqwtc);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Entity owCObj1 = new Entity("privavia_resourceworktypecost");
                                            owCObj1["privavia_resourceid"] = (new EntityReference("privavia_resource", item.Id));
                                            owCObj1["privavia_cost"] = (new Money(prTotalCost));
                                            owCObj1["privavia_price"] = (new Money(prTotalPrice));
                                            owCObj1["privavia_defaultworktypeid"] = (new EntityReference("privavia_worktype", defWorktypeId));
                                            service.Create(owCObj1);

                                        }
                                    }
                                    #region oldRG
                                    string fresourceWT3 = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + oldPreResourceGrup + "' /></filter></entity></fetch>";
                                    EntityCollection fresourceWT4 = service.RetrieveMultiple(new FetchExpression(fresourceWT3));
                                    if (fresourceWT4.Entities.Count() != 0)
                                    {
                                        foreach (var item in fresourceWT4.Entities)
                                        {
                                            string fRWCT4Query = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='privavia_defaultworktypeid' /><attribute name='privavia_resourceid' /><attribute name='privavia_price' /><attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_resourcegroupid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value= '" + item.Id + "' /></filter></entity></fetch>";
                                            EntityCollection fRWCT4 = service.RetrieveMultiple(new FetchExpression(fRWCT4Query));
                                            if (fRWCT4.Entities.Count() != 0)
                                            {
                                                foreach (var item2 in fRWCT4.Entities)
                                                {
                                                    objqwtc = item2;
                                                    Guid defAWT = objqwtc.Attributes.Contains("privavia_defaultworktypeid") ? objqwtc.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                                                    if (defAWT == oldPreResourceWType)
                                                    {
                                                        service.Delete("privavia_resourceworktypecost", objqwtc.Id);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    #endregion
                                }
                                #endregion
                            }

                        }
                    }
                    if (context.MessageName.ToString() == "Delete")
                    {
                        Entity objqwtc = new Entity();
                        string fresourceWTQuery = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resource'><attribute name='privavia_resourceid' /><attribute name='privavia_name' /><attribute name='privavia_user' /><attribute name='privavia_resourcegroupid' /><attribute name='privavia_defaultworktypeid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourcegroupid' operator='eq' value='" + resourceGroupid + "' /></filter></entity></fetch>";
                        EntityCollection fresourceWT = service.RetrieveMultiple(new FetchExpression(fresourceWTQuery));
                        if (fresourceWT.Entities.Count() != 0)
                        {
                            foreach (var item in fresourceWT.Entities)
                            {
                                string fRWCT = @"<fetch version='1.0' output-format='xml-platform' mapping='logical' distinct='false'><entity name='privavia_resourceworktypecost'><attribute name='privavia_name' /><attribute name='privavia_defaultworktypeid' /><attribute name='privavia_resourceid' /><attribute name='privavia_price' /><attribute name='privavia_cost' /><attribute name='privavia_resourceworktypecostid' /><attribute name='privavia_resourcegroupid' /><order attribute='privavia_name' descending='false' /><filter type='and'><condition attribute='privavia_resourceid' operator='eq' value= '" + item.Id + "' /></filter></entity></fetch>";
                                EntityCollection fRWCT1 = service.RetrieveMultiple(new FetchExpression(fRWCT));
                                if (fRWCT1.Entities.Count() != 0)
                                {
                                    foreach (var item2 in fRWCT1.Entities)
                                    {
                                        objqwtc = item2;
                                        Guid DefWT = objqwtc.Attributes.Contains("privavia_defaultworktypeid") ? objqwtc.GetAttributeValue<EntityReference>("privavia_defaultworktypeid").Id : Guid.Empty;
                                        if (DefWT == defWorktypeId)
                                        {

                                            service.Delete("privavia_resourceworktypecost", objqwtc.Id);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            else
            {
                throw new InvalidPluginExecutionException("Please Purchase the License From LANTEBEX");

            }
        }
    }
}
