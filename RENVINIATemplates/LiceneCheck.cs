/*
 * Looks up the licensing record named TimeNBilling and turns its validity flag into a yes/no
 * answer. It throws when that record exists but carries no flag value.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Messages;

namespace TimeNBilling
{
    class LiceneCheck
    {
        public static bool checkLicensing(IOrganizationService service)
        {
            QueryExpression query = new QueryExpression("lantebex_licensing");
            query.ColumnSet = new ColumnSet(true);
            query.Criteria.AddCondition(new ConditionExpression("lantebex_name", ConditionOperator.Equal, "TimeNBilling"));
            RetrieveMultipleRequest request = new RetrieveMultipleRequest();
            request.Query = query;
            RetrieveMultipleResponse response = (RetrieveMultipleResponse)service.Execute(request);
            // No matching record means unlicensed, so false is returned rather than an error.
            if (response.EntityCollection.Entities.Count > 0)
            {
                // The query has no ordering, so when several records match, only whichever comes
                // back first is checked.
                var licensecheck = response.EntityCollection.Entities.FirstOrDefault();
                // A missing or null flag throws instead of returning false.
                if (licensecheck.Attributes.Contains("lantebex_isvalid") && licensecheck.Attributes["lantebex_isvalid"] != null)
                {
                    if ((bool)licensecheck.Attributes["lantebex_isvalid"])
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
