using System;
using System.Collections.Generic;
using ProductServices.ClientInterface;

namespace LicenseClient
{
    /// <summary>
    /// Asks the local product services portal (https://localhost:44312) for the licence pools of
    /// an activation key and prints what it answered.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: LicenseClient <activation key>");
                return 2;
            }

            var api = new LicenseApi { ActivationKey = args[0], UseLocalDebugServer = true };
            var pools = new List<string>();

            ReturnCode code = api.GetLicensePools(ref pools);

            Console.WriteLine($"Return code: {code}");
            Console.WriteLine($"LastErrorMessage: {api.LastErrorMessage}");
            Console.WriteLine($"Pools: {string.Join(", ", pools)}");
            return code == ReturnCode.SUCCESS ? 0 : 1;
        }
    }
}
