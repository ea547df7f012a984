// Host factory of ReportService.svc: Mono's ServiceHostFactory.CreateServiceHost(string, Uri[]) throws NotImplementedException.
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.ServiceModel.Web;

namespace ArmSADIS.Services
{
    public class ReportServiceHostFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            // The [WebGet] JSON format sits on the class, not on the contract, so the endpoint sets it.
            var host = new WebServiceHost(typeof(ReportService), baseAddresses);
            host.AddServiceEndpoint(typeof(IReportService), new WebHttpBinding(), "")
                .Behaviors.Add(new WebHttpBehavior { DefaultOutgoingResponseFormat = WebMessageFormat.Json });
            // Mono's listener thread outlives an unloaded AppDomain and aborts the whole server process.
            AppDomain.CurrentDomain.DomainUnload += delegate { host.Abort(); };
            return host;
        }
    }
}
