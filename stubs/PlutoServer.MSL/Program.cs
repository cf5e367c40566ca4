// Stand-in for the "SynoLin MSL Mobile Api Server" service: answers the Mobile Api over HTTP on 127.0.0.1:1945
// with the settings of its config file, and accepts TCP connections on 127.0.0.1:<external port> so that the
// gateway stand-in has a server to reach. It runs until it is stopped.
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Yaulw.Net;

static class Program
{
    static void Main()
    {
        string hostGuid = ConfigurationManager.AppSettings["HostGUID"];
        string externalPort = ConfigurationManager.AppSettings["ExternalPort"];
        string whatIsMyIPUrl = ConfigurationManager.AppSettings["WhatIsMyIPUrl"];
        if (string.IsNullOrEmpty(externalPort))
            externalPort = "-1";
        else
            AcceptConnections(int.Parse(externalPort));

        HttpStub.Serve(1945, request =>
        {
            switch (request.Url.AbsolutePath)
            {
                case "/GetHostGUID": return HttpStub.Text(hostGuid);
                case "/GetLocalIP": return HttpStub.Text(IPHostHelper.GetFirstLocalIPAddress());
                case "/GetExternalIP": return HttpStub.Text(WCHelper.ScreenScrapeFromURL(whatIsMyIPUrl).Trim());
                case "/GetExternalPort": return HttpStub.Text(externalPort);
                case "/GetAPIVersion": return HttpStub.Text(Assembly.GetExecutingAssembly().GetName().Version);
                default: return null;
            }
        });
    }

    static void AcceptConnections(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new System.Threading.Thread(() =>
        {
            while (true)
                listener.AcceptTcpClient().Close();
        }) { IsBackground = true }.Start();
    }
}
