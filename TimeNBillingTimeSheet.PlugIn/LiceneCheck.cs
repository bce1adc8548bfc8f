/*
 * Looks up the licensing record named TimeNBilling and reports whether its validity flag is set;
 * both plugins call this before doing any work.
 */
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using System;
using System.Linq;

namespace TimeNBillingTimeSheet.PlugIn
{
    public class LiceneCheck
    {
        /// <summary>
        /// Returns false when no such record exists or when its flag is false. Throws when the
        /// record exists but the flag is missing or null, which aborts the calling operation. If
        /// several records match, only the first one returned is read.
        /// </summary>
        public static bool checkLicensing(IOrganizationService service)
        {
            QueryExpression config_query = new QueryExpression("lantebex_licensing");
            config_query.ColumnSet = new ColumnSet(true);
            config_query.Criteria.AddCondition(new ConditionExpression("lantebex_name", ConditionOperator.Equal, "TimeNBilling"));
            RetrieveMultipleRequest config_request = new RetrieveMultipleRequest { Query = config_query };
            RetrieveMultipleResponse config_response = (RetrieveMultipleResponse)service.Execute(config_request);
            if (config_response.EntityCollection.Entities.Count > 0)
            {
                Entity enti = config_response.EntityCollection.Entities.FirstOrDefault();
                if ((enti.Attributes.Contains("lantebex_isvalid")) && (enti.Attributes["lantebex_isvalid"] != null))
                {
                    if ((bool)enti.Attributes["lantebex_isvalid"]) return true;
                    else return false;
                }
                else
                    throw new InvalidProgramException(" Please Purchase the License From Fabrikam ");
            }
            else
                return false;
        }
    }
}
