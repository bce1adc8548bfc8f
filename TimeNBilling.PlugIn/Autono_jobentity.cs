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

        /// <summary>
        /// Assigned from the settings record before each use, so no value carries over between runs
        /// on the same thread.
        /// </summary>
        [ThreadStatic] static int count = 0;

        public void Execute(IServiceProvider serviceProvider)
        {

            IPluginExecutionContext context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

            IOrganizationServiceFactory serviceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));

            IOrganizationService service = serviceFactory.CreateOrganizationService(context.UserId);

            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));

          

              // Nested runs triggered by the updates below arrive with Depth above 1 and stop
              // here.
              if (context.Depth > 1)
                return;

            Xrm.XrmContext xrm = new Xrm.XrmContext(service);



             bool isValid = LiceneCheck.checkLicensing(service);

             if (isValid)
             {
                 // Any message other than Create passes through without changes.
                 if (context.MessageName.ToLower() == "create")
                 {
                     tracingService.Trace("in auto number job");
                     // Single throws unless exactly one project has the context's primary entity
                     // id.
                     Xrm.privavia_project job = (from j in xrm.privavia_projectSet where j.privavia_projectId == context.PrimaryEntityId select j).Single();
                     tracingService.Trace(job.Id.ToString());


                     List<Xrm.privavia_project> jobList = xrm.privavia_projectSet.ToList();

                     List<Xrm.privavia_timeandbillingsettings> settingsList = xrm.privavia_timeandbillingsettingsSet.ToList();
                     // A project count of 1 means the record just created is the only project, so
                     // numbering restarts at 1 whatever counter is stored.
                     if (jobList.Count == 1 && settingsList.Count > 0)
                     {
                         Xrm.privavia_project jobupdate = new Xrm.privavia_project();
                         jobupdate.Id = job.Id;
                         jobupdate.privavia_AutoNumber = "1.0.0.0";
                         service.Update(jobupdate);
                         foreach (Xrm.privavia_timeandbillingsettings settings in settingsList)
                         {

                             Xrm.privavia_timeandbillingsettings settingsupdate = new Xrm.privavia_timeandbillingsettings();
                             settingsupdate.Id = settings.Id;

                             settingsupdate.privavia_JobNumber = (1).ToString();

                             service.Update(settingsupdate);


                         }
                     }
                     else
                     {


                         // Handles both a later project and a first project for which no settings
                         // record exists yet.
                         GenerateSerialNo(service, job, settingsList);


                     }
                 }
             }
                else
                {
                    // An invalid license aborts the plugin run with this message.
                    throw new Exception(" Please Purchase the License From LANTEBEX");
                }



        }



        /// <summary>
        /// Creates a settings record named Settings and returns its id so the caller can store the
        /// first counter on it.
        /// </summary>
        public Guid createtimebilling(IOrganizationService service)
        {

            Xrm.privavia_timeandbillingsettings settings = new Xrm.privavia_timeandbillingsettings();
            settings["privavia_name"] = "Settings";
            return service.Create(settings);
        }

        public void GenerateSerialNo(IOrganizationService service, Entity job, IEnumerable<Xrm.privavia_timeandbillingsettings> timebillingsettings )
        {
            int serialNo;

          
            if (timebillingsettings.Count() == 0)
            {
                 Guid  settingsid= createtimebilling(service);

                Xrm.privavia_project jobupdate = new Xrm.privavia_project();
                jobupdate.Id = job.Id;
                jobupdate.privavia_AutoNumber = "1.0.0.0";
                service.Update(jobupdate);

                Xrm.privavia_timeandbillingsettings settingsupdate = new Xrm.privavia_timeandbillingsettings();

                settingsupdate.Id = settingsid;
                settingsupdate.privavia_JobNumber = (1).ToString();

                service.Update(settingsupdate);

            }
            else if (timebillingsettings.Count() > 0)
            {

                foreach (Xrm.privavia_timeandbillingsettings settings in timebillingsettings)
                {
                    count = (settings.Attributes.Contains("privavia_jobnumber")) ? Convert.ToInt32(settings.privavia_JobNumber) : 0;

                    serialNo = count + 1;
                    Xrm.privavia_project jobupdate = new Xrm.privavia_project();
                    jobupdate.Id = job.Id;
                    jobupdate.privavia_AutoNumber = serialNo + ".0.0.0";
                    service.Update(jobupdate);

                    Xrm.privavia_timeandbillingsettings settingsupdate = new Xrm.privavia_timeandbillingsettings();

                    settingsupdate.Id = settings.Id;
                    settingsupdate.privavia_JobNumber = (serialNo).ToString();

                    service.Update(settingsupdate);

                }
            }




        }

        


       

    }
}
