/*
 * Drives the company window, its employee, shop, account and raw-material controls, and main's two
 * add-company dialogs, each test inside m_ui.run on a fresh organisation. A dialog is handled by
 * registering a handler with ui.answer before the click or call that opens it, and controls,
 * fields and handlers are reached by name through ui.field, ui.find and ui.call. m_man is an
 * eManager used both to set data up and to check what the controls recorded. Results that appear
 * only later, after the feed synchronisation and the company import, are waited for with pump.
 * Tests in the "ui" collection do not run in parallel with each other.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using solsaLia.Custom_Controls;
using solsaLia.eObj;
using Xunit;

namespace solsaLia.Tests
{
    /// <summary>
    /// The company window's jobs, through its parts as the window creates them, and the import and
    /// add-company dialogs as main opens them.
    /// </summary>
    [Collection("ui")]
    public class company_tests
    {
        private ui_fixture m_ui;
        private eManager.eManager m_man = new eManager.eManager();

        public company_tests(ui_fixture fixture)
        {
            m_ui = fixture;
        }

        /// <summary>
        /// Three currencies valued today: GLD at 1, and FRF and SKK at 0.5. A gold conversion
        /// therefore halves an FRF amount, so 80 FRF shows as 40 G in
        /// account_adjusted_and_raw_material_bought.
        /// </summary>
        private static currency_list currencies()
        {
            currency_list cl = new currency_list();
            foreach (string c in new[] { "GLD", "FRF", "SKK" })
            {
                cl.currencies.Add(new currency { short_name = c });
                cl.currencies.Last().values_list.Add(new currency_value { date = DateTime.Today, value = c == "GLD" ? 1 : 0.5 });
            }
            return cl;
        }

        /// <summary>
        /// Show does not block, so the test carries on while the window is open.
        /// </summary>
        private static Forms.company_form open(company c, currency_list cl)
        {
            Forms.company_form frm = new Forms.company_form(c, cl);
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Runs the message loop until the condition holds, for at most 2000 rounds of 5 ms, about
        /// ten seconds of sleep. On timeout it returns quietly, and the assertions after it fail
        /// instead.
        /// </summary>
        private static void pump(Func<bool> until)
        {
            for (int i = 0; i < 2000 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void company_window_shows_every_tab()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = program_tests.add_food_company(org);
                // Without an api_id the window asks for one when it opens. The answer 2002 is
                // registered beforehand, and the next assertion checks that it is stored on the
                // company.
                c.api_id = null;
                m_man.addEmployee(c, "Worker", 40);
                ui.answer(ui.type("2002"));
                Forms.company_form frm = open(c, currencies());
                Assert.Equal("2002", c.api_id);
                ListView general = ui.field<ListView>(frm, "generalListView");
                // The general list shows the two accounts, the grain, the stock and the FRF shop,
                // in this order.
                Assert.Equal(new[] { "Account GLD", "Account FRF", "Raw Grain", "Stock", "Shop FRF" }, general.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("100.00FRF (100.00)", general.Items[1].SubItems[2].Text);
                ListView stock = ui.field<ListView>(frm, "companyStockListView");
                // Group 2 of the stock list is today's, with 50 in and 20 out, which leaves 30 in
                // stock.
                Assert.StartsWith("Today (in=50.00    out=20.00", stock.Groups[2].Header);
                // The first four tabs are skipped; after them come the two account tabs and the
                // grain tab.
                Assert.Equal(new[] { "Account GLD", "Account FRF", "Raw Grain" }, ui.field<TabControl>(frm, "companyTabControl").TabPages.Cast<TabPage>().Skip(4).Select(t => t.Text));
                Assert.Single(ui.field<Control>(frm, "employeetableLayoutPanelExtended").Controls.OfType<big_employee_ctrl>());
                big_shop_ctrl shop = ui.field<Control>(frm, "shopsTableLayoutPanelExtended").Controls.OfType<big_shop_ctrl>().Single();
                // The shop control must be laid out 330 pixels high.
                Assert.Equal(330, shop.Height);
            });
        }

        [Fact]
        public void new_shop_new_account_and_refresh_all()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = program_tests.add_food_company(org);
                Forms.company_form frm = open(c, currencies());
                ToolStripComboBox shops = ui.field<ToolStripComboBox>(frm, "addNewShopToolStripComboBox");
                // The combo offers the currencies that have no shop yet. FRF already has one, so
                // GLD and SKK remain.
                Assert.Equal(new[] { "GLD", "SKK" }, shops.Items.Cast<string>());
                // Selecting an item creates the shop at once and removes that currency from the
                // combo.
                shops.SelectedItem = "SKK";
                Assert.NotNull(m_man.getShop(c, "SKK"));
                Assert.DoesNotContain("SKK", shops.Items.Cast<string>());

                // The new-account dialog lists only SKK, the one currency without an account. A
                // text that is not a number keeps Ok off, and 7.5 then creates the account with
                // that balance.
                ui.answer(f =>
                {
                    ComboBox cur = ui.find<ComboBox>(f, "currencyComboBox");
                    Assert.Equal(new[] { "SKK" }, cur.Items.Cast<object>().Select(i => i.ToString()));
                    ui.find<TextBox>(f, "baseValueTxt").Text = "x";
                    cur.SelectedIndex = 0;
                    Assert.False(ui.find<Button>(f, "okCmd").Enabled);
                    ui.find<TextBox>(f, "baseValueTxt").Text = "7.5";
                    ui.find<Button>(f, "okCmd").PerformClick();
                    return DialogResult.None;
                });
                ui.field<ToolStripMenuItem>(frm, "addNewAccountToolStripMenuItem").PerformClick();
                Assert.Equal(7.5, m_man.getAccountValue(m_man.getAccount(c, "SKK")));

                m_man.addEmployee(c, "Worker", 40);
                m_man.workEmployee(c, c.employee_list.Single(), DateTime.Now, 8, 60);
                ToolStripMenuItem refresh = ui.field<ToolStripMenuItem>(frm, "refreshAllToolStripMenuItem");
                // Refreshing twice checks that a refresh rebuilds the tabs rather than appending
                // them, because the list below must hold each account exactly once.
                refresh.PerformClick();
                refresh.PerformClick();
                // The work recorded above appears in the stock list with the worker's name in the
                // last column.
                Assert.Contains("Worker", ui.field<ListView>(frm, "companyStockListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text));
                Assert.Equal(new[] { "Account GLD", "Account FRF", "Account SKK", "Raw Grain" },
                    ui.field<TabControl>(frm, "companyTabControl").TabPages.Cast<TabPage>().Skip(4).Select(t => t.Text));
            });
        }

        [Fact]
        public void shop_without_an_account_opens()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = program_tests.add_food_company(org);
                // A shop in SKK, for which the company has no account, must still get a control
                // titled Shop SKK with its one stock line.
                m_man.addShop(c, "SKK", 5);
                Forms.company_form frm = open(c, currencies());
                big_shop_ctrl shop = ui.field<Control>(frm, "shopsTableLayoutPanelExtended").Controls.OfType<big_shop_ctrl>().Last();
                Assert.Equal("Shop SKK", ui.find<Label>(shop, "nameLbl").Text);
                Assert.Single(ui.find<ListView>(shop, "stockListView").Items);
            });
        }

        [Fact]
        public void custom_points_take_only_a_number()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = program_tests.add_food_company(org);
                Forms.company_form frm = open(c, currencies());
                Button cmd = ui.field<Button>(frm, "updateCustomizationCmd");
                // The typed 40 becomes the customized point; a text that is not a number then
                // leaves it at 40.
                ui.answer(ui.type("40"));
                cmd.PerformClick();
                Assert.Equal(40, c.customized_point);
                ui.answer(ui.type("forty"));
                cmd.PerformClick();
                Assert.Equal(40, c.customized_point);
            });
        }

        [Fact]
        public void employees_synchronised_from_the_feed()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = program_tests.add_food_company(org);
                Forms.company_form frm = open(c, currencies());
                string said = null;
                // The message box text is read from its msgbox_text field, and the box is answered
                // OK.
                ui.answer(f => { said = ui.field<string>(f, "msgbox_text"); return DialogResult.OK; });
                // The handler is called by name. The employee controls appear only after the feed
                // has answered, so pump waits until there are two of them.
                ui.call(frm, "syncPB_Click", null, EventArgs.Empty);
                pump(() => ui.field<Control>(frm, "employeetableLayoutPanelExtended").Controls.Count == 2);
                // The company's employees from the feed are added with their api ids, in this
                // order.
                Assert.Equal(new[] { "500003", "500004" }, c.employee_list.Select(e => e.api_id));
                Assert.Equal("Carla Crumb", c.employee_list[1].name);
                Assert.Equal("You have new employee.", said);

                ui.answer(f => { said = ui.field<string>(f, "msgbox_text"); return DialogResult.OK; });
                ui.call(frm, "syncPB_Click", null, EventArgs.Empty);
                // The second run adds no controls, so pump waits instead for the cursor to return
                // to Default.
                pump(() => frm.Cursor == Cursors.Default);
                Assert.Equal("You have no new employee.", said);
                // Synchronising again does not add the same employees twice.
                Assert.Equal(2, c.employee_list.Count);
            });
        }

        [Fact]
        public void employee_works_is_paid_renamed_and_fired()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = program_tests.add_food_company(org);
                c.customized_point = 20;
                m_man.addEmployee(c, "Worker", 40);
                employee e = c.employee_list.Single();
                // The employee starts locked, so the rename below can be seen to unlock it.
                e.locked = true;
                big_employee_ctrl ctrl = new big_employee_ctrl(c, e.id, currencies());
                // The control sits in a panel, so firing can be seen to remove it from its parent.
                Panel list = new Panel();
                list.Controls.Add(ctrl);

                bool ok_on_text = true;
                // In work_form 6.5 is not a whole number, so Ok is off. 60 is a whole number, and
                // its click records the work with the default 8 hours.
                ui.answer(f =>
                {
                    ui.find<TextBox>(f, "productivityTxt").Text = "6.5";
                    ok_on_text = ui.find<Button>(f, "okCmd").Enabled;
                    ui.find<TextBox>(f, "productivityTxt").Text = "60";
                    ui.find<Button>(f, "okCmd").PerformClick();
                    return DialogResult.None;
                });
                ui.find<Button>(ctrl, "workCmd").PerformClick();
                Assert.False(ok_on_text);
                // The work adds a stock lot of 10 for today and debits the salary of 40 from FRF.
                // It also takes the grain from 200 to 140; the same company reaches 300 after
                // buying 100 in account_adjusted_and_raw_material_bought.
                Assert.Equal(10, m_man.getStock(c, e, DateTime.Today).volume_in);
                Assert.Equal(-40, m_man.getAccount(c, "FRF").transaction_list.Last().Value);
                Assert.Equal(140, m_man.getMaterialCount(c, material_type_enum.Grain));
                // The employee chart's first series ends with the productivity just entered.
                Assert.Equal(60, ui.find<System.Windows.Forms.DataVisualization.Charting.Chart>(ctrl, "employeeChart").Series[0].Points.Last().YValue);

                // The salary box reads 6,5 with a comma as 6.5, and a word leaves the salary
                // unchanged.
                ui.answer(ui.type("6,5"));
                ui.find<Button>(ctrl, "salaryCmd").PerformClick();
                Assert.Equal(6.5, m_man.getEmployeeSalary(e));
                ui.answer(ui.type("lots"));
                ui.find<Button>(ctrl, "salaryCmd").PerformClick();
                Assert.Equal(6.5, m_man.getEmployeeSalary(e));

                ui.answer(ui.type("Boris Bread"));
                ui.find<Button>(ctrl, "renameCmd").PerformClick();
                Assert.Equal("Boris Bread", e.name);
                Assert.False(e.locked);

                // An employee who is not fireable stays hired, and the control stays in the panel,
                // even though the confirmation is answered OK. Once fireable, the same click sets
                // date_out and removes the control.
                e.fireable = false;
                ui.answer(ui.close(DialogResult.OK));
                ui.find<Button>(ctrl, "fireCmd").PerformClick();
                Assert.Null(e.date_out);
                Assert.Single(list.Controls);
                e.fireable = true;
                ui.find<Button>(ctrl, "fireCmd").PerformClick();
                Assert.NotNull(e.date_out);
                Assert.Empty(list.Controls);
            });
        }

        [Fact]
        public void shop_put_on_sale_sold_and_closed()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = program_tests.add_food_company(org);
                big_shop_ctrl ctrl = new big_shop_ctrl(c, "FRF", currencies());
                // Ten units at price 3 move from the company stock to the shop. The label shows
                // 3.00, the stock goes from 30 to 20 and the shop from 20 to 30.
                ui.answer(ui.type("10", "3"));
                ui.find<Button>(ctrl, "putOnSaleCmd").PerformClick();
                Assert.Equal(30, m_man.getShopStock(c, "FRF"));
                Assert.Equal(20, m_man.getStockCount(c));
                Assert.StartsWith("3.00", ui.find<Label>(ctrl, "priceLbl").Text);

                // Selling with 100 typed records a Sell of all 30 units in the shop, valued 70.
                // The shop chart's second series then ends at 30.
                ui.answer(ui.type("100"));
                ui.find<Button>(ctrl, "sellCmd").PerformClick();
                transaction t = m_man.getAccount(c, "FRF").transaction_list.Last();
                Assert.Equal(transaction_type.Sell, t.Type);
                Assert.Equal(30, t.Volume);
                Assert.Equal(70, t.Value);
                Assert.Equal(30, ui.find<System.Windows.Forms.DataVisualization.Charting.Chart>(ctrl, "shopChart").Series[1].Points.Last().YValue);

                // A price that is not a number puts nothing on sale. Five at price 1 then go on
                // sale (stock 15), and closing the shop returns them: shop 0, stock back to 20.
                ui.answer(ui.type("5", "x"));
                ui.find<Button>(ctrl, "putOnSaleCmd").PerformClick();
                Assert.Equal(0, m_man.getShopStock(c, "FRF"));
                ui.answer(ui.type("5", "1"));
                ui.find<Button>(ctrl, "putOnSaleCmd").PerformClick();
                ui.find<Button>(ctrl, "closeShopCmd").PerformClick();
                Assert.Equal(0, m_man.getShopStock(c, "FRF"));
                Assert.Equal(20, m_man.getStockCount(c));
            });
        }

        [Fact]
        public void account_adjusted_and_raw_material_bought()
        {
            m_ui.run(() =>
            {
                organisation org = new organisation();
                company c = program_tests.add_food_company(org);
                account frf = m_man.getAccount(c, "FRF");
                account_ctrl acc = new account_ctrl(c, frf, currencies());
                // Adjusting to 80 adds an Adjust transaction and leaves the balance at 80. A word
                // adds nothing, so the account keeps two transactions.
                ui.answer(ui.type("80"));
                ui.find<Button>(acc, "adjustCmd").PerformClick();
                Assert.Equal(transaction_type.Adjust, frf.transaction_list.Last().Type);
                Assert.Equal(80, m_man.getAccountValue(frf));
                ui.answer(ui.type("eighty"));
                ui.find<Button>(acc, "adjustCmd").PerformClick();
                Assert.Equal(2, frf.transaction_list.Count);
                // The label shows the balance and its gold value: 80 FRF at 0.5 is 40 G.
                Assert.StartsWith("80.00FRF    40.00G", ui.find<Label>(acc, "balanceLbl").Text);

                // Buying 100 grain at 0.2 records a Material transaction on FRF, raises the grain
                // from 200 to 300 and adds a second lot to the list. An unreadable volume buys
                // nothing.
                raw_ctrl raw = new raw_ctrl(c, "FRF", material_type_enum.Grain, currencies());
                ui.answer(ui.type("100", "0.2"));
                ui.find<Button>(raw, "buyCmd").PerformClick();
                Assert.Equal(transaction_type.Material, frf.transaction_list.Last().Type);
                Assert.Equal(300, m_man.getMaterialCount(c, material_type_enum.Grain));
                Assert.Equal(2, ui.find<ListView>(raw, "materialListView").Items.Count);
                ui.answer(ui.type("many", "0.2"));
                ui.find<Button>(raw, "buyCmd").PerformClick();
                Assert.Equal(300, m_man.getMaterialCount(c, material_type_enum.Grain));
            });
        }

        [Fact]
        public void company_imported_from_the_feed()
        {
            m_ui.run(() =>
            {
                // The organisation starts empty; AddNewAPICompany below opens the import dialog
                // that the registered handler drives.
                main m = program_tests.start();
                bool create_on_text = true;
                string failure = null;
                ui.answer(f =>
                {
                    // an unknown id is said, then the dialog can load again
                    ui.answer(ui.close(DialogResult.None), f2 => { failure = ui.field<string>(f2, "msgbox_text"); return DialogResult.OK; });
                    ui.find<TextBox>(f, "companyIdTxt").Text = "999";
                    ui.find<Button>(f, "loadCmd").PerformClick();
                    // Loading finishes later. pump waits until loadCmd is enabled again, and by
                    // then the failure message has been caught.
                    pump(() => ui.find<Button>(f, "loadCmd").Enabled);
                    Assert.StartsWith("Error loading company", failure);
                    Assert.True(ui.find<TextBox>(f, "companyIdTxt").Enabled);
                    ui.find<TextBox>(f, "companyIdTxt").Text = "2002";
                    ui.find<Button>(f, "loadCmd").PerformClick();
                    // Two shop controls mark the end of loading company 2002 from the feed.
                    pump(() => f.Controls.Find("small_shop_ctrl", true).Length == 2);
                    Assert.Equal("Solsa Food Company", ui.find<LinkLabel>(f, "lblCompanyNameLink").Text);
                    Assert.Equal("3", ui.find<Label>(f, "customPointLbl").Text);
                    Assert.Equal(3, f.Controls.Find("small_account_ctrl", true).Length);
                    Assert.Equal(2, f.Controls.Find("small_employee_ctrl", true).Length);
                    small_raw_ctrl[] raws = f.Controls.Find("small_raw_ctrl", true).Cast<small_raw_ctrl>().ToArray();
                    // The two raw controls hold 80.5 and 500, which appear again below as the
                    // company's stock count and grain.
                    Assert.Equal(new[] { 80.5, 500 }, raws.Select(r => r.getValue()));
                    ui.find<TextBox>(f.Controls.Find("small_employee_ctrl", true)[0], "valueTxt").Text = "40";
                    // The second account's value, set to 250, becomes the SKK balance checked
                    // below.
                    ui.find<TextBox>(f.Controls.Find("small_account_ctrl", true)[1], "valueTxt").Text = "250";
                    // For each kind of control, a non-number in its last text box must disable
                    // Create. The old text is restored so the final Create can run.
                    foreach (string kind in new[] { "small_account_ctrl", "small_employee_ctrl", "small_raw_ctrl", "small_shop_ctrl" })
                    {
                        TextBox box = f.Controls.Find(kind, true)[0].Controls.OfType<TextBox>().Last();
                        string text = box.Text;
                        box.Text = "12a";
                        create_on_text &= ui.find<Button>(f, "createCmd").Enabled;
                        box.Text = text;
                    }
                    ui.find<Button>(f, "createCmd").PerformClick();
                    return DialogResult.None;
                });
                // The checks below run after AddNewAPICompany has returned from the dialog, when
                // the created company is in the organisation.
                m.AddNewAPICompany();
                Assert.False(create_on_text);
                organisation org = ui.field<organisation>(m, "m_org");
                company c = org.company_list.Single();
                Assert.Equal(250, m_man.getAccountValue(m_man.getAccount(c, "SKK")));
                Assert.Equal(5, m_man.getEmployeeSalary(c.employee_list[0]));
                Assert.False(c.employee_list.Last().fireable);
                Assert.Equal("500001", c.employee_list.Last().api_id);
                Assert.Equal(80.5, m_man.getStockCount(c));
                Assert.Equal(500, m_man.getMaterialCount(c, material_type_enum.Grain));
                // The new company gets one entry in the companies menu, and the organisation
                // window lists its SKK shop.
                Assert.Single(program_tests.menu(m, "companiesToolStripMenuItem").DropDownItems);
                ListView list = ui.field<ListView>(m.MdiChildren.OfType<Forms.organisation_form>().Single(), "companyList");
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "Shop SKK");
            });
        }

        [Fact]
        public void company_added_by_hand()
        {
            m_ui.run(() =>
            {
                main m = program_tests.start();
                // The add-company dialog is given a weapons type, DEM currency, 100 as account
                // value, 400 as material and 12 as stock. "a lot" as material value keeps Ok off
                // until it is replaced.
                ui.answer(f =>
                {
                    ui.find<TextBox>(f, "nameTxt").Text = "Hand Made";
                    ComboBox type = ui.find<ComboBox>(f, "typeComboBox");
                    type.SelectedItem = type.Items.Cast<ComboBoxExtendedItem>().Single(i => (company_type_enum)i.Obj == company_type_enum.weapons);
                    ComboBox cur = ui.find<ComboBox>(f, "currencyComboBox");
                    cur.SelectedItem = cur.Items.Cast<ComboBoxExtendedItem>().Single(i => (string)i.Obj == "DEM");
                    ui.find<TextBox>(f, "baseValueTxt").Text = "100";
                    ui.find<TextBox>(f, "baseMaterialValueTxt").Text = "a lot";
                    Assert.False(ui.find<Button>(f, "okCmd").Enabled);
                    ui.find<TextBox>(f, "baseMaterialValueTxt").Text = "400";
                    ui.find<TextBox>(f, "baseStockValueTxt").Text = "12";
                    ui.find<Button>(f, "okCmd").PerformClick();
                    return DialogResult.None;
                });
                m.AddNewCompany();
                company c = ui.field<organisation>(m, "m_org").company_list.Single();
                Assert.Equal(company_type_enum.weapons, c.type);
                // The DEM account is the default one, found through the Guid in default_account,
                // and a GLD account is created beside it.
                Assert.Equal("DEM", m_man.getAccount(c, Guid.Parse(c.default_account)).currency);
                Assert.Equal(100, m_man.getAccountValue(m_man.getAccount(c, "DEM")));
                Assert.NotNull(m_man.getAccount(c, "GLD"));
                Assert.Equal(12, m_man.getStockCount(c));
                // A weapons company's material is iron, so the 400 is counted there.
                Assert.Equal(400, m_man.getMaterialCount(c, material_type_enum.Iron));
                Assert.Equal("Hand Made", program_tests.menu(m, "companiesToolStripMenuItem").DropDownItems[0].Text);
            });
        }
    }
}
