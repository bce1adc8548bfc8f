using Microsoft.Xrm.Sdk;

namespace TimeNBillingTimeSheet.PlugIn
{
    public class CreateTimeSheet:IPlugin
    {
    }
}
