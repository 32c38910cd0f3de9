// Stand-in for the getscores.org server: it takes the score reports that the program posts to
// http://www.getscores.org/postscore.aspx, reached as the program's HTTP proxy
// (http_proxy=http://127.0.0.1:PORT), prints the call, contest and score, and answers a short page.
// Usage: GetScores <port>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace GetScores
{
    class Program
    {
        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            //any host name: through a proxy the request names www.getscores.org
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("getscores stand-in on 127.0.0.1:" + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string page;
                if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/postscore.aspx" || !body.StartsWith("xml="))
                {
                    context.Response.StatusCode = 404;
                    page = "Not found";
                }
                else
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(XmlReader.Create(new StringReader(body.Substring(4)), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }));
                        string call = doc.SelectSingleNode("/dynamicresults/call").InnerText;
                        string contest = doc.SelectSingleNode("/dynamicresults/contest").InnerText;
                        string score = doc.SelectSingleNode("/dynamicresults/score").InnerText;
                        Console.WriteLine("score received: " + call + " " + contest + " " + score);
                        page = "Score of " + call + " in " + contest + " received: " + score;
                    }
                    catch (Exception e) when (e is XmlException || e is NullReferenceException)
                    {
                        context.Response.StatusCode = 400;
                        page = "Not a dynamicresults score report: " + e.Message;
                    }
                }
                byte[] html = Encoding.UTF8.GetBytes("<html><body>" + WebUtility.HtmlEncode(page) + "</body></html>");
                context.Response.ContentType = "text/html";
                context.Response.OutputStream.Write(html, 0, html.Length);
                context.Response.Close();
            }
        }
    }
}
