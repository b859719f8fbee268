// Stand-in for the game's public XML feed server (http://api.erepublik.com/v2/feeds/...), which
// can't be reached from here. It answers the feeds the client reads from its own data file,
// feed.xml: countries, companies/{id}, citizens/{id}, citizen_by_name/xml/{name},
// exchange/{from}/{to} and market/{industry}/{country}[/{attribute}]; 404 for what it does not
// hold. The client keeps its address: runs set http_proxy=http://127.0.0.1:PORT, tests set
// WebRequest.DefaultWebProxy, and the proxied request reaches this listener.
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace solsaLia.stubs
{
    public class feed_server
    {
        private XElement m_data;
        private HttpListener m_listener;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string file = args.Length > 1 ? args[1] : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feed.xml");
            feed_server srv = new feed_server(file);
            srv.start(port);
            Console.WriteLine("Feed stand-in listening on port " + port);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public feed_server(string data_file)
        {
            m_data = XElement.Load(data_file);
        }

        public void start(int port)
        {
            m_listener = new HttpListener();
            m_listener.Prefixes.Add("http://+:" + port + "/");
            m_listener.Start();
            System.Threading.Thread t = new System.Threading.Thread(serve);
            t.IsBackground = true;
            t.Start();
        }

        private void serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                XElement answer = null;
                try
                {
                    answer = this.answer(ctx.Request.Url.AbsolutePath);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                Console.WriteLine((answer == null ? "404 " : "200 ") + ctx.Request.Url);
                ctx.Response.StatusCode = answer == null ? 404 : 200;
                ctx.Response.ContentType = "text/xml";
                byte[] body = Encoding.UTF8.GetBytes(answer == null ? "<error>not found</error>" : answer.ToString());
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// The document for one feed path, or null when this server does not hold it.
        /// </summary>
        public XElement answer(string path)
        {
            string[] p = path.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            if (p.Length < 3 || p[0] != "v2" || p[1] != "feeds")
                return null;
            switch (p[2])
            {
                case "countries":
                    return p.Length == 3 ? new XElement(m_data.Element("countries")) : null;
                case "companies":
                    return p.Length == 4 ? company(p[3]) : null;
                case "citizens":
                    return p.Length == 4 ? citizen(m_data.Element("citizens").Elements("citizen").FirstOrDefault(c => (string)c.Element("id") == p[3])) : null;
                case "citizen_by_name":
                    // A name search that finds nobody answers an empty citizen.
                    if (p.Length != 5 || p[3] != "xml")
                        return null;
                    return citizen(m_data.Element("citizens").Elements("citizen").FirstOrDefault(c => string.Equals((string)c.Element("name"), p[4], StringComparison.OrdinalIgnoreCase))) ?? new XElement("citizen");
                case "exchange":
                    if (p.Length != 5)
                        return null;
                    return new XElement("offers", m_data.Element("exchange").Elements("offer")
                        .Where(o => (string)o.Attribute("from") == p[3] && (string)o.Attribute("to") == p[4])
                        .Select(o => new XElement("offer",
                            new XElement("amount", (string)o.Attribute("amount")),
                            new XElement("exchange-rate", (string)o.Attribute("rate")))));
                case "market":
                    if (p.Length != 5 && p.Length != 6)
                        return null;
                    return new XElement("offers", m_data.Element("market").Elements("offer")
                        .Where(o => (string)o.Attribute("industry") == p[3] && (string)o.Attribute("country") == p[4]
                            && (string)o.Attribute("attribute") == (p.Length == 6 ? p[5] : null))
                        .OrderBy(o => (double)o.Attribute("price"))
                        .Select(o => new XElement("offer",
                            new XElement("price", (string)o.Attribute("price")),
                            new XElement("amount", (string)o.Attribute("amount")))));
                default:
                    return null;
            }
        }

        /// <summary>
        /// A company with its employees: the citizens whose employer it is.
        /// </summary>
        private XElement company(string id)
        {
            XElement c = m_data.Element("companies").Elements("company").FirstOrDefault(e => (string)e.Element("id") == id);
            if (c == null)
                return null;
            c = new XElement(c);
            c.Add(new XElement("employees", m_data.Element("citizens").Elements("citizen")
                .Where(e => (string)e.Element("employer-id") == id)
                .Select(e => new XElement("employee", new XElement(e.Element("id")), new XElement(e.Element("name"))))));
            return c;
        }

        private XElement citizen(XElement c)
        {
            if (c == null)
                return null;
            c = new XElement(c);
            c.Elements("employer-id").Remove();
            return c;
        }
    }
}
