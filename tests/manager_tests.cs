/*
 * Checks eManager's bookkeeping on in-memory objects: companies, accounts and their transactions,
 * raw material lots, finished stock, employees and their work, shops, currency conversion and XML
 * save and load. Most tests start from new_company, then call one group of methods and check both
 * the returned figures and the transactions those calls append to the accounts. Several assertions
 * trace cost arithmetic, such as oldest-first use of material lots and per-unit production cost.
 * No feed or network is used, so the class is outside the feed collection.
 */
using System;
using System.IO;
using System.Linq;
using solsaLia.eObj;
using Xunit;

namespace solsaLia.Tests
{
    public class manager_tests
    {
        /// <summary>
        /// Each Fact gets its own manager and builds its own organisation, so no test sees another
        /// test's companies.
        /// </summary>
        private eManager.eManager m_man = new eManager.eManager();

        private company new_company(organisation org)
        {
            // As the assertions read it: default currency FRF opened with 100, 10 in GLD, 50 units
            // of stock carrying no value, and a Grain lot of 200 that costs nothing.
            return m_man.addCompany(org, "Food Co", company_type_enum.food, "FRF", 100, 10, 50, 200);
        }

        [Fact]
        public void add_company_opens_accounts_stock_and_raw_lot()
        {
            organisation org = new organisation();
            company c = new_company(org);
            Assert.Same(c, m_man.getCompany(org, "Food Co"));
            // getCompany looks a company up either by name or by the Guid parsed from its string
            // id; an unknown name gives null.
            Assert.Same(c, m_man.getCompany(org, Guid.Parse(c.id)));
            Assert.Null(m_man.getCompany(org, "nobody"));
            account deflt = m_man.getAccount(c, Guid.Parse(c.default_account));
            Assert.Equal("FRF", deflt.currency);
            Assert.Equal(100, m_man.getAccountValue(deflt));
            Assert.Equal(10, m_man.getAccountValue(m_man.getAccount(c, "GLD")));
            // The opening balance is booked as one Adjust transaction, and the account value is
            // read from the account's transactions.
            Assert.Equal(transaction_type.Adjust, deflt.transaction_list.Single().Type);
            Assert.Equal(50, m_man.getStockCount(c));
            Assert.Equal(0, m_man.getStockValue(c));
            Assert.Equal(200, m_man.getMaterialCount(c, material_type_enum.Grain));
            // -1, not 0, is returned for a material type the company has no stock entry for.
            Assert.Equal(-1, m_man.getMaterialCount(c, material_type_enum.Iron));
        }

        [Fact]
        public void materials_bought_then_used_oldest_first()
        {
            organisation org = new organisation();
            company c = new_company(org);
            // Buying books a Material transaction of minus volume times price, here -100 * 0.5 =
            // -50, and the new lot and the transaction point at each other through transaction_id
            // and info.
            m_man.buyMaterials(c, material_type_enum.Grain, 100, 0.5);
            transaction t = m_man.getAccount(c, "FRF").transaction_list.Last();
            Assert.Equal(transaction_type.Material, t.Type);
            Assert.Equal(-50, t.Value);
            material lot = m_man.getMaterialStock(c, material_type_enum.Grain).materials.Last();
            Assert.Equal(t.id, lot.transaction_id);
            Assert.Equal(lot.id, t.info);
            Assert.Equal(300, m_man.getMaterialCount(c, material_type_enum.Grain));
            Assert.Equal(50, m_man.getMaterialValue(c, material_type_enum.Grain));
            // the 200 free units of the opening lot go first, then 20 at 0.5
            Assert.Equal(10, m_man.useMaterials(c, material_type_enum.Grain, 220));
            Assert.Equal(80, m_man.getMaterialCount(c, material_type_enum.Grain));
        }

        [Fact]
        public void buying_a_material_the_company_has_no_stock_of_records_nothing()
        {
            organisation org = new organisation();
            company c = new_company(org);
            // Stone has no stock entry, so nothing is recorded: the account keeps only its opening
            // Adjust and the material value stays -1.
            m_man.buyMaterials(c, material_type_enum.Stone, 10, 1);
            Assert.Single(m_man.getAccount(c, "FRF").transaction_list);
            Assert.Equal(-1, m_man.getMaterialValue(c, material_type_enum.Stone));
        }

        [Fact]
        public void work_adds_stock_uses_materials_and_pays_salary()
        {
            organisation org = new organisation();
            company c = new_company(org);
            c.customized_point = 20;
            m_man.addEmployee(c, "Worker", 40);
            employee e = m_man.getEmployee(c, "Worker");
            Assert.Equal(5, m_man.getEmployeeSalary(e));
            m_man.buyMaterials(c, material_type_enum.Grain, 1000, 0.1);
            m_man.workEmployee(c, e, DateTime.Now, 8, 60);
            // 60 / 0.3 / 20 = 10 units, 6 raw units each
            work w = m_man.getEmployeeLastWork(c, e);
            Assert.Equal(10, w.product_created);
            Assert.Equal(60, w.material_used);
            // Grain is 200 opening units plus 1000 bought, minus 60 used, giving 1140.
            Assert.Equal(1140, m_man.getMaterialCount(c, material_type_enum.Grain));
            stock s = m_man.getStock(c, e, DateTime.Today);
            Assert.Equal(10, s.volume_in);
            // The 60 raw units come from the free opening lot, so the whole cost is the 40 salary
            // spread over 10 units, which is 4 each.
            Assert.Equal(4, s.production_cost);
            transaction t = m_man.getAccount(c, "FRF").transaction_list.Last();
            Assert.Equal(transaction_type.Salary, t.Type);
            // Salary is paid as a negative Salary transaction, 5 per hour over 8 hours, giving
            // -40.
            Assert.Equal(-40, t.Value);
            Assert.Equal(60, m_man.getEmployeeProductivity(c, e, DateTime.Today));
            Assert.Equal(60, m_man.getEmployeeProductivityChartValue(c, e).Last().volume);
            // a work that produces nothing leaves the stock value as it was
            m_man.workEmployee(c, e, DateTime.Now, 8, 0);
            // 40 is the 10 produced units at 4 plus the opening 50 units at 0.
            Assert.Equal(40, m_man.getStockValue(c));
            m_man.setEmployeeSalary(e, 7);
            Assert.Equal(7, m_man.getEmployeeSalary(e));
        }

        [Fact]
        public void employee_by_api_id_skips_leavers_only_when_asked()
        {
            company c = new company();
            // This employee leaves today: passing true hides leavers, passing false finds them,
            // and a deleted employee is not returned either way.
            c.employee_list.Add(new employee { id = "a", api_id = "9", date_in = DateTime.Today.AddDays(-2), date_out = DateTime.Today });
            Assert.Null(m_man.getEmployeeByApiId(c, "9", true));
            Assert.Equal("a", m_man.getEmployeeByApiId(c, "9", false).id);
            c.employee_list[0].deleted = true;
            Assert.Null(m_man.getEmployeeByApiId(c, "9", false));
        }

        [Fact]
        public void shop_put_on_sale_sold_and_closed()
        {
            organisation org = new organisation();
            company c = new_company(org);
            // Shop lots are taken out of finished stock, so 50 - 30 leaves 20, and the shop's
            // value is 30 * 2 = 60.
            m_man.addToShop(c, "FRF", 30, 2);
            Assert.Equal(20, m_man.getStockCount(c));
            Assert.Equal(30, m_man.getShopStock(c, "FRF"));
            Assert.Equal(60, m_man.getShopValue(c, "FRF"));
            Assert.Equal(2, m_man.getShopPrice(c));
            m_man.addToShop(c, "FRF", 10, 3);
            // Selling 35 takes the 30 units at 2 first, then 5 of the units at 3, so the Sell
            // transaction is 60 + 15 = 75 for a volume of 35.
            m_man.sellShop(c, "FRF", 35);
            transaction t = m_man.getAccount(c, "FRF").transaction_list.Last();
            Assert.Equal(transaction_type.Sell, t.Type);
            Assert.Equal(75, t.Value);
            Assert.Equal(35, t.Volume);
            Assert.Equal(35, m_man.getShopSellVolumeChartValue(c, m_man.getShop(c, "FRF")).Last().volume);
            Assert.Equal(75, m_man.getShopSellChartValue(c, m_man.getShop(c, "FRF")).Last().volume);
            // Closing the shop returns the 5 unsold units, so stock is 20 - 10 + 5 = 15.
            m_man.removeFromShop(c, "FRF");
            Assert.Equal(0, m_man.getShopStock(c, "FRF"));
            Assert.Equal(15, m_man.getStockCount(c));
        }

        [Fact]
        public void closing_a_shop_with_an_unsold_lot_gives_it_back()
        {
            organisation org = new organisation();
            company c = new_company(org);
            // The shop is created for this currency on demand; closing it returns all 20 units,
            // leaving stock at 50 and the shop with no lots.
            m_man.addToShop(c, "DEM", 20, 1);
            Assert.NotNull(m_man.getShop(c, "DEM"));
            m_man.removeFromShop(c, "DEM");
            Assert.Empty(m_man.getShop(c, "DEM").stocks);
            Assert.Equal(50, m_man.getStockCount(c));
        }

        [Fact]
        public void selling_more_than_the_shop_holds_records_what_was_sold()
        {
            organisation org = new organisation();
            company c = new_company(org);
            m_man.addToShop(c, "FRF", 6, 1.5);
            // Asking for 10 from a shop holding 6 records only what was there: volume 6 and value
            // 6 * 1.5 = 9.
            m_man.sellShop(c, "FRF", 10);
            transaction t = m_man.getAccount(c, "FRF").transaction_list.Last();
            Assert.Equal(6, t.Volume);
            Assert.Equal(9, t.Value);
        }

        [Fact]
        public void adjust_and_balances_over_dates()
        {
            organisation org = new organisation();
            account acc = m_man.addAccount(org, "GLD", 100);
            // The opening transaction is moved to 23:00 yesterday so that date-bounded balances
            // can tell it apart from today's adjustment.
            acc.transaction_list[0].Date = DateTime.Today.AddDays(-1).AddHours(23);
            // adjustAccount books the difference needed to reach the target, here 80 - 100 = -20.
            m_man.adjustAccount(acc, 80);
            Assert.Equal(-20, acc.transaction_list.Last().Value);
            Assert.Equal(transaction_type.Adjust, acc.transaction_list.Last().Type);
            // A single date covers that whole day, so the 23:00 transaction counts and the result
            // is 100; a range counts only the transactions inside it, which is just the -20.
            Assert.Equal(100, m_man.getAccountValue(acc, DateTime.Today.AddDays(-1)));
            Assert.Equal(80, m_man.getAccountValue(acc));
            Assert.Equal(-20, m_man.getAccountValue(acc, DateTime.Today, DateTime.Now.AddMinutes(1)));
            Assert.Same(acc, m_man.getAccount(org, "GLD"));
            currency_list cl = new currency_list();
            // With an empty currency list the GLD account needs no rate; the organisation chart's
            // point before last holds yesterday's 100.
            Assert.Equal(80, m_man.getOrganisationAccountChartValue(org, cl).Last().volume);
            var chart = m_man.getOrganisationChartValue(org, cl);
            Assert.Equal(100, chart[chart.Count - 2].volume);
        }

        [Fact]
        public void currency_converted_at_latest_rate()
        {
            currency_list cl = new currency_list();
            currency frf = new currency { short_name = "FRF" };
            frf.values_list.Add(new currency_value { date = DateTime.Today, value = 0.05 });
            frf.values_list.Add(new currency_value { date = DateTime.Today.AddDays(-3), value = 0.01 });
            cl.currencies.Add(frf);
            // The latest-dated value is used whatever the insertion order: 100 * 0.05 = 5,
            // compared to 6 decimal places. GLD passes through unchanged, and an unknown code
            // gives NaN.
            Assert.Equal(5, m_man.currencyToGOLD(cl, "FRF", 100), 6);
            Assert.Equal(7, m_man.currencyToGOLD(cl, "GLD", 7));
            Assert.True(double.IsNaN(m_man.currencyToGOLD(cl, "XXX", 7)));
            Assert.Equal(0.05, m_man.getLastCurrencyValue(frf).value);
        }

        [Fact]
        public void files_round_trip()
        {
            // patch_level, a non-fireable employee, a shop lot and a Goldbuy transaction are set
            // so the round trip shows that each one survives saving and loading.
            organisation org = new organisation { name = "Org", api_id = "500001", patch_level = 2 };
            company c = new_company(org);
            c.employee_list.Add(new employee { id = "e", name = "Boss", fireable = false, date_in = DateTime.Today });
            m_man.addToShop(c, "FRF", 5, 1);
            m_man.getAccount(c, "GLD").transaction_list.Add(new transaction { Type = transaction_type.Goldbuy, Value = 3, Volume = 0 });
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            m_man.saveFile(Path.Combine(dir, "o.xml"), org);
            // The transaction type is written to the file as the text "Gold buy", not as the
            // member name.
            Assert.Contains("Gold buy", File.ReadAllText(Path.Combine(dir, "o.xml")));
            organisation back = null;
            m_man.loadFile(Path.Combine(dir, "o.xml"), ref back);
            Assert.Equal(2, back.patch_level);
            company cb = back.company_list.Single();
            Assert.Equal(c.default_account, cb.default_account);
            Assert.False(cb.employee_list.Single().fireable);
            // The shop lot must load back as shop_stock, so the file keeps the derived type.
            Assert.IsType<shop_stock>(cb.shops.Single().stocks.Single());
            Assert.Equal(transaction_type.Goldbuy, m_man.getAccount(cb, "GLD").transaction_list.Last().Type);
            Assert.Equal(0, m_man.getAccount(cb, "GLD").transaction_list.Last().Volume);

            currency_list cl = new currency_list();
            cl.currencies.Add(new currency { short_name = "FRF" });
            cl.currencies[0].values_list.Add(new currency_value { date = DateTime.Today, value = 0.03 });
            m_man.saveFile(Path.Combine(dir, "c.xml"), cl);
            currency_list clb = null;
            m_man.loadFile(Path.Combine(dir, "c.xml"), ref clb);
            Assert.Equal(0.03, m_man.getLastCurrencyValue(m_man.getCurrency(clb, "FRF")).value);
            // A missing file throws FileNotFoundException, and the ref variable keeps the list
            // loaded before.
            Assert.Throws<FileNotFoundException>(() => m_man.loadFile(Path.Combine(dir, "none.xml"), ref clb));
            Assert.NotNull(clb);
        }
    }
}
