/*
 * Hosts the duplex calculator service in a console process on a fixed local HTTP address with a
 * dual HTTP binding, and publishes metadata over HTTP GET. The service listens until console input
 * arrives, then the host is disposed.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Obvetra.Service;
using Obvetra.Contract;

namespace Obvetra.ServiceConsoleHost
{
    class Program
    {
        static void Main(string[] args)
        {
            HostCalculatorService();
        }

        static void HostCalculatorService()
        {
            Uri dualUri = new Uri("http://localhost:7788/obvetra/Calculator");
            // Disposing the host at the end of this block closes it, so the service listens only
            // while Console.Read blocks.
            using (ServiceHost host = new ServiceHost(typeof(DuplexCalculatorService), dualUri))
            {
                WSDualHttpBinding binding = new WSDualHttpBinding();
                // The empty address places the endpoint at the base address itself.
                host.AddServiceEndpoint(typeof(IDuplexCalculator), binding, string.Empty);

                // Enable metadata sharing
                ServiceMetadataBehavior metadataBehavior =
                    host.Description.Behaviors.Find<ServiceMetadataBehavior>() as ServiceMetadataBehavior;
                // An existing behavior is reused because the behaviors collection rejects a second
                // entry of the same type.
                if (metadataBehavior == null)
                {
                    metadataBehavior = new ServiceMetadataBehavior();
                    metadataBehavior.HttpGetEnabled = true;
                    host.Description.Behaviors.Add(metadataBehavior);
                }
                else
                {
                    metadataBehavior.HttpGetEnabled = true;
                }

                // Attach a lifecycle event handlers: Opened开始监听
                host.Opened += delegate
                {
                    Console.WriteLine("Calculator Service has begun to listen ... ... on " + dualUri.ToString());
                };

                // The Opened handler must be attached before this call, since the event fires
                // during Open.
                host.Open();
                Console.Read();
            }
        }
    }
}
