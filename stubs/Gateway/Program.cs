// Stand-in for SynoLin's Mobile Gateway and its download site, on http://127.0.0.1:<port>/.
// Usage: Gateway.exe <port> [registered host GUID ...]
// It serves version.txt, SetupMini.exe and Setup.exe from its folder, and tries to reach loopback addresses only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Yaulw.Net;

static class Program
{
    static readonly string[] DownloadableFiles = { "version.txt", "SetupMini.exe", "Setup.exe" };

    static void Main(string[] args)
    {
        Dictionary<Guid, string> servers = args.Skip(1).ToDictionary(Guid.Parse, guid => "");
        HttpStub.Serve(int.Parse(args[0]), request =>
        {
            var query = request.QueryString;
            Guid hostGuid;
            Guid.TryParse(query["hostGuid"], out hostGuid);
            switch (request.Url.AbsolutePath)
            {
                case "/DoesServerHostGUIDExist":
                    return HttpStub.Text(servers.ContainsKey(hostGuid));
                case "/UpdateServer":
                    if (!servers.ContainsKey(hostGuid))
                        return HttpStub.Text(false);
                    servers[hostGuid] = String.Format("internalIP={0} externalIP={1} port={2}", query["internalIP"], query["externalIP"], query["port"]);
                    Console.WriteLine("UpdateServer {0} {1}", hostGuid, servers[hostGuid]);
                    return HttpStub.Text(true);
                case "/IsServerReachable":
                    return HttpStub.Text(IsServerReachable(query["ip"], query["port"]));
                case "/ip":
                    return HttpStub.Text(request.RemoteEndPoint.Address);
            }
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, request.Url.AbsolutePath.TrimStart('/'));
            return DownloadableFiles.Contains(Path.GetFileName(file)) && File.Exists(file) ? File.ReadAllBytes(file) : null;
        });
    }

    static bool IsServerReachable(string ip, string port)
    {
        IPAddress address;
        int iPort;
        return IPAddress.TryParse(ip, out address) && IPAddress.IsLoopback(address) &&
            int.TryParse(port, out iPort) && IPHostHelper.IsPortOpen(address, iPort);
    }
}
