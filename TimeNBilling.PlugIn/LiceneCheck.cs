/*
 * Looks up the licensing record named "TimeNBilling" and turns its validity flag into a yes/no
 * answer. Callers pass the organization service they already hold, and this method reads that one
 * record through it. A missing record means false, a set flag means its own value, and a record
 * whose flag is absent or null raises an exception rather than returning.
 */
using System;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;

namespace TimeNBilling
{
    class LiceneCheck
    {
        public static bool checkLicensing(IOrganizationService service)
        {
            QueryExpression Query = new QueryExpression("lantebex_licensing");
            Query.ColumnSet = new ColumnSet(true);
            Query.Criteria.AddCondition(new ConditionExpression("lantebex_name", ConditionOperator.Equal, "TimeNBilling"));
            RetrieveMultipleRequest retrieve = new RetrieveMultipleRequest();
            retrieve.Query = Query;
            RetrieveMultipleResponse response = (RetrieveMultipleResponse)service.Execute(retrieve);
            // No matching record at all returns false, so the caller decides what to do about it.
            if (response.EntityCollection.Entities.Count > 0)
            {
                // If several records share the name, only the first one returned is consulted.
                var entity = response.EntityCollection.Entities.FirstOrDefault();
                // The flag must be present and non-null; otherwise the exception below is thrown
                // instead of returning false.
                if (entity.Attributes.Contains("lantebex_isvalid") && entity.Attributes["lantebex_isvalid"] != null)
                {
                    if ((bool)entity.Attributes["lantebex_isvalid"])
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
