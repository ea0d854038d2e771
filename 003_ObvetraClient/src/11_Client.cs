/*
 * Runs a console client for a duplex calculator service, passing a callback object to the service
 * through a proxy. Main makes the call, prints any exception's message, then waits for input;
 * results arrive on the callback's ShowResult.
 */
using System;
using System.ServiceModel;
using Obvetra.Contract;

namespace Obvetra.Client
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            try {
                InvocateDuplexCalculator();
            }
            catch (Exception ex) {
                Console.WriteLine("[Error] " + ex.Message);
            }

            // Blocks for input so the process stays alive to receive callbacks and the output
            // stays visible.
            Console.Read();
        }

        private static void InvocateDuplexCalculator()
        {
            CalculatorCallbackHandler callback = new CalculatorCallbackHandler();

            // Wrapping the handler in an InstanceContext gives the duplex channel an object to
            // dispatch service callbacks to.
            using (ClientProxy proxy = new ClientProxy(new InstanceContext(callback)))
            {
                Console.WriteLine("Begin to invocate duplex calculator... ...");

                proxy.Add(85, 86);

                // A failure while closing propagates to the catch in Main.
                proxy.Close();
            }
        }
    }

    internal class CalculatorCallbackHandler : ICalculatorCallback
    {
        public void ShowResult(double x, double y, double result)
        {
            // Placeholders reorder arguments: result 171 for 85 and 86 prints "x + y = 171 (x = 85
            // , y = 86)".
            Console.WriteLine("x + y = {2} (x = {0} , y = {1})", x, y, result);
        }
    }

    internal class ClientProxy : ClientBase<IDuplexCalculator>, IDuplexCalculator
    {
        public ClientProxy(InstanceContext callbackInstance)
        :base(callbackInstance)
        {

        }

        public void Add(double x, double y)
        {
            Channel.Add(x, y);
        }
    }
}
