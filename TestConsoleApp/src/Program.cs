/*
 * Drives an eManager over XML files: Main loads a currency list from a relative path, passes it to
 * refreshCurrencies and writes it back to the same file. The other static methods either build
 * sample data in memory and save it, or load an organisation and run company operations on it.
 * Each method creates its own eManager, and the object it loads or builds is the state handed from
 * one call to the next.
 */
using System;
using System.Collections.Generic;
using solsaLia.eManager;
using solsaLia.eObj;

namespace TestConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            // The relative path is resolved against the process's working directory: two levels
            // up, then into the xml folder.
            refreshCurrency("..\\..\\xml\\currency.xml");
        }


        static void refreshCurrency(string filename)
        {
            eManager em = new eManager();
            currency_list cur_list = new currency_list();
            // The list is passed by ref so loadFile can fill or replace it before
            // refreshCurrencies sees it; the save then writes to the same filename it was read
            // from.
            em.loadFile(filename, ref cur_list);
            em.refreshCurrencies(ref cur_list, null);
            em.saveFile(filename, cur_list);
        }

        static void initCurrency(string filename)
        {
            currency_list cur_list = new currency_list();

            // Each currency gets a single value stamped with the current time before the list is
            // saved.
            currency cur = new currency();
            cur.short_name = "FRF";
            currency_value curval = new currency_value();
            curval.date = DateTime.Now;
            curval.value = 0.03;
            cur.values_list.Add(curval);
            cur_list.currencies.Add(cur);

            cur = new currency();
            cur.short_name = "SKK";
            curval = new currency_value();
            curval.date = DateTime.Now;
            curval.value = 0.024;
            cur.values_list.Add(curval);
            cur_list.currencies.Add(cur);

            eManager em = new eManager();
            em.saveFile(filename, cur_list);
        }

        static void job(string filename)
        {
            eManager em = new eManager();
            organisation org = new organisation();
            em.loadFile(filename, ref org);
            // These lookups use the same employee and company names that create_new_company
            // writes, so a file built by that method supplies them.
            employee emp = em.getEmployee(org, "Whilefork");
            company cmp = em.getCompany(org, "Whilecorp Food Company");
            em.buyMaterials(cmp, material_type_enum.Grain, 1000, 0.05);
            em.workEmployee(cmp, emp, DateTime.Today, 8, 330);
            double c1 = em.getStockCount(cmp);
            em.addToShop(cmp, "FRF", 100, 1);
            // The stock count is read again after addToShop, so c1 ends up holding the count after
            // the shop change.
            c1 = em.getStockCount(cmp);
            double c2 = em.getStockValue(cmp);
            double c3 = em.getMaterialCount(cmp, material_type_enum.Grain);
            em.removeFromShop(cmp, "FRF");
            em.saveFile(filename, org);
        }

        static void create_new_company(string filename)
        {
            organisation org = new organisation();
            company comp = new company();
            comp.name = "Whilecorp Food Company";
            comp.id = Guid.NewGuid().ToString();
            comp.type = company_type_enum.food;

            material_stock mat_stock = new material_stock();
            mat_stock.material_type = material_type_enum.Grain;
            // The Grain stock starts with an empty material list, and Grain is the material type
            // job later passes to buyMaterials.
            mat_stock.materials = new List<material>();
            comp.material_list.Add(mat_stock);

            account acc1 = new account();
            acc1.currency = "FRF";
            acc1.id = Guid.NewGuid().ToString();
            acc1.name = "Account FRF";
            // The default account points to acc1 by its generated id, which ties it to the FRF
            // account added to account_list.
            comp.default_account = acc1.id;
            comp.account_list.Add(acc1);

            account acc2 = new account();
            acc2.currency = "SKK";
            acc2.id = Guid.NewGuid().ToString();
            acc2.name = "Account SKK";
            comp.account_list.Add(acc2);

            employee emp = new employee();
            emp.id = Guid.NewGuid().ToString();
            emp.name = "Whilefork";
            emp.date_in = DateTime.Now;
            salary sal = new salary();
            sal.date = DateTime.Now;
            sal.value = 1.27;
            emp.salary_list.Add(sal);
            comp.employee_list.Add(emp);

            org.company_list.Add(comp);

            eManager em = new eManager();
            em.saveFile(filename, org);
        }
    }
}
