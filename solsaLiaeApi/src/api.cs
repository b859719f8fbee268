/*
 * Talks to a remote XML feed over HTTP and turns its answers into the program's own objects:
 * exchange rates, a whole company with accounts, shops, stocks and employees, market offers,
 * citizen details and employee id lists. Every public method builds a feed URL, waits up to one
 * minute for the response, loads it into an XmlDocument with external resolving turned off, then
 * reads nodes by XPath. loadCompanyFromWeb fetches the country list before the company, because
 * country ids in the company feed are only turned into currencies through that list. The class
 * keeps no state between calls, so methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using solsaLia.eObj;
using System.Net;
using System.Xml;
using solsaLia.eRules;


namespace solsaLia.eApi
{
    /// <summary>
    /// Stateless client for the feed; each call opens its own requests, so instances can be reused
    /// or discarded freely.
    /// </summary>
    public class api
    {
        /// <summary>
        /// Progress callback for loadCompanyFromWeb: it receives a short status text before each
        /// slow step and an empty string when loading is done.
        /// </summary>
        public delegate void updateCaller(String action);

        /// <summary>
        /// Execute a request to eApi to obtain the best exchange rate
        /// </summary>
        /// <param name="fromCurrency">selling currency</param>
        /// <param name="toCurrency">buying Currency</param>
        /// <returns>Return the best exchange rate</returns>
        public Double currency_getRate(String fromCurrency, String toCurrency)
        {

            // The reader fetches the URL itself, so this method has no explicit timeout, unlike
            // the other methods, and a network failure propagates unwrapped.
            XmlTextReader myXML = new XmlTextReader("http://api.erepublik.com/v2/feeds/exchange/" + fromCurrency + "/" + toCurrency);
            // Clearing the resolver stops the reader from fetching external resources such as DTDs
            // referenced by the response.
            myXML.XmlResolver = null;
            XmlDocument myXMLQuery = new XmlDocument();
            myXMLQuery.Load(myXML);
            myXML.Close();

            XmlNodeList myNodesList;

            myNodesList = myXMLQuery.SelectNodes("offers/offer/exchange-rate");
            // Starts at Double.MaxValue so any parsed rate is lower; with no offer nodes the
            // method returns Double.MaxValue itself. Example: rates 0.52, 0.47 and 0.50 give 0.47.
            double MinRate = Double.MaxValue;
            foreach (XmlNode ExchangeNode in myNodesList)  //search best rate
            {
                // Invariant culture makes "0.47" parse with a dot decimal separator whatever the
                // machine's locale.
                double TestRate = Double.Parse(ExchangeNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                if (TestRate < MinRate) MinRate = TestRate;
            }
            return MinRate;
        }

        /// <summary>
        /// Request eAPI to get informations about a company
        /// </summary>
        /// <param name="company_id">Api identifier of the company</param>
        /// <param name="caller">Delegate to call back for party action / Can be NULL</param>
        /// <returns>Return a new company object</returns>
        public solsaLia.eObj.company loadCompanyFromWeb(String company_id, updateCaller caller)
        {
            // Any failure below, including a missing XML node (null InnerText access) or a bad
            // number, is rethrown as the same "does not respond" Exception.
            try
            {
                // en-US parsing keeps dot decimals stable regardless of the current culture.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

                // Get Countries
                if (caller != null) caller("Loading Countries. It may take 1min");
                // Countries are loaded first because the company country and each export licence
                // country are matched against this list to find their currency.
                System.Net.HttpWebRequest myCountryHttpWebRequest = (HttpWebRequest)WebRequest.Create("http://api.erepublik.com/v2/feeds/countries");
                // Timeout bounds GetResponse and ReadWriteTimeout bounds reads from the response
                // stream, both in milliseconds.
                myCountryHttpWebRequest.Timeout = 60000; //1min
                myCountryHttpWebRequest.ReadWriteTimeout = 60000; //1min

                HttpWebResponse myCountryHttpWebResponse = (HttpWebResponse)myCountryHttpWebRequest.GetResponse();

                System.Xml.XmlTextReader myCountryXML = new System.Xml.XmlTextReader(myCountryHttpWebResponse.GetResponseStream());
                myCountryXML.XmlResolver = null;
                System.Xml.XmlDocument CountryXML = new System.Xml.XmlDocument();
                CountryXML.Load(myCountryXML);
                myCountryXML.Close();

                // Get Company

                if (caller != null) caller("Loading Company. It may take 1min");
                
                System.Net.HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create("http://api.erepublik.com/v2/feeds/companies/" + company_id);
                myHttpWebRequest.Timeout = 60000; //1min
                myHttpWebRequest.ReadWriteTimeout = 60000; //1min

                HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();

                System.Xml.XmlTextReader myXML = new System.Xml.XmlTextReader(myHttpWebResponse.GetResponseStream());
                myXML.XmlResolver = null;
                System.Xml.XmlDocument myXMLQuery = new System.Xml.XmlDocument();


                myXMLQuery.Load(myXML);
                myXML.Close();

                XmlNode myNode;

                if (caller != null) caller("Processing Company");

                company comp = new company();

                // id is a fresh local key; api_id keeps the feed's company id for later requests.
                comp.id = Guid.NewGuid().ToString();
                comp.api_id = company_id;

                myNode = myXMLQuery.SelectSingleNode("company/name");
                comp.name = myNode.InnerText;

                myNode = myXMLQuery.SelectSingleNode("company/industry/id");
                comp.type = this.getCompanyTypeFromApiId(myNode.InnerText);

                comp.customized_point = 0;
                Dictionary<String, String> customPointsTab = new Dictionary<string, string>();
                myNode = myXMLQuery.SelectSingleNode("company/customization");
                foreach (XmlNode myCustomizationNode in myNode.ChildNodes)
                {
                    // Empty customization values are skipped in the sum but still recorded by name
                    // below; a duplicate element name would make Add throw.
                    if (myCustomizationNode.InnerText != "") comp.customized_point += int.Parse(myCustomizationNode.InnerText, ci);
                    customPointsTab.Add(myCustomizationNode.Name, myCustomizationNode.InnerText);
                }
                // Example: all customization values empty or zero leave the sum at 0, which is
                // then forced to 1; any non-zero sum is kept as is.
                if (comp.customized_point == 0) comp.customized_point = 1; //oblige to not get a min Level of 1 to the company

                comp.customized_level = 0;
                myNode = myXMLQuery.SelectSingleNode("company/customization-level");
                // Parsed with the current culture, not ci, and throws if the node is missing or
                // empty.
                comp.customized_level = int.Parse(myNode.InnerText);

                //add GLD account
                account myAccountGLD = new account();
                myAccountGLD.id = Guid.NewGuid().ToString();
                myAccountGLD.currency = "GLD";
                myAccountGLD.name = "Account GLD";
                // Every company gets a GLD account, added before the licence accounts.
                comp.account_list.Add(myAccountGLD);

                // Set DefaultAccount
                myNode = myXMLQuery.SelectSingleNode("company/country/id");
                // The XPath predicate inserts the raw country id text, so the lookup finds the
                // country whose id child equals that number; no match makes the next line throw.
                myNode = CountryXML.SelectSingleNode("countries/country[id=" + myNode.InnerText + "]/currency");
                String countryCurrency = myNode.InnerText;

                // Set Accounts list  and shops for raw licence

                XmlNodeList exportList = myXMLQuery.SelectNodes("company/export-licenses/export-license/country/id");
                // Each export licence yields one account and one shop in that country's currency,
                // in feed order.
                foreach (XmlNode countryNode in exportList)
                {
                    String countryId = countryNode.InnerText;

                    myNode = CountryXML.SelectSingleNode("countries/country[id=" + countryId + "]/currency");
                    String currency = myNode.InnerText;

                    account myAccount = new account();
                    myAccount.id = Guid.NewGuid().ToString();
                    myAccount.name = "Account " + currency;
                    myAccount.currency = currency;

                    // Example: licences for two countries sharing the company's currency create
                    // two accounts in that currency, and the later one becomes default_account.
                    // With no matching licence, this loop assigns no default.
                    if (currency == countryCurrency) comp.default_account = myAccount.id;

                    comp.account_list.Add(myAccount);

                    shop myShop = new shop();
                    myShop.currency = currency;
                    comp.shops.Add(myShop);
                }

                //add material licence
                if (eRules.solsaLiaRules.isMaterialCompanyType(comp.type) == false)
                {
                    material_stock myStock = new material_stock();
                    myStock.material_type = eRules.solsaLiaRules.getCompanyRawType(comp.type);

                    myNode = myXMLQuery.SelectSingleNode("company/raw-materials-in-stock");
                    material myMaterial = new material();
                    myMaterial.date = DateTime.Now;
                    myMaterial.id = Guid.NewGuid().ToString();
                    // The feed only gives a quantity, so the stock enters as one lot dated now,
                    // with nothing used and no price.
                    myMaterial.volume_in = double.Parse(myNode.InnerText, ci);
                    myMaterial.volume_out = 0;
                    myMaterial.unit_price = 0;
                    myStock.materials.Add(myMaterial);

                    comp.material_list.Add(myStock);
                }
                //convert state to use
                comp.production_ratio = eRules.solsaLiaRules.getProductModifier(comp.type);

                //add production stock
                myNode = myXMLQuery.SelectSingleNode("company/stock");

                stock myProductionStock = new stock();
                // The current product stock enters the same way as the raw stock: one lot, nothing
                // sold, zero cost, dated now.
                myProductionStock.volume_in =  double.Parse(myNode.InnerText, ci);
                myProductionStock.volume_out = 0; 
                myProductionStock.production_cost = 0; 
                myProductionStock.date = DateTime.Now; 
                comp.company_stock.Add(myProductionStock);


                //add employee
                foreach (XmlNode myEmployeeNode in myXMLQuery.SelectNodes("company/employees/employee"))
                {
                    employee myEmployee = new employee();
                    myEmployee.id = Guid.NewGuid().ToString();
                    // Each employee node must have id and name children; a missing one throws and
                    // is wrapped by the catch below.
                    myEmployee.api_id = myEmployeeNode.SelectSingleNode("id").InnerText;
                    myEmployee.name = myEmployeeNode.SelectSingleNode("name").InnerText;
                    myEmployee.date_in = DateTime.Now;
                    comp.employee_list.Add(myEmployee);
                }

                // The empty string tells the caller to clear its status text.
                if (caller != null) caller(""); //clear action text

                return comp;
            }
            catch (Exception err)
            {
                // The original exception is only embedded as text and not attached as
                // InnerException, so callers receive a plain Exception whatever the cause.
                throw new Exception("eAPI does not respond\n[" + err.Source + "] " + err.Message + "\n[" + err.Source + "] " + err.InnerException);
            }

            
        }

        /// <summary>
        /// Return information about the company type and the customize asked area
        /// </summary>
        /// <param name="industry_id">Api company type</param>
        /// <param name="country_id">Country id where the company is in</param>
        /// <param name="customPointsTab">Customization values of the company, by name</param>
        /// <param name="volume">Amount of the offer found on the market</param>
        /// <param name="unit_price">Price of the offer found on the market</param>
        /// <returns>return false if the company type is not take into account</returns>
        public Boolean getMarketForCompany(String industry_id, String country_id, Dictionary<String, String> customPointsTab, out Double volume, out Double unit_price)
        {
            // Prices and amounts in the feed are parsed with dot decimals.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            // The out values are set first so they hold 0 on every return path, including the
            // early returns.
            volume = 0;
            unit_price = 0;

            // An unrecognized industry id maps to weapons here, yet the raw id is still what goes
            // into the URL.
            solsaLia.eObj.company_type_enum companyType = this.getCompanyTypeFromApiId(industry_id); //type of company

            // Placeholders are replaced in place; each unused attribute slot becomes an empty
            // string so the URL ends at the country id.
            String url = "http://api.erepublik.com/v2/feeds/market/<industry_id>/<country_id><attr_1><attr_2><attr_3><attr_4>";

            url = url.Replace("<industry_id>", industry_id);
            url = url.Replace("<country_id>", country_id);

            // The grain, iron, oil and stone types use no attributes. food adds the
            // company's "health" customization value as a path segment, so the dictionary must
            // contain that key, or a KeyNotFoundException is thrown. The other listed types use
            // no attributes either. Any type not listed returns before a request is sent.
            switch (companyType)
            {
                case solsaLia.eObj.company_type_enum.grain :
                    url = url.Replace("<attr_1>", "");
                    url = url.Replace("<attr_2>", "");
                    url = url.Replace("<attr_3>", "");
                    url = url.Replace("<attr_4>", "");
                    break;
                case solsaLia.eObj.company_type_enum.iron :
                    url = url.Replace("<attr_1>", "");
                    url = url.Replace("<attr_2>", "");
                    url = url.Replace("<attr_3>", "");
                    url = url.Replace("<attr_4>", "");
                    break;
                case solsaLia.eObj.company_type_enum.oil :
                    url = url.Replace("<attr_1>", "");
                    url = url.Replace("<attr_2>", "");
                    url = url.Replace("<attr_3>", "");
                    url = url.Replace("<attr_4>", "");
                    break;
                case solsaLia.eObj.company_type_enum.stone :
                    url = url.Replace("<attr_1>", "");
                    url = url.Replace("<attr_2>", "");
                    url = url.Replace("<attr_3>", "");
                    url = url.Replace("<attr_4>", "");
                    break;
                case solsaLia.eObj.company_type_enum.food :
                    // Example: industry "1", country "12" and a health value of "3" give the path
                    // market/1/12/3.
                    url = url.Replace("<attr_1>", "/" + customPointsTab["health"]);
                    url = url.Replace("<attr_2>", "");
                    url = url.Replace("<attr_3>", "");
                    url = url.Replace("<attr_4>", "");
                    break;
                case solsaLia.eObj.company_type_enum.defense_system :
                case solsaLia.eObj.company_type_enum.moving_tickets :
                case solsaLia.eObj.company_type_enum.house :
                case solsaLia.eObj.company_type_enum.weapons :
                case solsaLia.eObj.company_type_enum.hospital :
                    url = url.Replace("<attr_1>", "");
                    url = url.Replace("<attr_2>", "");
                    url = url.Replace("<attr_3>", "");
                    url = url.Replace("<attr_4>", "");
                    break;
                default :
                    return (false);
                
            }

            Console.WriteLine("Getting Market : " + url);

            System.Net.HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            myHttpWebRequest.Timeout = 60000; //1min
            myHttpWebRequest.ReadWriteTimeout = 60000; //1min

            // Network errors are not caught here and reach the caller unchanged.
            HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();

            System.Xml.XmlTextReader myXML = new System.Xml.XmlTextReader(myHttpWebResponse.GetResponseStream());
            myXML.XmlResolver = null;
            System.Xml.XmlDocument myXMLQuery = new System.Xml.XmlDocument();
            myXMLQuery.Load(myXML);
            myXML.Close();

            // Only the first offer in the feed is read for its price and amount. With no offer,
            // volume and unit_price stay 0.
            XmlNode myNode = myXMLQuery.SelectSingleNode("offers/offer");
            if (myNode == null) return (true);

            XmlNode myPriceNode = myNode.SelectSingleNode("price");

            // A missing price or amount node makes these lines throw after the request has
            // succeeded.
            unit_price = Double.Parse(myPriceNode.InnerText, ci);

            XmlNode myAmountNode = myNode.SelectSingleNode("amount");

            volume = Double.Parse(myAmountNode.InnerText, ci);

            return (true);

        }

        /// <summary>
        /// This maps the feed's industry id to the local company type. Any id not listed, including
        /// an empty string, falls back to weapons.
        /// </summary>
        private solsaLia.eObj.company_type_enum getCompanyTypeFromApiId(String id)
        {
            // Checks are plain string equality, so ids with spaces or leading zeros fall through
            // to the default.
            if (id == "1") return solsaLia.eObj.company_type_enum.food;
            if (id == "2") return solsaLia.eObj.company_type_enum.moving_tickets;
            if (id == "5") return solsaLia.eObj.company_type_enum.defense_system;
            if (id == "11") return solsaLia.eObj.company_type_enum.oil;
            if (id == "10") return solsaLia.eObj.company_type_enum.grain;
            if (id == "4") return solsaLia.eObj.company_type_enum.hospital;
            if (id == "14") return solsaLia.eObj.company_type_enum.iron;
            if (id == "3") return solsaLia.eObj.company_type_enum.house;
            if (id == "13") return solsaLia.eObj.company_type_enum.stone;
            if (id == "15") return solsaLia.eObj.company_type_enum.weapons;
            return (solsaLia.eObj.company_type_enum.weapons);
        }

        /// <summary>
        /// download information of a specific citizen ( if employee_id is empty : search with his name)
        /// </summary>
        /// <param name="employee_id">Api id of the employee</param>
        /// <param name="employee_name">Name of the employee</param>
        /// <returns></returns>
        public apiEmployee loadCitizenFromWeb(String employee_id, String employee_name)
        {
            String url = "";
            // A non-empty id wins; the name is used only when the id is exactly the empty string.
            if (employee_id != "") url = "http://api.erepublik.com/v2/feeds/citizens/" + employee_id;
            else url = "http://api.erepublik.com/v2/feeds/citizen_by_name/xml/" + System.Uri.EscapeDataString(employee_name);
            Console.WriteLine("Loading citizen " + employee_id + " : " + url);

            // Get Citizen

            System.Net.HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            // Unlike the company methods, network and parse errors here are not wrapped and
            // propagate as thrown.
            myHttpWebRequest.Timeout = 60000; //1min
            myHttpWebRequest.ReadWriteTimeout = 60000; //1min

            HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();

            System.Xml.XmlTextReader myXML = new System.Xml.XmlTextReader(myHttpWebResponse.GetResponseStream());
            myXML.XmlResolver = null;
            System.Xml.XmlDocument CitizenXML = new System.Xml.XmlDocument();
            CitizenXML.Load(myXML);
            myXML.Close();

            apiEmployee myEmployee = new apiEmployee();

            XmlNode myDataNode;
            myDataNode = CitizenXML.SelectSingleNode("citizen/avatar-link") ;
            // Each of the five fields is required; the first missing node makes the method return
            // null, for example when a name search finds no citizen.
            if (myDataNode == null) return null;
            myEmployee.avatar_link = myDataNode.InnerText ;
            myDataNode = CitizenXML.SelectSingleNode("citizen/name");
            if (myDataNode == null) return null;
            myEmployee.name = myDataNode.InnerText;
            myDataNode = CitizenXML.SelectSingleNode("citizen/level");
            if (myDataNode == null) return null;
            myEmployee.level = myDataNode.InnerText;
            myDataNode = CitizenXML.SelectSingleNode("citizen/wellness");
            if (myDataNode == null) return null;
            myEmployee.wellness = myDataNode.InnerText;
            myDataNode = CitizenXML.SelectSingleNode("citizen/id");
            if (myDataNode == null) return null;
            // Id is taken from the response rather than the argument, so a search by name still
            // fills it.
            myEmployee.Id = myDataNode.InnerText;

            Console.WriteLine("Citizen " + employee_id + " Loaded");

            return myEmployee;
        }

        /// <summary>
        /// return a list of employee ids of the specified company
        /// </summary>
        /// <param name="company_id">Api id of the company</param>
        /// <returns></returns>
        public List<string> loadCompanyEmployeeListFromWeb(String company_id)
        {
            // The list is created outside the try but is only returned on success; any failure
            // throws instead of returning a partial list.
            List<String> myList = new List<string>();
            try
            {
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

                // Fetches the same company feed as loadCompanyFromWeb but reads nothing except
                // employee ids.
                System.Net.HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create("http://api.erepublik.com/v2/feeds/companies/" + company_id);
                myHttpWebRequest.Timeout = 60000; //1min
                myHttpWebRequest.ReadWriteTimeout = 60000; //1min

                HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();

                System.Xml.XmlTextReader myXML = new System.Xml.XmlTextReader(myHttpWebResponse.GetResponseStream());
                myXML.XmlResolver = null;
                System.Xml.XmlDocument myXMLQuery = new System.Xml.XmlDocument();
       
                myXMLQuery.Load(myXML);
                myXML.Close();

                //add employee
                foreach (XmlNode myEmployeeNode in myXMLQuery.SelectNodes("company/employees/employee"))
                {
                    // Ids are kept in feed order as raw strings; duplicates are not removed, and
                    // an employee without an id child throws.
                    myList.Add(myEmployeeNode.SelectSingleNode("id").InnerText);                    
                }

                return myList;
            }
            catch (Exception err)
            {
                throw new Exception("eAPI does not respond\n[" + err.Source + "] " + err.Message + "\n[" + err.Source + "] " + err.InnerException);
            }
        }
    }

    /// <summary>
    /// Holds the citizen fields exactly as text from the feed; level and wellness are not parsed
    /// into numbers.
    /// </summary>
    public class apiEmployee
    {
        public String Id;
        public String name;
        public String avatar_link;
        public String level;
        public String wellness;
    }
}
