using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using solsaLia.eObj;
using Xunit;

namespace solsaLia.Tests
{
    [Collection("feed")]
    public class feed_tests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each Fact, so every test gets its own api
        /// object.
        /// </summary>
        private eApi.api m_api = new eApi.api();

        [Fact]
        public void company_import()
        {
            List<string> steps = new List<string>();
            // loadCompanyFromWeb reports progress through the callback, and steps collects every
            // message so the final one can be checked.
            company c = m_api.loadCompanyFromWeb("2002", s => steps.Add(s));
            Assert.Equal("", steps.Last());
            Assert.Equal("Solsa Food Company", c.name);
            Assert.Equal("2002", c.api_id);
            Assert.Equal(company_type_enum.food, c.type);
            Assert.Equal(3, c.customized_point);
            Assert.Equal(2, c.customized_level);
            // Accounts come back in the order the feed lists them; the default account is stored
            // as an id, so it is found by matching that id rather than by position.
            Assert.Equal(new[] { "GLD", "SKK", "FRF" }, c.account_list.Select(a => a.currency));
            Assert.Equal("SKK", c.account_list.Single(a => a.id == c.default_account).currency);
            Assert.Equal(new[] { "SKK", "FRF" }, c.shops.Select(s => s.currency));
            Assert.Equal(material_type_enum.Grain, c.material_list.Single().material_type);
            Assert.Equal(500, c.material_list.Single().materials.Single().volume_in);
            Assert.Equal(80.5, c.company_stock.Single().volume_in);
            Assert.Equal(0.3, c.production_ratio);
            Assert.Equal(new[] { "500003", "500004" }, c.employee_list.Select(e => e.api_id));
        }

        [Fact]
        public void raw_company_import_has_no_material_and_one_point()
        {
            // The test expects loadCompanyFromWeb to accept null as the progress callback.
            company c = m_api.loadCompanyFromWeb("2001", null);
            Assert.Equal(company_type_enum.grain, c.type);
            Assert.Equal(1, c.customized_point);
            Assert.Empty(c.material_list);
            Assert.Equal("FRF", c.account_list.Single(a => a.id == c.default_account).currency);
        }

        [Fact]
        public void unknown_company_gives_the_client_error()
        {
            // Assert.Throws matches the exact type, so the loaders must raise a plain Exception,
            // not a subclass, whose message starts with the client's own text for an unknown id.
            Exception ex = Assert.Throws<Exception>(() => m_api.loadCompanyFromWeb("999", null));
            Assert.StartsWith("eAPI does not respond", ex.Message);
            ex = Assert.Throws<Exception>(() => m_api.loadCompanyEmployeeListFromWeb("999"));
            Assert.StartsWith("eAPI does not respond", ex.Message);
        }

        [Fact]
        public void citizen_by_id_and_by_name()
        {
            // Exactly one of id or name is given and the other is left empty; a name with no match
            // returns null instead of throwing, unlike an unknown company id.
            eApi.apiEmployee e = m_api.loadCitizenFromWeb("500001", "");
            Assert.Equal("Solsa Lia", e.name);
            Assert.Equal("21", e.level);
            e = m_api.loadCitizenFromWeb("", "Boris Bread");
            Assert.Equal("500003", e.Id);
            Assert.Null(m_api.loadCitizenFromWeb("", "Nobody Here"));
        }

        [Fact]
        public void employee_list()
        {
            Assert.Equal(new[] { "500003", "500004" }, m_api.loadCompanyEmployeeListFromWeb("2002"));
        }

        [Fact]
        public void exchange_rate_is_the_best_offer()
        {
            // The rate is expected to be the best offer in the feed's market data, and a pair with
            // no offer yields double.MaxValue rather than an exception.
            Assert.Equal(0.0312, m_api.currency_getRate("FRF", "GOLD"));
            Assert.Equal(double.MaxValue, m_api.currency_getRate("FRF", "USD"));
        }

        [Fact]
        public void market_offer_with_and_without_attribute()
        {
            double volume, price;
            Dictionary<string, string> points = new Dictionary<string, string> { { "health", "2" } };
            // points maps an attribute name to a level; each product and quality pair expects its
            // own price, and a listing with no offers still returns true with volume 0.
            Assert.True(m_api.getMarketForCompany("1", "13", points, out volume, out price));
            Assert.Equal(1.2, price);
            Assert.Equal(250, volume);
            Assert.True(m_api.getMarketForCompany("15", "14", points, out volume, out price));
            Assert.Equal(9.5, price);
            Assert.True(m_api.getMarketForCompany("10", "10", points, out volume, out price));
            Assert.Equal(0.31, price);
            Assert.True(m_api.getMarketForCompany("2", "13", points, out volume, out price));
            Assert.Equal(0, volume);
        }

        [Fact]
        public void currencies_refreshed_only_when_changed()
        {
            eManager.eManager man = new eManager.eManager();
            currency_list cl = new currency_list();
            foreach (string[] r in new[] { new[] { "FRF", "0.03" }, new[] { "SKK", "0.024" } })
            {
                currency cur = new currency { short_name = r[0] };
                cur.values_list.Add(new currency_value { date = DateTime.Today.AddDays(-1), value = double.Parse(r[1], System.Globalization.CultureInfo.InvariantCulture) });
                cl.currencies.Add(cur);
            }
            List<string> loaded = new List<string>();
            // The test expects one callback for every code in m_currency_code_list but one. FRF
            // gains a second value, 0.0312, while SKK keeps its single value. GLD ends at 1, and
            // USD, absent from the starting list, is added.
            man.refreshCurrencies(ref cl, s => loaded.Add(s));
            Assert.Equal(eManager.eManager.m_currency_code_list.Length - 1, loaded.Count);
            Assert.Equal(2, man.getCurrency(cl, "FRF").values_list.Count);
            Assert.Equal(0.0312, man.getLastCurrencyValue(man.getCurrency(cl, "FRF")).value);
            Assert.Single(man.getCurrency(cl, "SKK").values_list);
            Assert.Equal(1, man.getLastCurrencyValue(man.getCurrency(cl, "GLD")).value);
            Assert.Equal(0.05, man.getLastCurrencyValue(man.getCurrency(cl, "USD")).value);
        }

        [Fact]
        public void console_program_refreshes_its_file()
        {
            // Mirrors the TestConsoleApp layout, with bin/Debug beside xml, in a new temp folder
            // so the program's writes land on a throwaway copy of the currency file.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string bin = Path.Combine(dir, "bin", "Debug");
            Directory.CreateDirectory(bin);
            Directory.CreateDirectory(Path.Combine(dir, "xml"));
            string src = Path.Combine(feed_fixture.root, "TestConsoleApp");
            foreach (string f in Directory.GetFiles(Path.Combine(src, "bin", "Debug")))
                File.Copy(f, Path.Combine(bin, Path.GetFileName(f)));
            string file = Path.Combine(dir, "xml", "currency.xml");
            File.Copy(Path.Combine(src, "xml", "currency.xml"), file);

            ProcessStartInfo psi = new ProcessStartInfo("mono", "TestConsoleApp.exe");
            psi.WorkingDirectory = bin;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            // MONO_IOMAP=all has Mono match paths case-insensitively and with either separator;
            // http_proxy is needed because the proxy set in the fixture only affects this test
            // process, not the child.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + feed_fixture.PORT;
            Process p = Process.Start(psi);
            // Both redirected streams are read to the end before waiting, and the combined text
            // becomes the assertion message if the exit code is not zero.
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            Assert.True(p.WaitForExit(60000));
            Assert.True(p.ExitCode == 0, output);

            eManager.eManager man = new eManager.eManager();
            currency_list cl = null;
            // loadFile fills the null variable through ref; the rewritten file should list every
            // code, with FRF updated while SKK and GLD stay at one value.
            man.loadFile(file, ref cl);
            Assert.Equal(2, man.getCurrency(cl, "FRF").values_list.Count);
            Assert.Single(man.getCurrency(cl, "SKK").values_list);
            Assert.Single(man.getCurrency(cl, "GLD").values_list);
            Assert.Equal(eManager.eManager.m_currency_code_list.Length, cl.currencies.Count);
        }
    }
}
