// Host factory of ReportService.svc: Mono's ServiceHostFactory.CreateServiceHost(string, Uri[]) throws NotImplementedException.
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;

namespace ArmSADIS.Services
{
    public class ReportServiceHostFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            return new WebServiceHost(typeof(ReportService), baseAddresses);
        }
    }
}
