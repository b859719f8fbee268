/*
 * Defines a serializable data model for an organisation, its accounts with transactions, and its
 * companies, which hold accounts, employees, work records, material stocks, company stock and
 * shops. The classes are plain property bags over private fields, with no logic, so any rule
 * between members is left to the code that fills them. The System.Xml.Serialization and
 * DefaultValue attributes shape how XmlSerializer writes the objects and reads them back. Every
 * constructor that sets a field to match its DefaultValue attribute does so because the serializer
 * omits values equal to that default, so a value that was left out reads back unchanged.
 * Collection properties start as empty lists, and their setters store the caller's list reference,
 * so the caller and the object share one list.
 */
namespace solsaLia.eObj
{

	/// <summary>
	/// Root of the object tree: it owns the organisation-level accounts and the list of companies,
	/// and each company carries its own separate account list.
	/// </summary>
	public class organisation
	{
		
		private string idField;
		
		private int patch_levelField;
		
		private string api_idField;
		
		private string nameField;
		
		private System.Collections.Generic.List<account> account_listField;
		
		private System.Collections.Generic.List<company> company_listField;
		
		/// <summary>
		/// Creating both lists here lets callers and the serializer add items straight away without
		/// a null check, unless a setter later assigns null.
		/// </summary>
		public organisation()
		{
			this.company_listField = new System.Collections.Generic.List<company>();
			this.account_listField = new System.Collections.Generic.List<account>();
			this.patch_levelField = 0;
		}
		
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		/// <summary>
		/// XmlSerializer skips writing patch_level when it equals 0, and the constructor's 0
		/// restores it on read. A value of 3 is written and read back as 3, while 0 is simply
		/// absent from the XML.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int patch_level
		{
			get
			{
				return this.patch_levelField;
			}
			set
			{
				this.patch_levelField = value;
			}
		}
		
		public string api_id
		{
			get
			{
				return this.api_idField;
			}
			set
			{
				this.api_idField = value;
			}
		}
		
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}
		
		public System.Collections.Generic.List<account> account_list
		{
			get
			{
				return this.account_listField;
			}
			set
			{
				this.account_listField = value;
			}
		}
		
		public System.Collections.Generic.List<company> company_list
		{
			get
			{
				return this.company_listField;
			}
			set
			{
				this.company_listField = value;
			}
		}
	}


	/// <summary>
	/// Holds a currency code as free text beside a list of transactions; nothing here checks that
	/// the transactions share the account's currency.
	/// </summary>
	public class account
	{
		
		private string idField;
		
		private string nameField;
		
		private string currencyField;
		
		private System.Collections.Generic.List<transaction> transaction_listField;
		
		public account()
		{
			this.transaction_listField = new System.Collections.Generic.List<transaction>();
		}
		
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}
		
		public string currency
		{
			get
			{
				return this.currencyField;
			}
			set
			{
				this.currencyField = value;
			}
		}
		
		public System.Collections.Generic.List<transaction> transaction_list
		{
			get
			{
				return this.transaction_listField;
			}
			set
			{
				this.transaction_listField = value;
			}
		}
	}
	
	/// <summary>
	/// XmlSerializer writes these values as text using the member name, so renaming a member (for
	/// example Transfert) stops previously saved XML from loading.
	/// </summary>
	public enum transaction_type
	{
		
		Salary,
		
		Material,
		
		Sell,
		
		Transfert,
		
		Invest,
		
		Collect,
		
		Adjust,
		
		/// <summary>
		/// The XML text for this member contains a space, while the C# name does not; saved data
		/// must use "Gold buy" exactly.
		/// </summary>
		[System.Xml.Serialization.XmlEnumAttribute("Gold buy")]
		Goldbuy,
	}


	/// <summary>
	/// One movement on an account. Unlike the other classes here, its properties Date, Value,
	/// Volume and Type are capitalised, and these names become the XML element names.
	/// </summary>
	public class transaction
	{
		
		private string idField;
		
		private System.DateTime dateField;
		
		private double valueField;
		
		private System.Nullable<double> volumeField;
		
		private transaction_type typeField;
		
		private string infoField;
		
		public transaction()
		{
			// A new transaction starts with Volume 0, not null, so Volume is null only when
			// explicitly assigned or read back as nil.
			this.volumeField = 0D;
		}
		
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		public System.DateTime Date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}
		
		public double Value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
		
		/// <summary>
		/// Matches the constructor's 0. When Volume is 0 the element is omitted and reads back as
		/// 0, while a null Volume is handled separately from this default.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(0D)]
		public System.Nullable<double> Volume
		{
			get
			{
				return this.volumeField;
			}
			set
			{
				this.volumeField = value;
			}
		}
		
		public transaction_type Type
		{
			get
			{
				return this.typeField;
			}
			set
			{
				this.typeField = value;
			}
		}
		
		public string info
		{
			get
			{
				return this.infoField;
			}
			set
			{
				this.infoField = value;
			}
		}
	}
	
	/// <summary>
	/// Company kinds, serialized by member name. Four of them have same-named members in
	/// material_type_enum with different casing, but nothing here converts between the two enums.
	/// </summary>
	public enum company_type_enum
	{
		
		grain,
		
		oil,
		
		iron,
		
		stone,
		
		food,
		
		moving_tickets,
		
		weapons,
		
		house,
		
		defense_system,
		
		hospital,
	}


	/// <summary>
	/// A shop holds its own currency string and a list of shop_stock entries, which carry a unit
	/// price on top of the stock fields.
	/// </summary>
	public class shop
	{
		
		private string currencyField;
		
		private System.Collections.Generic.List<shop_stock> stocksField;
		
		public shop()
		{
			this.stocksField = new System.Collections.Generic.List<shop_stock>();
		}
		
		public string currency
		{
			get
			{
				return this.currencyField;
			}
			set
			{
				this.currencyField = value;
			}
		}
		
		public System.Collections.Generic.List<shop_stock> stocks
		{
			get
			{
				return this.stocksField;
			}
			set
			{
				this.stocksField = value;
			}
		}
	}

	/// <summary>
	/// XmlInclude lets XmlSerializer accept shop_stock objects where a stock is declared, such as
	/// in company.company_stock. It tags each such entry with its derived type so it reads back as
	/// shop_stock.
	/// </summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(shop_stock))]
	public class stock
	{
		
		private System.DateTime dateField;
		
		private string employeeField;
		
		private double volume_inField;
		
		private double volume_outField;
		
		private double production_costField;
		
		/// <summary>
		/// volume_in starts at 0 through the field default, and volume_out is set to 0 here
		/// explicitly. Neither has a DefaultValue attribute, so both are always written.
		/// </summary>
		public stock()
		{
			this.volume_outField = 0;
		}
		
		public System.DateTime date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}
		
		public string employee
		{
			get
			{
				return this.employeeField;
			}
			set
			{
				this.employeeField = value;
			}
		}
		
		public double volume_in
		{
			get
			{
				return this.volume_inField;
			}
			set
			{
				this.volume_inField = value;
			}
		}
		
		public double volume_out
		{
			get
			{
				return this.volume_outField;
			}
			set
			{
				this.volume_outField = value;
			}
		}
		
		public double production_cost
		{
			get
			{
				return this.production_costField;
			}
			set
			{
				this.production_costField = value;
			}
		}
	}
	
	/// <summary>
	/// Adds only a unit price to stock. Because of the XmlInclude on stock, instances may appear in
	/// both shop.stocks and company.company_stock.
	/// </summary>
	public class shop_stock : stock
	{
		
		private double unit_priceField;
		
		public double unit_price
		{
			get
			{
				return this.unit_priceField;
			}
			set
			{
				this.unit_priceField = value;
			}
		}
	}
	
	/// <summary>
	/// One batch of material with incoming and outgoing volume and a unit price.
	/// </summary>
	public class material
	{
		
		private string idField;
		
		private System.DateTime dateField;
		
		private double volume_inField;
		
		private double volume_outField;
		
		private double unit_priceField;
		
		/// <summary>
		/// Stored as a plain string; no shown code links it to a transaction object or checks that
		/// the id exists.
		/// </summary>
		private string transaction_idField;
		
		public material()
		{
			this.volume_outField = 0;
		}
		
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		public System.DateTime date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}
		
		public double volume_in
		{
			get
			{
				return this.volume_inField;
			}
			set
			{
				this.volume_inField = value;
			}
		}
		
		public double volume_out
		{
			get
			{
				return this.volume_outField;
			}
			set
			{
				this.volume_outField = value;
			}
		}
		
		public double unit_price
		{
			get
			{
				return this.unit_priceField;
			}
			set
			{
				this.unit_priceField = value;
			}
		}
		
		public string transaction_id
		{
			get
			{
				return this.transaction_idField;
			}
			set
			{
				this.transaction_idField = value;
			}
		}
	}
	
	/// <summary>
	/// Groups material batches under one material_type; nothing here prevents two material_stock
	/// entries in a company having the same type.
	/// </summary>
	public class material_stock
	{
		
		private System.Collections.Generic.List<material> materialsField;
		
		private material_type_enum material_typeField;
		
		public material_stock()
		{
			this.materialsField = new System.Collections.Generic.List<material>();
		}
		
		public System.Collections.Generic.List<material> materials
		{
			get
			{
				return this.materialsField;
			}
			set
			{
				this.materialsField = value;
			}
		}
		
		public material_type_enum material_type
		{
			get
			{
				return this.material_typeField;
			}
			set
			{
				this.material_typeField = value;
			}
		}
	}
	
	/// <summary>
	/// Material kinds are kept apart from company_type_enum, and their XML text is these exact
	/// capitalised names.
	/// </summary>
	public enum material_type_enum
	{
		
		Grain,
		
		Oil,
		
		Iron,
		
		Stone,
	}
	
	/// <summary>
	/// A record of one employee's work on a date. It has no constructor, so unset numbers stay 0
	/// and employee stays null. The employee link is a string, not an employee object.
	/// </summary>
	public class work
	{
		
		private string employeeField;
		
		private System.DateTime dateField;
		
		private int productivityField;
		
		private double product_createdField;
		
		/// <summary>
		/// An int, unlike product_created, which is a double, so material_used holds whole units
		/// only.
		/// </summary>
		private int material_usedField;
		
		private int hoursField;
		
		private double salaryField;
		
		public string employee
		{
			get
			{
				return this.employeeField;
			}
			set
			{
				this.employeeField = value;
			}
		}
		
		public System.DateTime date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}
		
		public int productivity
		{
			get
			{
				return this.productivityField;
			}
			set
			{
				this.productivityField = value;
			}
		}
		
		public double product_created
		{
			get
			{
				return this.product_createdField;
			}
			set
			{
				this.product_createdField = value;
			}
		}
		
		public int material_used
		{
			get
			{
				return this.material_usedField;
			}
			set
			{
				this.material_usedField = value;
			}
		}
		
		public int hours
		{
			get
			{
				return this.hoursField;
			}
			set
			{
				this.hoursField = value;
			}
		}
		
		public double salary
		{
			get
			{
				return this.salaryField;
			}
			set
			{
				this.salaryField = value;
			}
		}
	}
	
	/// <summary>
	/// One dated salary amount, collected in employee.salary_list.
	/// </summary>
	public class salary
	{
		
		private System.DateTime dateField;
		
		private double valueField;
		
		public System.DateTime date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}
		
		public double value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
	
	/// <summary>
	/// XmlInclude lets a person-typed slot hold an employee and still read it back as an employee;
	/// company.employee_list itself is typed as employee.
	/// </summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(employee))]
	public class person
	{
		
		private string idField;
		
		private string nameField;
		
		private string api_idField;
		
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}
		
		public string api_id
		{
			get
			{
				return this.api_idField;
			}
			set
			{
				this.api_idField = value;
			}
		}
	}
	
	/// <summary>
	/// Adds salary history, status flags and employment dates to person's id, name and api_id.
	/// </summary>
	public class employee : person
	{
		
		private System.Collections.Generic.List<salary> salary_listField;
		
		private System.Nullable<bool> fireableField;
		
		private System.Nullable<bool> lockedField;
		
		private System.Nullable<bool> deletedField;
		
		/// <summary>
		/// A plain DateTime, so an employee whose date_in is never set carries DateTime.MinValue
		/// rather than null.
		/// </summary>
		private System.DateTime date_inField;
		
		/// <summary>
		/// Nullable, so null can represent an employee with no end date, while date_in always has
		/// some value.
		/// </summary>
		private System.Nullable<System.DateTime> date_outField;
		
		public employee()
		{
			this.salary_listField = new System.Collections.Generic.List<salary>();
			// These three values match the DefaultValue attributes on the flags below, so flags
			// left at their defaults are omitted from the XML and restored here on read.
			this.fireableField = true;
			this.lockedField = false;
			this.deletedField = false;
		}
		
		public System.Collections.Generic.List<salary> salary_list
		{
			get
			{
				return this.salary_listField;
			}
			set
			{
				this.salary_listField = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(true)]
		public System.Nullable<bool> fireable
		{
			get
			{
				return this.fireableField;
			}
			set
			{
				this.fireableField = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public System.Nullable<bool> locked
		{
			get
			{
				return this.lockedField;
			}
			set
			{
				this.lockedField = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public System.Nullable<bool> deleted
		{
			get
			{
				return this.deletedField;
			}
			set
			{
				this.deletedField = value;
			}
		}
		
		public System.DateTime date_in
		{
			get
			{
				return this.date_inField;
			}
			set
			{
				this.date_inField = value;
			}
		}
		
		public System.Nullable<System.DateTime> date_out
		{
			get
			{
				return this.date_outField;
			}
			set
			{
				this.date_outField = value;
			}
		}
	}
	
	/// <summary>
	/// Central aggregate of the model: a company holds the lists for accounts, employees, work,
	/// materials, stock and shops, plus type and production settings.
	/// </summary>
	public class company
	{
		
		private string idField;
		
		private string api_idField;
		
		private string nameField;
		
		private company_type_enum typeField;
		
		private double production_ratioField;
		
		private int customized_pointField;
		
		private int customized_levelField;
		
		private System.Collections.Generic.List<account> account_listField;
		
		/// <summary>
		/// Kept as a string rather than an account reference; no code shown ties it to an entry of
		/// account_list.
		/// </summary>
		private string default_accountField;
		
		private System.Collections.Generic.List<employee> employee_listField;
		
		private System.Collections.Generic.List<work> work_listField;
		
		private System.Collections.Generic.List<material_stock> material_listField;
		
		/// <summary>
		/// Declared as stock, so it can hold both stock and shop_stock items, with the subtype kept
		/// through the XmlInclude on stock.
		/// </summary>
		private System.Collections.Generic.List<stock> company_stockField;
		
		private System.Collections.Generic.List<shop> shopsField;
		
		public company()
		{
			this.shopsField = new System.Collections.Generic.List<shop>();
			this.company_stockField = new System.Collections.Generic.List<stock>();
			this.material_listField = new System.Collections.Generic.List<material_stock>();
			this.work_listField = new System.Collections.Generic.List<work>();
			this.employee_listField = new System.Collections.Generic.List<employee>();
			this.account_listField = new System.Collections.Generic.List<account>();
			// New companies start with production_ratio 2. With no DefaultValue attribute, the
			// ratio is written out even at 2, and an XML file without the element reads back as 2.
			this.production_ratioField = 2;
			// customized_point has no DefaultValue attribute and is always serialized, while
			// customized_level below is omitted when 0. Both start at 0.
			this.customized_pointField = 0;
			this.customized_levelField = 0;
		}
		
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		public string api_id
		{
			get
			{
				return this.api_idField;
			}
			set
			{
				this.api_idField = value;
			}
		}
		
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}
		
		public company_type_enum type
		{
			get
			{
				return this.typeField;
			}
			set
			{
				this.typeField = value;
			}
		}
		
		public double production_ratio
		{
			get
			{
				return this.production_ratioField;
			}
			set
			{
				this.production_ratioField = value;
			}
		}
		
		public int customized_point
		{
			get
			{
				return this.customized_pointField;
			}
			set
			{
				this.customized_pointField = value;
			}
		}
		
		/// <summary>
		/// Keeps in step with the constructor's 0; changing one without the other would make an
		/// omitted level read back as a different value from the one saved.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int customized_level
		{
			get
			{
				return this.customized_levelField;
			}
			set
			{
				this.customized_levelField = value;
			}
		}
		
		public System.Collections.Generic.List<account> account_list
		{
			get
			{
				return this.account_listField;
			}
			set
			{
				this.account_listField = value;
			}
		}
		
		public string default_account
		{
			get
			{
				return this.default_accountField;
			}
			set
			{
				this.default_accountField = value;
			}
		}
		
		public System.Collections.Generic.List<employee> employee_list
		{
			get
			{
				return this.employee_listField;
			}
			set
			{
				this.employee_listField = value;
			}
		}
		
		public System.Collections.Generic.List<work> work_list
		{
			get
			{
				return this.work_listField;
			}
			set
			{
				this.work_listField = value;
			}
		}
		
		public System.Collections.Generic.List<material_stock> material_list
		{
			get
			{
				return this.material_listField;
			}
			set
			{
				this.material_listField = value;
			}
		}
		
		public System.Collections.Generic.List<stock> company_stock
		{
			get
			{
				return this.company_stockField;
			}
			set
			{
				this.company_stockField = value;
			}
		}
		
		/// <summary>
		/// Each shop here owns its own stock list, separate from company_stock.
		/// </summary>
		public System.Collections.Generic.List<shop> shops
		{
			get
			{
				return this.shopsField;
			}
			set
			{
				this.shopsField = value;
			}
		}
	}
}
