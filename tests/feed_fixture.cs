using System;
using System.IO;
using System.Net;
using Xunit;

namespace solsaLia.Tests
{
    /// <summary>
    /// Starts the feed stand-in once for the test run and points the client at it as its proxy.
    /// </summary>
    public class feed_fixture
    {
        public const int PORT = 18089;
        public static readonly string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        private static solsaLia.stubs.feed_server m_server;

        /// <summary>
        /// The stand-in is started once for the whole run, whichever collection needs it first.
        /// </summary>
        public feed_fixture()
        {
            lock (typeof(feed_fixture))
            {
                if (m_server != null)
                    return;
                m_server = new solsaLia.stubs.feed_server(Path.Combine(root, "stubs", "FeedServer", "feed.xml"));
                m_server.start(PORT);
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + PORT);
            }
        }
    }

    [CollectionDefinition("feed")]
    public class feed_collection : ICollectionFixture<feed_fixture>
    {
    }
}
