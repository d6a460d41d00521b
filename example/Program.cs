// Stand-in for the web server: Debian's xsp4 fails at start under this Mono, so this program does its
// part itself. It hosts ASP.NET over the folder that holds bin/ and writes the response to one request
// for a page (Default.aspx unless another is named) to standard output. It is not an HTTP server.
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

class Program
{
    static void Main(string[] args)
    {
        string site = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));
        var host = (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), "/", site);
        host.Process(args.Length > 0 ? args[0] : "Default.aspx");
    }
}

public class PageHost : MarshalByRefObject
{
    public void Process(string page)
    {
        HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, "", Console.Out));
    }
}
