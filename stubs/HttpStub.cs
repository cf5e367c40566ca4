// Part of the stand-ins: the HTTP loop that the service and gateway stand-ins answer with, on 127.0.0.1 only.
using System;
using System.Net;
using System.Text;

static class HttpStub
{
    /// <summary>
    /// Answers each request on http://127.0.0.1:port/ with the bytes that answer gives, or 404 where it gives null
    /// </summary>
    public static void Serve(int port, Func<HttpListenerRequest, byte[]> answer)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(String.Format("http://127.0.0.1:{0}/", port));
        listener.Start();
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            byte[] body = answer(context.Request);
            if (body == null)
                context.Response.StatusCode = 404;
            else
                context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public static byte[] Text(object value)
    {
        return Encoding.UTF8.GetBytes(value.ToString());
    }
}
