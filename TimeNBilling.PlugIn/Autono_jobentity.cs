using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;

namespace TimeNBilling.PlugIn
{
   public class Autono_jobentity : IPlugin
    {

        int count = 0;

        public void Execute(IServiceProvider serviceProvider)
        {

            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));

            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);

            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));

          

              if (context.Depth > 1)
                return;

            Xrm.XrmContext xrm = new Xrm.XrmContext(service);



             bool isValid = LiceneCheck.checkLicensing(service);

             if (isValid)
             {
                 if (context.MessageName.ToLower() == "create")
                 {
                     tracingService.Trace("in auto number job");
                     Xrm.privavia_project prj = (from j in xrm.privavia_projectSet where j.privavia_projectId == context.PrimaryEntityId select j).Single();
                     tracingService.Trace(prj.Id.ToString());


                     List<Xrm.privavia_project> jobList = xrm.privavia_projectSet.ToList();

                     List<Xrm.privavia_timeandbillingsettings> settingsList = xrm.privavia_timeandbillingsettingsSet.ToList();
                     if (jobList.Count == 1 && settingsList.Count > 0)
                     {
                         Xrm.privavia_project job = new Xrm.privavia_project();
                         job.Id = prj.Id;
                         job.privavia_AutoNumber = "1.0.0.0";
                         service.Update(job);
                         foreach (Xrm.privavia_timeandbillingsettings time in settingsList)
                         {

                             Xrm.privavia_timeandbillingsettings tim = new Xrm.privavia_timeandbillingsettings();
                             tim.Id = time.Id;

                             tim.privavia_JobNumber = (1).ToString();

                             service.Update(tim);


                         }
                     }
                     else
                     {


                         GenerateSerialNo(service, prj, settingsList);


                     }
                 }
             }
                else
                {
                    throw new Exception(" Please Purchase the License From LANTEBEX");
                }



        }



        public Guid createtimebilling(IOrganizationService service)
        {

            Xrm.privavia_timeandbillingsettings tim = new Xrm.privavia_timeandbillingsettings();
            tim["privavia_name"] = "Settings";
            Guid id =service.Create(tim);
            return id;
        }

        public void GenerateSerialNo(IOrganizationService service, Entity job, IEnumerable<Xrm.privavia_timeandbillingsettings> timebillingsettings )
        {
            int serialNo;

          
            if (timebillingsettings.Count() == 0)
            {
                 Guid  billingid= createtimebilling(service);

                Xrm.privavia_project job_update = new Xrm.privavia_project();
                job_update.Id = job.Id;
                job_update.privavia_AutoNumber = "1.0.0.0";
                service.Update(job_update);

                Xrm.privavia_timeandbillingsettings tim_settings = new Xrm.privavia_timeandbillingsettings();

                tim_settings.Id = billingid;
                tim_settings.privavia_JobNumber = (1).ToString();

                service.Update(tim_settings);

            }
            else if (timebillingsettings.Count() > 0)
            {

                foreach (Xrm.privavia_timeandbillingsettings by in timebillingsettings)
                {
                    count = (by.Attributes.Contains("privavia_jobnumber")) ? Convert.ToInt32(by.privavia_JobNumber) : 0;

                    serialNo = count + 1;
                    Xrm.privavia_project job_update = new Xrm.privavia_project();
                    job_update.Id = job.Id;
                    job_update.privavia_AutoNumber = serialNo + ".0.0.0";
                    service.Update(job_update);

                    Xrm.privavia_timeandbillingsettings time = new Xrm.privavia_timeandbillingsettings();

                    time.Id = by.Id;
                    time.privavia_JobNumber = (serialNo).ToString();

                    service.Update(time);

                }
            }




        }

        


       

    }
}
