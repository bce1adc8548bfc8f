/*
 * Reports whether the lantebex_licensing record named TimeNBilling is marked valid.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;

namespace ElveRo
{
    class LiceneCheck
    {
        public static bool checkLicensing( IOrganizationService service)
        {
            QueryExpression query = new QueryExpression("lantebex_licensing");
            query.ColumnSet = new ColumnSet(true);
            query.Criteria.AddCondition(new ConditionExpression("lantebex_name", ConditionOperator.Equal, "TimeNBilling"));
            RetrieveMultipleRequest req = new RetrieveMultipleRequest();
            req.Query = query;
            RetrieveMultipleResponse resp = (RetrieveMultipleResponse)service.Execute(req);
            // No matching record returns false; otherwise only the first record returned is
            // examined.
            if (resp.EntityCollection.Entities.Count > 0)
            {
                Entity result = resp.EntityCollection.Entities.FirstOrDefault();
                // A missing or null lantebex_isvalid throws instead of returning false, so callers
                // get an error rather than a plain denial.
                if (result.Attributes.Contains("lantebex_isvalid") && result.Attributes["lantebex_isvalid"] != null)
                {
                    if ((bool)result.Attributes["lantebex_isvalid"])
                        return true;
                    else
                        return false;
                }
                else
                    throw new Exception(" Please Purchase the License From LANTEBEX ");
            }
            else
                return false;

        }
    }
}
