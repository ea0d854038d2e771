/*
 * Hosts a WCF service in a console process, prints its first base address once open, and keeps
 * serving until console input arrives.
 */
using System;
using System.ServiceModel;
using Obvetra.Service;

namespace Obvetra.ServiceConsoleHost
{
	class Program
	{
		static void Main(string[] args)
		{
			StartListener();
		}
		
		public static void StartListener()
		{
			using (var host = new ServiceHost(typeof(HelloWorldService)))
			{
				// Subscribed before Open so the message fires when opening completes.
				host.Opened +=
					delegate
					{
						Console.WriteLine("[Server] Begins to listen request on " +
			                              host.BaseAddresses[0].ToString());
					};
				host.Open();
				// Blocks here; leaving the using block then disposes and closes the host.
				Console.Read();
			}
		}
	}
}
