/*
 * Drives the program's forms end to end on the single UI thread that ui_fixture owns, running each
 * test body through m_ui.run. Before the call that opens a dialog, a test queues that dialog's
 * answer with ui.answer, and it reads private fields and controls by reflection to check results.
 * start copies fresh seeds into a new folder and shows main, which loads the files and runs the
 * patches. add_food_company gives a test a company with accounts, stock and a shop entry to count.
 * Every test sits in the "ui" collection, so all of them share one fixture and run one after
 * another.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using solsaLia.eObj;
using Xunit;

namespace solsaLia.Tests
{
    /// <summary>
    /// The program's jobs, through its own screens as main opens them.
    /// </summary>
    [Collection("ui")]
    public class program_tests
    {
        /// <summary>
        /// run marshals each test body onto the fixture's STA thread and disposes every open form
        /// afterwards, so no test sees another's windows.
        /// </summary>
        private ui_fixture m_ui;
        /// <summary>
        /// Sets up accounts and reads balances, currencies and employees when results are checked.
        /// </summary>
        private eManager.eManager m_man = new eManager.eManager();

        public program_tests(ui_fixture fixture)
        {
            m_ui = fixture;
        }

        public static main start()
        {
            // seed_folder also moves the current directory into the new folder's bin/Debug, so
            // main reads fresh seed copies and not files an earlier test saved.
            ui.seed_folder();
            main m = new main();
            // The tests read main's fields and MDI children right after Show, so they expect
            // loading and patching to be finished by then.
            m.Show();
            return m;
        }

        public static ToolStripMenuItem menu(main m, string name)
        {
            // Looks only at top-level items and their direct drop-down items. Single throws when
            // the name is missing or repeated, and that fails the calling test.
            return m.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>())).Single(i => i.Name == name);
        }

        /// <summary>
        /// An organisation with one company of each kind the overview shows: accounts, stock, raw
        /// material and shop.
        /// </summary>
        public static company add_food_company(organisation org)
        {
            company c = new eManager.eManager().addCompany(org, "Food Co", company_type_enum.food, "FRF", 100, 10, 50, 200);
            // With the api id set, the patches need not ask for the company's id. The refusal test
            // clears it to reach that prompt.
            c.api_id = "2002";
            // The overview test counts this shop stock in its Stock included total.
            new eManager.eManager().addToShop(c, "FRF", 20, 2);
            return c;
        }

        [Fact]
        public void start_runs_the_patches_and_shows_the_overview()
        {
            m_ui.run(() =>
            {
                main m = start();
                organisation org = ui.field<organisation>(m, "m_org");
                Assert.Equal("Solsa Organisation", org.name);
                // After every patch has run from the seeds, the test expects level 3.
                Assert.Equal(3, org.patch_level);
                Forms.organisation_form ov = m.MdiChildren.OfType<Forms.organisation_form>().Single();
                ListView list = ui.field<ListView>(ov, "companyList");
                Assert.Equal(new[] { "Account GLD", "Without Stock", "Stock included" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("100.00G", list.Items[2].SubItems[3].Text);
            });
        }

        [Fact]
        public void unreadable_files_are_said_and_replaced_by_empty_ones()
        {
            m_ui.run(() =>
            {
                string dir = ui.seed_folder();
                // A corrupt organisation file and a missing currency file should each raise one
                // message.
                File.WriteAllText(Path.Combine(dir, "xml", "organisation.xml"), "not xml");
                File.Delete(Path.Combine(dir, "xml", "currency.xml"));
                int said = 0;
                // the two messages, then the user api id the patches ask for an organisation without one
                ui.answer(f => { said++; return DialogResult.OK; }, f => { said++; return DialogResult.OK; }, ui.close(DialogResult.Cancel));
                // main is built directly and not through start, because start would copy a fresh
                // seed folder over the damage made just above.
                main m = new main();
                m.Show();
                Assert.Equal(2, said);
                Assert.Empty(ui.field<organisation>(m, "m_org").company_list);
                Assert.Empty(ui.field<currency_list>(m, "m_cl").currencies);
            });
        }

        [Fact]
        public void patches_resolve_names_ask_for_ids_and_add_the_user()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation { name = "Org" };
                company c = add_food_company(org);
                c.employee_list.Add(new employee { id = "a", name = "Boris Bread" });
                c.employee_list.Add(new employee { id = "b", name = "Ghost" });
                c.employee_list.Add(new employee { id = "c", name = "Gone", date_out = DateTime.Today });
                c.employee_list.Add(new employee { id = "d", name = "Lost", date_out = DateTime.Today });
                // Answers are used strictly in the order the dialogs open. If the patches ask in a
                // different order, each answer lands on the wrong dialog.
                ui.answer(ui.close(DialogResult.OK), ui.type("Carla Crumb"), ui.close(DialogResult.Cancel), ui.type("500001"));
                // The callback receives strings that this test ignores. A true result means every
                // patch ran.
                Assert.True(Patchs.patchs.Patchs(org, s => { }));
                Assert.Equal("500003", c.employee_list[0].api_id);
                // Of the two employees with a leaving date, the assertions expect the first to
                // take the typed name and the second, whose prompt was cancelled, to be marked
                // deleted.
                Assert.True(c.employee_list[1].locked);
                Assert.Equal("Carla Crumb", c.employee_list[2].name);
                Assert.True(c.employee_list[3].deleted);
                employee user = m_man.getEmployeeByApiId(c, "500001", true);
                Assert.Equal("Solsa Lia", user.name);
                Assert.False(user.fireable);
                Assert.Single(user.salary_list);
                Assert.Equal(2, c.customized_level);
                Assert.Equal(3, org.patch_level);
            });
        }

        [Fact]
        public void patches_stop_when_an_id_is_refused()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation { name = "Org" };
                company c = add_food_company(org);
                // With no company id, the patches prompt for ids. Each refusal makes Patchs return
                // false and leaves patch_level at the step reached: 1 while the organisation has
                // no id, 2 once it has one.
                c.api_id = null;
                ui.answer(ui.close(DialogResult.Cancel));
                Assert.False(Patchs.patchs.Patchs(org, s => { }));
                Assert.Equal(1, org.patch_level);
                // an id whose profile can't be had is not kept
                ui.answer(ui.type("999999"));
                Assert.ThrowsAny<Exception>(() => Patchs.patchs.Patchs(org, s => { }));
                Assert.Null(org.api_id);

                // Setting the organisation id directly gets the run past that step, so it stops at
                // the company id prompt instead.
                org.api_id = "500001";
                ui.answer(ui.close(DialogResult.Cancel));
                Assert.False(Patchs.patchs.Patchs(org, s => { }));
                Assert.Equal(2, org.patch_level);
                Assert.Null(c.api_id);
            });
        }

        [Fact]
        public void overview_shows_each_holding_with_gold_values_and_refreshes()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation { name = "Org" };
                m_man.addAccount(org, "GLD", 5);
                add_food_company(org);
                currency_list cl = new currency_list();
                cl.currencies.Add(new currency { short_name = "FRF" });
                cl.currencies[0].values_list.Add(new currency_value { date = DateTime.Today, value = 0.5 });
                // Built directly with its own data, so the rows do not depend on the seeds.
                Forms.organisation_form ov = new Forms.organisation_form(ref org, ref cl);
                ov.Show();
                ListView list = ui.field<ListView>(ov, "companyList");
                Assert.Equal(new[] { "Account GLD", "Account GLD", "Account FRF", "Stock", "Raw Grain", "Shop FRF", "Without Stock", "Stock included" },
                    list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // 5 + 10 + 100 FRF at 0.5, then the shop's 20 at 2 FRF
                Assert.Equal("65.00G", list.Items[6].SubItems[3].Text);
                // 85 is 65 plus the shop stock: 20 items at 2 FRF make 40 FRF, which is 20 gold at
                // 0.5.
                Assert.Equal("85.00G", list.Items[7].SubItems[3].Text);
                var chart = ui.field<System.Windows.Forms.DataVisualization.Charting.Chart>(ov, "organisationChart");
                // The chart's last point holds the Without Stock total.
                Assert.Equal(65, chart.Series[0].Points.Last().YValue);
                int points = chart.Series[0].Points.Count;
                // 10 FRF more is 5 gold at 0.5. After the refresh, one more row appears, the last
                // point rises from 65 to 70 and the point count stays the same. So the refresh
                // replaces the latest point and does not add one.
                m_man.addAccount(org, "FRF", 10);
                ui.field<ToolStripMenuItem>(ov, "refreshToolStripMenuItem").PerformClick();
                Assert.Equal(9, list.Items.Count);
                Assert.Equal(points, chart.Series[0].Points.Count);
                Assert.Equal(70, chart.Series[0].Points.Last().YValue);
                Assert.Equal(3, list.Groups.Count);
                // the forms' parameterless constructors show an empty organisation
                new Forms.organisation_form().Dispose();
                new organisation_form().Dispose();
            });
        }

        [Fact]
        public void organisation_accounts_window_adds_an_account()
        {
            m_ui.run(() =>
            {
                main m = start();
                menu(m, "accountsToolStripMenuItem").PerformClick();
                organisation_detail_form frm = m.MdiChildren.OfType<organisation_detail_form>().Single();
                ToolStripComboBox combo = ui.field<ToolStripComboBox>(frm, "newAccountToolStripComboBox");
                // The seeded organisation already has a GLD account, so GLD is not offered as a
                // new one.
                Assert.DoesNotContain("GLD", combo.Items.Cast<string>());
                // The amount prompt must be queued before the selection that opens it. The test
                // expects "12,5" to be read as 12.5.
                ui.answer(ui.type("12,5"));
                combo.SelectedItem = "FRF";
                organisation org = ui.field<organisation>(m, "m_org");
                Assert.Equal(12.5, m_man.getAccountValue(m_man.getAccount(org, "FRF")));
                Assert.Equal(3, ui.field<TabControl>(frm, "companyTabControl").TabCount);
                // One account control for the seeded GLD account and one for the new FRF account.
                Assert.Equal(2, frm.Controls.Find("account_ctrl", true).Length);

                ui.answer(ui.type("abc"));
                // The handler is called directly, because selecting FRF again would not change the
                // index and would not raise the event. An amount that is not a number must add no
                // account.
                ui.call(frm, "newAccountToolStripComboBox_SelectedIndexChanged", null, EventArgs.Empty);
                Assert.Equal(2, org.account_list.Count);
            });
        }

        [Fact]
        public void currencies_window_refreshes_rates_and_refuses_to_close_meanwhile()
        {
            m_ui.run(() =>
            {
                main m = start();
                menu(m, "currenciesToolStripMenuItem").PerformClick();
                currencies_form frm = m.MdiChildren.OfType<currencies_form>().Single();
                Button refresh = ui.field<Button>(frm, "refreshRateCmd");
                refresh.PerformClick();
                // Closing while the refresh is running is refused, so the form stays undisposed.
                frm.Close();
                Assert.False(frm.IsDisposed);
                // The test body runs on the UI thread itself, so DoEvents keeps its message loop
                // turning. Without it, any calls the refresh thread marshals to the UI would never
                // run.
                while (ui.field<Thread>(frm, "m_RefreshRateThread").IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                currency_list cl = ui.field<currency_list>(m, "m_cl");
                Assert.Equal(0.0312, m_man.getLastCurrencyValue(m_man.getCurrency(cl, "FRF")).value);
                ListView list = ui.field<ListView>(frm, "currencieslistView");
                // One row for each code in the manager's currency code list.
                Assert.Equal(eManager.eManager.m_currency_code_list.Length, list.Items.Count);
                frm.Close();
                Assert.True(frm.IsDisposed);
            });
        }

        [Fact]
        public void report_gives_profit_per_organisation_and_company()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation { name = "Org" };
                company c = add_food_company(org);
                m_man.sellShop(c, "FRF", 5);
                currency_list cl = new currency_list();
                report frm = new report(org, cl);
                frm.Show();
                ComboBox combo = ui.field<ComboBox>(frm, "reportComboBox");
                ListView list = ui.field<ListView>(frm, "reportListView");
                // The sale made just above falls inside every period, so Food Co shows up in each
                // report.
                foreach (string r in new[] { "Day Report", "Week Report", "Month Report" })
                {
                    combo.SelectedItem = r;
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "Food Co");
                    Assert.NotEmpty(ui.field<System.Windows.Forms.DataVisualization.Charting.Chart>(frm, "reportChart").Series);
                }
            });
        }

        [Fact]
        public void week_starts_on_monday()
        {
            // GetUninitializedObject builds the form without running its constructor, so no window
            // or control is created. Only the private helper is needed.
            report frm = (report)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(report));
            System.Reflection.MethodInfo index = typeof(report).GetMethod("getDayOfWeekIndex", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Any Monday works. The loop expects indexes 0 to 6 from Monday through Sunday.
            DateTime monday = new DateTime(2026, 12, 7);
            for (int i = 0; i < 7; i++)
                Assert.Equal((double)i, index.Invoke(frm, new object[] { monday.AddDays(i).DayOfWeek }));
        }

        [Fact]
        public void transfer_between_two_accounts()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = add_food_company(org);
                account frf = m_man.getAccount(c, "FRF");
                account_ctrl ctrl = new account_ctrl(c, frf, new currency_list());
                bool ok_before = true;
                // The step fills both amounts, records whether OK is enabled before an account is
                // chosen, then picks GLD and clicks OK. Returning None leaves the closing to the
                // click.
                ui.answer(f =>
                {
                    ui.field<TextBox>(f, "fromAmountTxt").Text = "30";
                    ui.field<TextBox>(f, "toAmountTxt").Text = "1.5";
                    ok_before = ui.field<Button>(f, "okCmd").Enabled;
                    ui.field<ComboBox>(f, "accountListComboBox").SelectedItem = "GLD";
                    ui.field<Button>(f, "okCmd").PerformClick();
                    return DialogResult.None;
                });
                ui.find<Button>(ctrl, "transferCmd").PerformClick();
                Assert.False(ok_before);
                Assert.Equal(transaction_type.Transfert, frf.transaction_list.Last().Type);
                // 100 FRF less the 30 sent leaves 70. GLD goes from 10 to 11.5.
                Assert.Equal(70, m_man.getAccountValue(frf));
                Assert.Equal(11.5, m_man.getAccountValue(m_man.getAccount(c, "GLD")));
                // One Transfert entry on each side of the transfer.
                Assert.Equal(2, c.account_list.SelectMany(a => a.transaction_list).Count(t => t.Type == transaction_type.Transfert));
            });
        }

        [Fact]
        public void save_writes_both_files_read_back_on_next_start()
        {
            m_ui.run(() =>
            {
                main m = start();
                organisation org = ui.field<organisation>(m, "m_org");
                add_food_company(org);
                menu(m, "saveToolStripMenuItem").PerformClick();
                m.Close();
                // Built without start, so the current directory still points at the folder that
                // was just saved.
                main m2 = new main();
                m2.Show();
                organisation back = ui.field<organisation>(m2, "m_org");
                Assert.Equal("Food Co", back.company_list.Single().name);
                Assert.Equal(3, back.patch_level);
                Assert.Equal(5, ui.field<currency_list>(m2, "m_cl").currencies.Count);
                // The companies menu lists the one company saved.
                Assert.Single(menu(m2, "companiesToolStripMenuItem").DropDownItems);
            });
        }
    }
}
