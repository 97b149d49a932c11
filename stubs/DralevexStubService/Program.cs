// Stand-in for the remote data service (see README.md): hosts DralevexStubService at the address
// in App.config until the process is stopped.
using System;
using System.ServiceModel;
using System.Threading;

namespace Dralevex.Stubs
{
    public static class Program
    {
        public static void Main()
        {
            var host = new ServiceHost(typeof(DralevexStubService));
            host.Open();
            foreach (var endpoint in host.Description.Endpoints)
                Console.WriteLine("Dralevex stub service listening on " + endpoint.Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
