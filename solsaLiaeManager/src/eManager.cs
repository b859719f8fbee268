/*
 * Holds the operations on an organisation model of companies, accounts, employees, stocks, shops
 * and currency rates, with XML files as storage; the model and the currency list are passed in,
 * and the class itself keeps no instance state. Money is never stored as a balance: each account
 * is a list of transactions, and balances are sums of them. Raw materials, company product stock
 * and shop stock are all lots with volume_in and volume_out, consumed oldest first. Working an
 * employee uses up materials, adds a costed product lot and books salary. addToShop then moves
 * product into a shop, sellShop sells it and books a Sell transaction. The chart methods replay
 * daily balances or totals over the last month, converting to GLD with rates that
 * refreshCurrencies keeps up to date.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using solsaLia.eObj;
using solsaLia.eRules;



namespace solsaLia.eManager
{
    public class eManager
    {
        /// <summary>
        /// Callback that refreshCurrencies invokes with each non-GLD code just before fetching its
        /// rate, so a caller can report progress.
        /// </summary>
        public delegate void updateCaller(string short_currency);
        /// <summary>
        /// Codes that refreshCurrencies walks in this order; "GLD" is the base unit and is handled
        /// apart from the others, always with a fixed value of 1.
        /// </summary>
        public static string[] m_currency_code_list = new string[]{
            "GLD",
            "ARS",
            "ATS",
            "AUD",
            "BAM",
            "BEF",
            "BGN",
            "BOB",
            "BRL",
            "BYR",
            "CAD",
            "CHF",
            "CLP",
            "CNY",
            "COP",
            "CYP",
            "CZK",
            "DEM",
            "DKK",
            "EEK",
            "ESP",
            "FIM",
            "FRF",
            "GBP",
            "GRD",
            "HRK",
            "HUF",
            "IDR",
            "IEP",
            "INR",
            "IRR",
            "ITL",
            "JPY",
            "KPW",
            "KRW",
            "LTL",
            "LVL",
            "MDL",
            "MEP",
            "MKD",
            "MXN",
            "MYR",
            "NIS",
            "NLG",
            "NOK",
            "NZD",
            "PEN",
            "PHP",
            "PKR",
            "PLN",
            "PTE",
            "PYG",
            "RON",
            "RSD",
            "RUB",
            "SEK",
            "SGD",
            "SIT",
            "SKK",
            "THB",
            "TRY",
            "TWD",
            "UAH",
            "USD",
            "UYU",
            "VEB",
            "ZAR"
        };

        /// <summary>
        /// Two-decimal shortcut for the overload below, e.g. 3.14159 gives "3.14".
        /// </summary>
        public static string formatDouble(double value)
        {
            return formatDouble(value, 2);
        }

        /// <summary>
        /// Uses the fixed-point "F" format with dec decimals and the current culture's decimal
        /// separator; 2.5 with dec 3 gives "2.500".
        /// </summary>
        public static string formatDouble(double value, int dec)
        { 
            return value.ToString("F" + dec.ToString());
        }

        #region File zone

        /// <summary>
        /// Reads an organisation from an XML file and hands it back through ret_org, which is only
        /// assigned once deserialisation has succeeded.
        /// </summary>
        public void loadFile(string filename, ref organisation ret_org)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(organisation));
                organisation o;
                using (TextReader textReader = new StreamReader(filename))
                    o = (organisation)xmlSerializer.Deserialize(textReader);

                ret_org = o;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same XML load as above, for a currency_list; ret_cl is only assigned once
        /// deserialisation has succeeded.
        /// </summary>
        public void loadFile(string filename, ref currency_list ret_cl)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(currency_list));
                currency_list c;
                using (TextReader textReader = new StreamReader(filename))
                    c = (currency_list)xmlSerializer.Deserialize(textReader);

                ret_cl = c;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes org as XML, creating the file or overwriting an existing one.
        /// </summary>
        public void saveFile(string filename, organisation org)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(organisation));
            TextWriter textWriter = new StreamWriter(filename);
            xmlSerializer.Serialize(textWriter, org);
            textWriter.Close();
        }

        /// <summary>
        /// Writes the currency list as XML, creating the file or overwriting an existing one.
        /// </summary>
        public void saveFile(string filename, currency_list cl)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(currency_list));
            TextWriter textWriter = new StreamWriter(filename);
            xmlSerializer.Serialize(textWriter, cl);
            textWriter.Close();
        }

        #endregion

        #region Company and Organisation zone

        /// <summary>
        /// Builds a complete starting company and appends it to org: a GLD account, a default
        /// account in default_currency, one product lot and one raw material lot, with the
        /// production ratio and raw material type taken from the rules for company_type.
        /// </summary>
        public company addCompany(organisation org, string company_name, company_type_enum company_type, string default_currency, double base_value, double base_gld_value, double base_stock_value, double base_material_value)
        {
            company c = new company();
            c.id = Guid.NewGuid().ToString();
            c.name = company_name;
            c.type = company_type;
            c.production_ratio = solsaLiaRules.getProductModifier(company_type);

            // The GLD account is created first, so a lookup by currency "GLD" finds it before any
            // later GLD account.
            addAccount(c, "GLD", base_gld_value);

            account acc_deposit = addAccount(c, default_currency, base_value);
            // Money-moving methods such as buyMaterials, workEmployee and getShopPrice find this
            // account by parsing default_account back into a Guid.
            c.default_account = acc_deposit.id;


            //add stock
            stock s = new stock();
            s.date = DateTime.Now;
            // The starting product lot has no production cost, so it counts as zero in
            // getStockValue.
            s.production_cost = 0;
            s.volume_in = base_stock_value;
            c.company_stock.Add(s);

            //add raw materials
            material_stock ms = new material_stock();
            // Only one material stock is created, of the raw type that the rules give for this
            // company type; buyMaterials and useMaterials for any other type find no stock.
            ms.material_type = solsaLiaRules.getCompanyRawType(company_type);

            material m1 = new material();
            m1.date = DateTime.Now;
            m1.id = Guid.NewGuid().ToString();
            m1.volume_in = base_material_value;

            ms.materials.Add(m1);
            c.material_list.Add(ms);

            org.company_list.Add(c);
            return c;
        }

        /// <summary>
        /// Matches on the string form of the Guid; ids here are made with
        /// Guid.NewGuid().ToString(), so both sides use the same lowercase hyphenated format.
        /// Returns null when no company matches.
        /// </summary>
        public company getCompany(organisation org, Guid company_id)
        {
            foreach(company c in org.company_list)
            {
                if (c.id == company_id.ToString())
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Returns the first company with exactly this name, or null; names are not checked for
        /// uniqueness.
        /// </summary>
        public company getCompany(organisation org, string company_name)
        {
            foreach (company c in org.company_list)
            {
                if (c.name == company_name)
                    return c;
            }
            return null;
        }

        #endregion

        #region Material zone

        /// <summary>
        /// Returns the first material stock of the given type, or null when the company holds none.
        /// </summary>
        public material_stock getMaterialStock(company c, material_type_enum rawType)
        {
            foreach (material_stock m in c.material_list)
            {
                if (m.material_type == rawType)
                    return m;
            }
            return null;
        }

        /// <summary>
        /// Records a purchase of volume units at unit_price. The money leaves the default account
        /// as a Material transaction, and a new lot is added to the first stock of that type. When
        /// the company has no stock of the type, nothing is recorded at all.
        /// </summary>
        public void buyMaterials(company c, material_type_enum material_type, double volume, double unit_price)
        {
            DateTime dtTrans = DateTime.Now;
            // Ids are made up front so the transaction and the lot can point at each other: the
            // transaction's info holds the lot id and the lot's transaction_id holds the
            // transaction id.
            Guid tid = Guid.NewGuid();
            Guid mid = Guid.NewGuid();
            foreach(material_stock m in c.material_list)
            {
                if (m.material_type == material_type)
                {

                    account acc = getAccount(c, Guid.Parse(c.default_account));
                    transaction t = new transaction();
                    t.Date = dtTrans;
                    t.id = tid.ToString();
                    t.Type = transaction_type.Material;
                    // Cost is booked as a negative value, e.g. 10 units at 2.5 gives -25.
                    t.Value = -unit_price * volume;
                    t.info = mid.ToString();
                    acc.transaction_list.Add(t);


                    material nm = new material();
                    nm.id = mid.ToString();
                    nm.unit_price = unit_price;
                    nm.volume_in = volume;
                    nm.date = dtTrans;
                    nm.transaction_id = tid.ToString();
                    m.materials.Add(nm);
                    return;
                }
            }
        }

        /// <summary>
        /// Retourne le prix des matériaux utilisé
        /// </summary>
        /// <param name="c"></param>
        /// <param name="material_type"></param>
        /// <param name="volume"></param>
        /// <returns></returns>
        public double useMaterials(company c, material_type_enum material_type, double volume)
        {
            // Consumes volume units from the lots of the given type, oldest first, and returns
            // their cost. Example: lots of 5 at 2 then 10 at 3, asking for 8, empties the first
            // lot (cost 10), takes 3 from the second (cost 9) and returns 19. If the lots hold
            // less than asked, all of them are emptied and only the cost of what they held is
            // returned.
            double productVolume = volume;
            double val_res = 0;
            DateTime dt = DateTime.Now;
            foreach (material_stock m in c.material_list)
            {
                if (m.material_type == material_type)
                {
                    // Lots already used up are skipped, and sorting by date makes the consumption
                    // first-in, first-out.
                    var orderStock = m.materials
                        .Where(ms => ms.volume_out < ms.volume_in)
                        .OrderBy(ms => ms.date);

                    foreach (material om in orderStock)
                    {
                        // The lot covers what is left, so it is drawn down only by that amount and
                        // the total is returned at once.
                        if (om.volume_in - om.volume_out >= productVolume)
                        {
                            om.volume_out += productVolume;
                            val_res += productVolume * om.unit_price;
     
                            return val_res;
                        }
                        // Otherwise the lot is emptied, its remainder is costed and deducted from
                        // what is still needed, and the loop goes on to the next lot.
                        val_res += (om.volume_in - om.volume_out) * om.unit_price;
                        productVolume -= om.volume_in - om.volume_out;
                        om.volume_out = om.volume_in;
                    }
                }
            }
            return val_res;
        }

        /// <summary>
        /// Remaining volume of a material type across all its lots; -1 tells apart a company with
        /// no stock of this type from one whose stock is 0.
        /// </summary>
        public double getMaterialCount(company c, material_type_enum material_type)
        {
            foreach (material_stock m in c.material_list)
            {
                if (m.material_type == material_type)
                {
                    double value = 0;
                    foreach (material mat in m.materials)
                        value += mat.volume_in - mat.volume_out;
                    return value;
                }
            }
            return -1;
        }

        /// <summary>
        /// Remaining volume of each lot times its unit price, summed; -1 means the company has no
        /// stock of this type.
        /// </summary>
        public double getMaterialValue(company c, material_type_enum material_type)
        {
            foreach (material_stock m in c.material_list)
            {
                if (m.material_type == material_type)
                {
                    double value = 0;
                    foreach (material mat in m.materials)
                        value += (mat.volume_in - mat.volume_out) * mat.unit_price;
                    return value;
                }
            }
            return -1;
        }

        #endregion

        #region Stock zone

        /// <summary>
        /// Appends a product lot made by employee e on date dt; product_cost is the unit cost that
        /// getStockValue uses, as workEmployee computes it.
        /// </summary>
        public void addStock(company c, employee e, DateTime dt, double volume, double product_cost)
        {
            stock s = new stock();
            s.employee = e.id;
            s.date = dt;
            s.production_cost = product_cost;
            s.volume_in = volume;
            s.volume_out = 0;
            c.company_stock.Add(s);
        }

        /// <summary>
        /// Draws volume from product stock oldest lot first, in the same way as useMaterials but
        /// without costing. If the stock holds less than asked, every lot is emptied and the
        /// shortfall is dropped.
        /// </summary>
        public void useStock(company c, double volume)
        {
            double productVolume = volume;
            var orderStock = c.company_stock
                .Where(s => s.volume_out < s.volume_in)
                .OrderBy(s => s.date);

            foreach (stock s in orderStock)
            {
                if (s.volume_in - s.volume_out >= productVolume)
                {
                    s.volume_out += productVolume;
                    return;
                }
                productVolume -= s.volume_in - s.volume_out;
                s.volume_out = s.volume_in;
            }
        }

        /// <summary>
        /// Units still in product stock, i.e. volume_in minus volume_out summed over every lot.
        /// </summary>
        public double getStockCount(company c)
        {
            double count=0;

            foreach (stock s in c.company_stock)
                count += s.volume_in - s.volume_out;
            
            return count;
        }

        /// <summary>
        /// Stock valued at each lot's own production cost, e.g. 4 units left at 6 and 2 at 0 gives
        /// 24.
        /// </summary>
        public double getStockValue(company c)
        {
            double val = 0;

            foreach (stock s in c.company_stock)
            {
                val += (s.volume_in - s.volume_out) * s.production_cost;
            }

            return val;
        }

        /// <summary>
        /// Returns the first lot this employee produced on the calendar day of d, ignoring the time
        /// of day, or null if there is none.
        /// </summary>
        public stock getStock(company c, employee e, DateTime d)
        {
            var retStock =
                from s in c.company_stock
                where s.employee == e.id && s.date.Date == d.Date
                select s;

            if (retStock.Count() == 0) return null;
            return retStock.First();
        }

        #endregion

        #region Employee Zone

        /// <summary>
        /// Creates an employee starting now. The salary is stored divided by 8, e.g. 80 is stored
        /// as 10, whereas setEmployeeSalary stores its value as given.
        /// </summary>
        public void addEmployee(company comp, string name, double salary)
        {
            DateTime dt = DateTime.Now;
            employee e = new employee();
            e.id = Guid.NewGuid().ToString();
            e.date_in = dt;
            e.name = name;
            eObj.salary s = new eObj.salary();
            s.date = dt;
            s.value = salary/8;
            e.salary_list.Add(s);
            comp.employee_list.Add(e);
        }

        public employee getEmployee(company comp, Guid employee_id)
        {
            foreach (employee e in comp.employee_list)
            {
                if (e.id == employee_id.ToString() && e.deleted == false)
                    return e;
            }
            return null;
        }

        public employee getEmployee(company comp, string employee_name)
        {
            foreach (employee e in comp.employee_list)
            {
                if (e.name == employee_name && e.deleted == false)
                    return e;
            }
            return null;
        }

        /// <summary>
        /// Finds an active employee by api_id. With bIn true only employees without a date_out
        /// qualify; with bIn false leavers count too. The most recently hired one is returned, ties
        /// going to the earlier date_out (an empty date_out sorts first), or null if none
        /// qualifies.
        /// </summary>
        public employee getEmployeeByApiId(company comp, string emp_api_id, bool bIn)
        {
            var empList=
                from e in comp.employee_list
                where (bIn && !e.date_out.HasValue || !bIn) && e.api_id == emp_api_id && e.deleted == false
                orderby e.date_in descending, e.date_out
                select e;

            if (empList.Count() == 0) return null;
            return empList.First();
        }

        /// <summary>
        /// Searches every company in the organisation and returns the first employee with this id
        /// that is not marked deleted, or null.
        /// </summary>
        public employee getEmployee(organisation org, Guid employee_id)
        {
            foreach(company c in org.company_list)
            {
                foreach (employee e in c.employee_list)
                {
                    if (e.id == employee_id.ToString() && e.deleted == false)
                        return e;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first employee with this name, across all companies, that is not marked
        /// deleted, or null.
        /// </summary>
        public employee getEmployee(organisation org, string employee_name)
        {
            foreach (company c in org.company_list)
            {
                foreach (employee e in c.employee_list)
                {
                    if (e.name == employee_name && e.deleted == false)
                        return e;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends a new salary entry dated now; earlier entries stay, and getEmployeeSalary picks
        /// the newest by date.
        /// </summary>
        public void setEmployeeSalary(employee e, double dsal)
        {
            salary s = new salary();
            s.date = DateTime.Now;
            s.value = dsal;
            e.salary_list.Add(s);
        }
        /// <summary>
        /// Retourne le salaire valide à partir de la date courrante
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public double getEmployeeSalary(employee e)
        {
            // Current salary is the entry with the latest date, whatever order the list is in; an
            // employee with no entries earns 0.
            var sals = 
                from s in e.salary_list
                orderby s.date descending
                select s;

            if (sals.Count() > 0)
                return sals.First().value;
            return 0;
        }
        /// <summary>
        /// retourne le dernier job d'un employee
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public work getEmployeeLastWork(company c, employee e)
        {
            // Latest work record of this employee by date, or null when they have never worked.
            var workList =
                from w in c.work_list
                where w.employee == e.id
                orderby w.date descending
                select w;

            if (workList.Count() > 0)
                return workList.First();
            return null;
        }

        /// <summary>
        /// Books one work session. The units produced come from the rules, the materials used are
        /// derived from them, and a work record is stored. For non-material companies the materials
        /// are consumed, the output enters stock as a lot costed at labour plus materials per unit,
        /// and salary times hours is paid out of the default account.
        /// </summary>
        public void workEmployee(company c, employee e, DateTime dt, int hours, int productivity)
        {
            double product_created = solsaLiaRules.getWorkProducedUnit(c, e, productivity);
            // The cast applies to product_created before the multiplication, so the fraction is
            // dropped first: 2.7 units with a use of 3 gives 2 * 3 = 6, not 8.
            int material_used = (int)product_created * solsaLiaRules.getMaterialUse(c.type,c.customized_point);
            // The salary used for both the lot cost and the payment is the newest entry at the
            // moment of the call, not the one in force on dt.
            double salary = getEmployeeSalary(e);

            //add work info
            work w = new work();
            w.date = dt;
            w.employee = e.id;
            w.hours = hours;
            w.material_used = material_used;
            w.productivity = productivity;
            w.salary = salary;
            w.product_created = product_created;
            c.work_list.Add(w);

            //add material
            double val_material_used = 0;
            // Material-producing companies consume no raw materials, so their lots carry labour
            // cost only.
            if (!solsaLiaRules.isMaterialCompanyType(c.type))
                val_material_used = useMaterials(c, solsaLiaRules.getCompanyRawType(c.type), material_used);
            // Unit cost of the new lot is labour plus material per unit. Example: salary 5, 8
            // hours, 10 units, materials worth 20 gives 40/10 + 20/10 = 6. A work that produced
            // nothing adds an empty lot at no unit cost.
            addStock(c, e, dt, w.product_created, w.product_created == 0 ? 0 : salary * hours/w.product_created + val_material_used/w.product_created);

            //add money to employee
            account acc = getAccount(c, Guid.Parse(c.default_account));
            transaction t = new transaction();
            t.Date = dt;
            t.id = Guid.NewGuid().ToString();
            // Salary is booked as a negative Salary transaction, e.g. 5 per hour for 8 hours gives
            // -40, with the employee id in info.
            t.Type = transaction_type.Salary;
            t.Value = -salary * hours;
            t.info = e.id;
            acc.transaction_list.Add(t);
        }

        /// <summary>
        /// Sums the productivity figures of this employee's work records on the calendar day of dt.
        /// </summary>
        public double getEmployeeProductivity(company c, employee e, DateTime dt)
        {
            // The window runs from midnight to the last tick of the same day (one day minus one
            // tick), so a record at exactly midnight of the next day is not counted.
            DateTime dt1 = new DateTime(dt.Year, dt.Month, dt.Day,0,0,0);
            DateTime dt2 = new DateTime(dt.Year, dt.Month, dt.Day);
            dt2 = dt2.AddDays(1);
            dt2 = dt2.AddTicks(-1);
            var pqs = 
                from w in c.work_list
                where
                    w.date >= dt1 && w.date <= dt2 && w.employee==e.id
                select w.productivity;

            return pqs.Sum();
        }

        /// <summary>
        /// Same day window as getEmployeeProductivity, but sums the units produced instead of the
        /// productivity figures.
        /// </summary>
        public double getEmployeeProduct(company c, employee e, DateTime dt)
        {
            DateTime dt1 = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            DateTime dt2 = new DateTime(dt.Year, dt.Month, dt.Day);
            dt2 = dt2.AddDays(1);
            dt2 = dt2.AddTicks(-1);
            var pqs =
                from w in c.work_list
                where
                    w.date >= dt1 && w.date <= dt2 && w.employee == e.id
                select w.product_created;

            return pqs.Sum();
        }

        #endregion

        #region Account zone

        /// <summary>
        /// Adjusts the first account of the company in currency cur; getAccount returns null when
        /// there is none.
        /// </summary>
        public void adjustAccount(company comp, string cur, double new_value)
        {
            account acc = getAccount(comp, cur);
            adjustAccount(acc, new_value);
        }

        /// <summary>
        /// Adds an Adjust transaction for the difference so the balance becomes new_value. Example:
        /// balance 100, new value 80 records -20.
        /// </summary>
        public void adjustAccount(account acc, double new_value)
        {
            // The balance is read before the new transaction is added, so the difference is taken
            // against the old total.
            double old_val= getAccountValue(acc);
            transaction t = new transaction();
            t.Date = DateTime.Now;
            t.id = Guid.NewGuid().ToString();
            t.Type = transaction_type.Adjust;
            t.Value = new_value - old_val;
            acc.transaction_list.Add(t);
        }

        /// <summary>
        /// The opening balance is stored as an Adjust transaction, since an account balance is
        /// always the sum of its transactions.
        /// </summary>
        public account addAccount(company comp, string cur, double base_value)
        {
            account acc = new account();
            acc.id = Guid.NewGuid().ToString();
            acc.name = "Account " + cur;
            acc.currency = cur;

            transaction t = new transaction();
            t.Date = DateTime.Now;
            t.id = Guid.NewGuid().ToString();
            t.Type = transaction_type.Adjust;
            t.Value = base_value;
            acc.transaction_list.Add(t);

            comp.account_list.Add(acc);
            return acc;
        }

        /// <summary>
        /// Same as the company overload, but the account belongs to the organisation itself.
        /// </summary>
        public account addAccount(organisation org, string cur, double base_value)
        {
            account acc = new account();
            acc.id = Guid.NewGuid().ToString();
            acc.name = "Account " + cur;
            acc.currency = cur;

            transaction t = new transaction();
            t.Date = DateTime.Now;
            t.id = Guid.NewGuid().ToString();
            t.Type = transaction_type.Adjust;
            t.Value = base_value;
            acc.transaction_list.Add(t);

            org.account_list.Add(acc);
            return acc;
        }

        /// <summary>
        /// Matches on the string form of the Guid, which agrees with how ids are created here;
        /// returns null when no account matches.
        /// </summary>
        public account getAccount(company comp, Guid account_id)
        {
            foreach (account a in comp.account_list)
            {
                if (a.id == account_id.ToString())
                    return a;
            }
            return null;
        }

        /// <summary>
        /// Returns the first account in currency curr, or null; a company holding two accounts in
        /// one currency is always resolved to the earlier one.
        /// </summary>
        public account getAccount(company comp, string curr)
        {
            foreach (account a in comp.account_list)
            {
                if (a.currency == curr)
                    return a;
            }
            return null;
        }

        /// <summary>
        /// Organisation-level accounts only, matched on the string form of the Guid; returns null
        /// if none matches.
        /// </summary>
        public account getAccount(organisation org, Guid account_id)
        {
            foreach (account a in org.account_list)
            {
                if (a.id == account_id.ToString())
                    return a;
            }
            return null;
        }

        /// <summary>
        /// First organisation-level account in currency curr, or null.
        /// </summary>
        public account getAccount(organisation org, string curr)
        {
            foreach (account a in org.account_list)
            {
                if (a.currency == curr)
                    return a;
            }
            return null;
        }

        /// <summary>
        /// Appends t to the first account in currency curr. When the company has no such account,
        /// the transaction is dropped without notice.
        /// </summary>
        public void addTransaction(company comp, string curr, transaction t)
        {
            foreach (account a in comp.account_list)
            {
                if (a.currency == curr)
                {
                    a.transaction_list.Add(t);
                    return;
                }
            }
        }

        /// <summary>
        /// Balance is the plain sum of every transaction, whatever its date or type.
        /// </summary>
        public double getAccountValue(account acc)
        {
            double ret_value = 0;
            foreach (transaction t in acc.transaction_list)
            {
                ret_value += t.Value;
            }
            return ret_value;
        }

        /// <summary>
        /// Balance at the end of the calendar day of dt: every transaction up to the last tick of
        /// that day is included, whatever its time.
        /// </summary>
        public double getAccountValue(account acc, DateTime dt)
        {
            DateTime dt2 = new DateTime(dt.Year, dt.Month, dt.Day);
            dt2 = dt2.AddDays(1);
            dt2 = dt2.AddTicks(-1);
            var vals = 
                from t in acc.transaction_list
                where t.Date <= dt2
                select t.Value;

            return vals.Sum();
        }

        /// <summary>
        /// Sums the transactions whose full date and time fall between dt_deb and dt_fin, both ends
        /// included, without rounding to days.
        /// </summary>
        public double getAccountValue(account acc, DateTime dt_deb, DateTime dt_fin)
        {
            var vals = 
                from t in acc.transaction_list
                where t.Date >= dt_deb && t.Date <= dt_fin
                select t.Value;

            return vals.Sum();
        }

        /// <summary>
        /// Sums the sold volume of Sell transactions between the two calendar days inclusive;
        /// times are ignored and transactions without a volume are skipped.
        /// </summary>
        public double getAccountSellVolumeValue(account acc, DateTime dt_deb, DateTime dt_fin)
        {
            var vals =
                from t in acc.transaction_list
                where  
                    t.Date.Date >= dt_deb.Date && t.Date.Date <= dt_fin.Date &&
                    t.Type == transaction_type.Sell && t.Volume.HasValue
                select t.Volume.Value;

            return vals.Sum();
        }

        /// <summary>
        /// Sums the money of Sell transactions between the two calendar days inclusive; times are
        /// ignored, so passing the same day twice gives that day's total.
        /// </summary>
        public double getAccountSellValue(account acc, DateTime dt_deb, DateTime dt_fin)
        {
            var vals =
                from t in acc.transaction_list
                where
                    t.Date.Date >= dt_deb.Date && t.Date.Date <= dt_fin.Date &&
                    t.Type == transaction_type.Sell 
                select t.Value;

            return vals.Sum();
        }

        #endregion

        #region Shops zone

        /// <summary>
        /// Creates a shop for currency cur and adds it to the company even if one already exists
        /// for that currency. A starting lot is made only for a positive base_shop_stock, with zero
        /// production cost.
        /// </summary>
        public shop addShop(company comp, string cur, double base_shop_stock)
        {
            shop s = new shop();
            s.currency = cur;

            if (base_shop_stock > 0)
            {
                shop_stock sts = new shop_stock();
                sts.date = DateTime.Now;
                sts.production_cost = 0;
                sts.volume_in = base_shop_stock;
                s.stocks.Add(sts);
            }

            comp.shops.Add(s);
            return s;
        }

        /// <summary>
        /// Moves volume units from company product stock into the first shop in currency cur, as a
        /// new lot priced at unit_price. The units leave the company stock oldest lot first through
        /// useStock.
        /// </summary>
        public void addToShop(company comp, string cur, double volume, double unit_price)
        {
            foreach (shop s in comp.shops)
            {
                if (s.currency == cur)
                {
                    shop_stock st = new shop_stock();
                    st.date = DateTime.Now;
                    st.employee = null;
                    st.production_cost = 0;
                    st.unit_price = unit_price;
                    st.volume_in = volume;
                    st.volume_out = 0;

                    s.stocks.Add(st);
                    useStock(comp, volume);

                    return;
                }
            }

            //si le shop n'est pas encore ouvert, on le crée et on recommence
            shop new_s = new shop();
            // With no shop in this currency yet, one is added before the recursive call, so the
            // second call finds it and the recursion stops after one level.
            new_s.currency = cur;
            comp.shops.Add(new_s);
            addToShop(comp, cur, volume, unit_price);
        }

        /// <summary>
        /// Close a shop, remove stock and add to company stock
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="cur"></param>
        public void removeFromShop(company comp, string cur)
        {
            // Each shop in this currency is emptied of unsold units, and those units are given
            // back to the company product stock.
            foreach(shop shp in comp.shops){
                if (shp.currency == cur)
                {
                    double newVolumeProduct = 0;
                    // Only lots with units still unsold are picked up, oldest first.
                    var stockShops =
                        from ss in shp.stocks
                        where ss.volume_out < ss.volume_in
                        orderby ss.date
                        select ss;

                    // ToList takes a copy because lots are removed from shp.stocks inside the
                    // loop, and changing the list while the query enumerates it would throw.
                    foreach (shop_stock ss in stockShops.ToList())
                    {
                        // A partly sold lot stays as a record of its sales: volume_in is cut down
                        // to volume_out, so it holds nothing unsold. A lot with nothing sold is
                        // removed outright.
                        if (ss.volume_out > 0)
                        {
                            newVolumeProduct += ss.volume_in - ss.volume_out;
                            ss.volume_in = ss.volume_out;
                        }
                        else
                        {
                            newVolumeProduct += ss.volume_in;
                            shp.stocks.Remove(ss);
                        }
                    }

                    // now re-distribute newVolume in the company stock
                    if (newVolumeProduct > 0)
                    {
                        // Returned units are put back by lowering volume_out on the newest
                        // consumed product lots first.
                        var stockProducts =
                            from st in comp.company_stock
                            where st.volume_out > 0
                            orderby st.date descending
                            select st;
                        foreach (stock s in stockProducts)
                        {
                            // Example: 7 units returned, the newest lot has volume_out 4, so it
                            // goes to 0 and 3 remain; the next lot has volume_out 10, so it drops
                            // to 7 and the loop stops.
                            if (s.volume_out > newVolumeProduct)
                            {
                                s.volume_out -= newVolumeProduct;
                                break;
                            }
                            else
                            {
                                newVolumeProduct -= s.volume_out;
                                s.volume_out = 0;
                            }
                        }
                    }
                }
            }
 
        }
        /// <summary>
        /// Retourn la valeur de stock dans un shop
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="cur"></param>
        /// <returns></returns>
        public double getShopValue(company comp, string cur)
        {
            // Adds up the stock value of every shop in currency cur; 0 if there is none.
            double value = 0;
            foreach (shop s in comp.shops)
            {
                if (s.currency == cur)
                {
                    value += getShopValue(s);
                }
            }
            return value;
        }

        /// <summary>
        /// First shop in currency cur, or null.
        /// </summary>
        public shop getShop(company c, string cur)
        {
            foreach (shop shp in c.shops)
            {
                if (shp.currency == cur)
                    return shp;
            }
            return null;
        }

        /// <summary>
        /// Unsold units of each lot times that lot's unit price, e.g. 3 left at 4 and 2 left at 5
        /// gives 22.
        /// </summary>
        public double getShopValue(shop s)
        {
            double value = 0;
            foreach (shop_stock ss in s.stocks)
            {
                value += ( ss.volume_in - ss.volume_out) * ss.unit_price;
            }
            return value;
        }

        /// <summary>
        /// The current price is the unit price of the newest lot by date; a shop with no lots gives
        /// 0.
        /// </summary>
        public double getShopPrice(shop s)
        {
            var vals = 
                from ss in s.stocks
                orderby ss.date descending
                select ss.unit_price;

            if (vals.Count() == 0) return 0;
            return vals.First();
        }

        /// <summary>
        /// Price of the first shop in currency cur, or 0 when there is none.
        /// </summary>
        public double getShopPrice(company c, string cur)
        {
            foreach(shop s in c.shops)
            {
                if (s.currency == cur)
                    return getShopPrice(s);
            }
            return 0;
        }

        /// <summary>
        /// Uses the currency of the company's default account to pick the shop.
        /// </summary>
        public double getShopPrice(company c)
        {
            return getShopPrice(c,getAccount(c,Guid.Parse(c.default_account)).currency);
        }

        /// <summary>
        /// Unsold units summed over every lot of every shop in currency cur.
        /// </summary>
        public double getShopStock(company comp, string cur)
        {
            double volume = 0;
            foreach (shop s in comp.shops)
            {
                if (s.currency == cur)
                {
                    foreach (shop_stock ss in s.stocks)
                    {
                        volume += ss.volume_in - ss.volume_out;
                    }
                }
            }
            return volume;
        }

        /// <summary>
        /// Sells the oldest lots first and records one Sell transaction on the cur account.
        /// Its Volume is what was actually sold: requesting 10 with only 6 in the shop records 6.
        /// </summary>
        public void sellShop(company comp, string cur, double volume)
        {
            // Each shop in currency cur is sold from separately: the requested volume is reset for
            // each shop, and each one books its own Sell transaction.
            foreach (shop s in comp.shops)
            {
                double productVolume = volume;
                double value_sell=0;
                if (s.currency == cur)
                {
                    var orderStock = s.stocks
                        .Where(ss => ss.volume_out < ss.volume_in)
                        .OrderBy(ss => ss.date);

                    // Lots are sold oldest first, each at its own unit price. Example: 4 left at 2
                    // then 10 at 3, selling 6 gives 8 + 6 = 14.
                    foreach (shop_stock os in orderStock)
                    {
                        if (os.volume_in - os.volume_out >= productVolume)
                        {
                            os.volume_out += productVolume;
                            value_sell += productVolume * os.unit_price;
                            productVolume = 0;
                            break;
                        }
                        value_sell += (os.volume_in - os.volume_out)*os.unit_price;
                        productVolume -= os.volume_in - os.volume_out;
                        os.volume_out = os.volume_in;
                    }


                    //sell trasaction
                    transaction t = new transaction();
                    t.Date = DateTime.Now;
                    t.id = Guid.NewGuid().ToString();
                    t.Type = transaction_type.Sell;
                    t.Value = value_sell;
                    t.info = null;
                    // productVolume ends as the unsold remainder, so this difference is the volume
                    // actually sold.
                    t.Volume = volume - productVolume;
                    // Goes through addTransaction, which books the sale on the first account in
                    // cur and drops it if the company has no such account.
                    addTransaction(comp, cur, t);
                }
            }
        }

        #endregion

        #region Currency zone

        /// <summary>
        /// Converts an amount to GLD with the newest rate by date for that currency. GLD amounts
        /// are returned unchanged, and an unknown currency gives NaN, which propagates through any
        /// sum it enters.
        /// </summary>
        public double currencyToGOLD(currency_list cl, string fromCurrency, double val)
        {
            if (fromCurrency == "GLD") return val;
            foreach(currency c in cl.currencies){
                if (c.short_name == fromCurrency)
                {
                    var vals = 
                        from cv in c.values_list
                            orderby cv.date descending
                            select cv;
                    // First throws when the currency has no values at all, so each listed currency
                    // needs at least one value.
                    currency_value cvattr = vals.First();
                    return val *  cvattr.value;
                }
            }
            return Double.NaN;
        }

        /// <summary>
        /// Updates cl in place: for each listed code other than GLD it fetches the rate against
        /// GOLD and appends it only if it differs from the last stored value. Every new value in
        /// one run carries the same timestamp.
        /// </summary>
        public void refreshCurrencies(ref currency_list cl, updateCaller updCaller)
        {
            DateTime dat = DateTime.Now;
            solsaLia.eApi.api eApi = new solsaLia.eApi.api();
            foreach (string cur in m_currency_code_list)
            {
                if (cur != "GLD")
                {
                    if (updCaller != null) updCaller(cur);
                    Console.WriteLine("Loading " + cur);
                    currency c = getCurrency(cl, cur);
                    // A currency seen for the first time keeps old_val at -1, so its first fetched
                    // rate is stored unless the rate is exactly -1.
                    double old_val = -1;
                    if (c == null)
                    {
                        c = new currency();
                        c.short_name = cur;
                        cl.currencies.Add(c);
                    }
                    else
                        old_val = getLastCurrencyValue(c).value;

                    double new_val = 0;
                    new_val = eApi.currency_getRate(cur, "GOLD");

                    // Compares exact doubles, so any difference in the rate, however small, adds a
                    // new entry.
                    if (old_val != new_val)
                    {
                        currency_value cv = new currency_value();
                        cv.date = dat;
                        cv.value = new_val;
                        c.values_list.Add(cv);
                        Console.WriteLine("    " + cv.value.ToString());
                    }
                    else
                        Console.WriteLine("    No Change");

                }
                else
                {
                    // GLD is never fetched; it is given a single value of 1 the first time it
                    // appears, so currencyToGOLD and getLastCurrencyValue always find a value for
                    // it.
                    currency c = getCurrency(cl, cur);
                    if (c == null)
                    {
                        c = new currency();
                        c.short_name = cur;
                        cl.currencies.Add(c);
                        
                        currency_value cv = new currency_value();
                        cv.date = dat;
                        cv.value = 1;
                        c.values_list.Add(cv);
                    }
                }
            }

        }

        /// <summary>
        /// First currency with this short name, or null.
        /// </summary>
        public currency getCurrency(currency_list cl, string sName)
        {
            foreach (currency c in cl.currencies)
            {
                if (c.short_name == sName)
                    return c;             
            }

            return null;
        }

        /// <summary>
        /// Newest value by date; First throws if the currency has no values.
        /// </summary>
        public currency_value getLastCurrencyValue(currency c)
        {
            var vals = 
                from cv in c.values_list
                orderby cv.date descending
                select cv;

            return vals.First();
        }


        #endregion

        #region Chart Value

        /// <summary>
        /// One point per day from the same day one month back to today, both ends included. Each
        /// point sums the end-of-day balances of the organisation's own accounts and of every
        /// company account, converted to GLD. The newest rate is applied to every day, not the rate
        /// in force on that day.
        /// </summary>
        public List<ChartItem> getOrganisationChartValue(organisation o, currency_list cl)
        {
            List<ChartItem> retlist = new List<ChartItem>();
            DateTime maxDate = DateTime.Now.Date;
            DateTime minDate = maxDate.AddMonths(-1);
            for (DateTime dt = minDate; dt <= maxDate; dt = dt.AddDays(1))
            {
                double val_GOLD = 0;
                foreach(account acc in o.account_list)
                {
                    double val_d = 0;
                    val_d += getAccountValue(acc, dt);
                    if (acc.currency != "GLD")
                        val_GOLD += currencyToGOLD(cl, acc.currency, val_d);
                    else
                        val_GOLD += val_d;
                }

                foreach (company comp in o.company_list)
                {
                    foreach (account acc in comp.account_list)
                    {
                        double val_d = 0;
                        val_d += getAccountValue(acc, dt);
                        if (acc.currency != "GLD")
                            val_GOLD += currencyToGOLD(cl, acc.currency, val_d);
                        else
                            val_GOLD += val_d;
                    }
                }
                ChartItem ci = new ChartItem();
                ci.date = dt;
                ci.volume = val_GOLD;
                retlist.Add(ci);
            }
            return retlist;
        }

        /// <summary>
        /// Daily GLD total of one company's accounts over the last month, converted at the newest
        /// rates.
        /// </summary>
        public List<ChartItem> getCompanyAccountChartValue(company c, currency_list cl)
        {
            List<ChartItem> retlist = new List<ChartItem>();
            DateTime maxDate = DateTime.Now.Date;
            DateTime minDate = maxDate.AddMonths(-1);
            for (DateTime dt = minDate; dt <= maxDate; dt = dt.AddDays(1))
            {
                    double val_GOLD = 0;
                    foreach (account acc in c.account_list)
                    {
                        double val_d = 0;
                        val_d += getAccountValue(acc, dt);
                        if (acc.currency != "GLD")
                            val_GOLD += currencyToGOLD(cl, acc.currency, val_d);
                        else
                            val_GOLD += val_d;
                    }
                    ChartItem ci = new ChartItem();
                    ci.date = dt;
                    ci.volume = val_GOLD;
                    retlist.Add(ci);
            }
            return retlist;
        }

        /// <summary>
        /// Like getOrganisationChartValue, but only the organisation-level accounts are counted,
        /// not those of its companies.
        /// </summary>
        public List<ChartItem> getOrganisationAccountChartValue(organisation o, currency_list cl)
        {
            List<ChartItem> retlist = new List<ChartItem>();
            DateTime maxDate = DateTime.Now.Date;
            DateTime minDate = maxDate.AddMonths(-1);
            for (DateTime dt = minDate; dt <= maxDate; dt = dt.AddDays(1))
            {
                double val_GOLD = 0;
                foreach(account acc in o.account_list){
                    double val_d = 0;
                    val_d += getAccountValue(acc, dt);
                    if (acc.currency != "GLD")
                        val_GOLD += currencyToGOLD(cl,acc.currency, val_d);
                    else
                        val_GOLD += val_d;
                }
                ChartItem ci = new ChartItem();
                ci.date = dt;
                ci.volume = val_GOLD;
                retlist.Add(ci);
            }
            return retlist;
        }

        /// <summary>
        /// Daily end-of-day balance of a single account over the last month, converted to GLD at
        /// the newest rate.
        /// </summary>
        public List<ChartItem> getAccountChartValue(account acc, currency_list cl)
        {
            List<ChartItem> retlist = new List<ChartItem>();
            DateTime maxDate = DateTime.Now.Date;
            DateTime minDate = maxDate.AddMonths(-1);
            for (DateTime dt = minDate; dt <= maxDate; dt = dt.AddDays(1))
            {
                double val_GOLD = 0;
                double val_d = 0;
                val_d += getAccountValue(acc, dt);
                if (acc.currency != "GLD")
                    val_GOLD += currencyToGOLD(cl, acc.currency, val_d);
                else
                    val_GOLD += val_d;

                ChartItem ci = new ChartItem();
                ci.date = dt;
                ci.volume = val_GOLD;
                retlist.Add(ci);
            }
            return retlist;
        }


        /// <summary>
        /// Daily sum of the employee's productivity figures over the last month, using
        /// getEmployeeProductivity for each day.
        /// </summary>
        public List<ChartItem> getEmployeeProductivityChartValue(company c, employee e)
        {
            List<ChartItem> retlist = new List<ChartItem>();
            DateTime maxDate = DateTime.Now.Date;
            DateTime minDate = maxDate.AddMonths(-1);
            for (DateTime dt = minDate; dt <= maxDate; dt = dt.AddDays(1))
            {
                double val_prod = 0;
                val_prod = getEmployeeProductivity(c, e, dt);
                ChartItem ci = new ChartItem();
                ci.date = dt;
                ci.volume = val_prod;
                retlist.Add(ci);
            }
            return retlist;
        }


        /// <summary>
        /// Daily units produced by the employee over the last month, using getEmployeeProduct for
        /// each day.
        /// </summary>
        public List<ChartItem> getEmployeeProductChartValue(company c, employee e)
        {
            List<ChartItem> retlist = new List<ChartItem>();
            DateTime maxDate = DateTime.Now.Date;
            DateTime minDate = maxDate.AddMonths(-1);
            for (DateTime dt = minDate; dt <= maxDate; dt = dt.AddDays(1))
            {
                double val_prod = 0;
                val_prod = getEmployeeProduct(c, e, dt);
                ChartItem ci = new ChartItem();
                ci.date = dt;
                ci.volume = val_prod;
                retlist.Add(ci);
            }
            return retlist;
        }

        /// <summary>
        /// Daily money from sales over the last month, read from Sell transactions on the company's
        /// first account in the shop's currency.
        /// </summary>
        public List<ChartItem> getShopSellChartValue(company c, shop s)
        {
            List<ChartItem> retlist = new List<ChartItem>();
            DateTime maxDate = DateTime.Now.Date;
            DateTime minDate = maxDate.AddMonths(-1);
            // The account is found once by currency, so sales of every shop sharing this currency
            // show in the same series.
            account acc = getAccount(c, s.currency);
            for (DateTime dt = minDate; dt <= maxDate; dt = dt.AddDays(1))
            {
                double val_sell = 0;
                val_sell = getAccountSellValue(acc, dt, dt);
                ChartItem ci = new ChartItem();
                ci.date = dt;
                ci.volume = val_sell;
                retlist.Add(ci);
            }
            return retlist;
        }

        /// <summary>
        /// Daily volume sold, read from the Volume of Sell transactions on the account in the
        /// shop's currency.
        /// </summary>
        public List<ChartItem> getShopSellVolumeChartValue(company c, shop s)
        {
            List<ChartItem> retlist = new List<ChartItem>();
            DateTime maxDate = DateTime.Now.Date;
            DateTime minDate = maxDate.AddMonths(-1);
            // As in getShopSellChartValue, all shops in this currency share one account, so their
            // volumes are added together.
            account acc = getAccount(c, s.currency);
            for (DateTime dt = minDate; dt <= maxDate; dt = dt.AddDays(1))
            {
                double val_vol = 0;
                val_vol = getAccountSellVolumeValue(acc, dt, dt);
                ChartItem ci = new ChartItem();
                ci.date = dt;
                ci.volume = val_vol;
                retlist.Add(ci);
            }
            return retlist;
        }

        #endregion
    }
}
