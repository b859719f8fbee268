/*
 * Holds one company's state as an object that reports its own changes: identity, type, production
 * ratio, points, and lists of accounts, employees, work days, material stock, stocks and shops.
 * Each public property writes through a setter that stores the value and calls OnPropertyChanged
 * with the property's name, mostly only when the value differs. The constructor fills every list
 * with an empty one and sets production_ratio to 2, so a new instance can be filled at once by
 * adding to its lists. The lists themselves do not notify, so only replacing a whole list raises
 * an event.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace solsaLia.eObj
{
    /// <summary>
    /// Type of the company to determine which kind of shop
    /// can be constructed
    /// </summary>
    public enum company_type_enum { grain, oil, iron, stone, food, moving_tickets, weapons, house, defense_system, hospital };

    /// <summary>
    /// Member names start with capitals, unlike company_type_enum, so converting between the two by
    /// name with Enum.Parse matches the four shared names only when ignoreCase is set.
    /// </summary>
    public enum material_type_enum { Grain, Oil, Iron, Stone}

    /// <summary>
    /// company class: contains list of money accounts used by company
    /// list of shops, salary policy etc.
    /// </summary>
    public class company : INotifyPropertyChanged
    {
        #region private fields
        /// <summary>
        /// ID of the company
        /// </summary>
        private string idField;

        /// <summary>
        /// Name of the company
        /// </summary>
        private string nameField;

        /// <summary>
        /// Type of the company 
        /// </summary>
        private company_type_enum typeField;

        /// <summary>
        /// Raw material needed by shop to produce 1 unit of products
        /// </summary>
        private double production_ratioField;

        /// <summary>
        /// Points gathered by the company
        /// </summary>
        private int customized_pointField;

        /// <summary>
        /// Accounts the company holds; this class keeps no link between this list and
        /// default_account.
        /// </summary>
        private List<account> account_listField;

        /// <summary>
        /// Held as a string rather than an account object, and nothing here checks that it names an
        /// entry of account_list, so either can change without the other.
        /// </summary>
        private string default_accountField;

        /// <summary>
        /// List of employees
        /// </summary>
        private List<employee> employee_listField;

        /// <summary>
        /// List of work days
        /// </summary>
        private List<work> work_listField;

        /// <summary>
        /// Raw material resources of the company in store houses
        /// </summary>
        private List<material_stock> material_listField;

        /// <summary>
        /// List of stocks of the company
        /// </summary>
        private List<stock> company_stockField;

        /// <summary>
        /// List of shop of the company producing the product
        /// </summary>
        private List<shop> shopsField;
        #endregion

        #region ctor
        /// <summary>
        /// Constructor: initializes parameters
        /// </summary>
        public company()
        {
            // List of shops
            this.shopsField = new List<shop>();
            // Stock of material stock
            this.company_stockField = new List<stock>();
            // Material
            this.material_listField = new List<material_stock>();
            // Work day list
            this.work_listField = new List<work>();
            // Employee list
            this.employee_listField = new List<employee>();
            // account
            this.account_listField = new List<account>();

            // Every list above starts empty and non-null, so callers can Add without a null check
            // until a setter replaces one with null. The ratio starts at 2 and points at 0, while
            // type stays at its default, grain, the first enum member.
            this.production_ratioField = 2;
            this.customized_pointField = 0;
            
        }
        #endregion

        #region Public Accessors

        /// <summary>
        /// ID of the company
        /// </summary>
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                // Equals is called only on a stored id, because calling it on a null field would
                // throw. From null, any assignment, null included, is stored and announced.
                if ((this.idField != null))
                {
                    // String Equals compares text, so setting "C1" over "C1" raises no event.
                    if ((this.idField.Equals(value) != true))
                    {
                        this.idField = value;
                        this.OnPropertyChanged("id");
                    }
                }
                else
                {
                    this.idField = value;
                    this.OnPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// Name of the company
        /// </summary>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                // Same pattern as id: a null name is replaced and announced whatever the new
                // value, a stored one only when the text differs.
                if ((this.nameField != null))
                {
                    if ((this.nameField.Equals(value) != true))
                    {
                        this.nameField = value;
                        this.OnPropertyChanged("name");
                    }
                }
                else
                {
                    this.nameField = value;
                    this.OnPropertyChanged("name");
                }
            }
        }

        /// <summary>
        /// Type of the company
        /// </summary>
        public company_type_enum type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                // A new company already holds grain, the enum default, so assigning grain first
                // raises nothing, while assigning oil stores it and raises "type".
                if ((this.typeField.Equals(value) != true))
                {
                    this.typeField = value;
                    this.OnPropertyChanged("type");
                }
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
                // The double comparison is exact: 2 over the default 2 raises nothing, while
                // 2.0000001 counts as a change. No range is enforced, so zero or negative ratios
                // are accepted.
                if ((production_ratioField.Equals(value) != true))
                {
                    this.production_ratioField = value;
                    this.OnPropertyChanged("production_ratio");
                }
            }
        }

        /// <summary>
        /// production point
        /// </summary>
        public int customized_point
        {
            get
            {
                return this.customized_pointField;
            }
            set
            {
                // The setter only replaces the total. Adding points means reading, summing and
                // writing back: 0 plus 5 stores 5 and raises one event.
                if ((customized_pointField.Equals(value) != true))
                {
                    this.customized_pointField = value;
                    this.OnPropertyChanged("customized_point");
                }
            }
        }

        public List<account> account_list
        {
            get
            {
                return this.account_listField;
            }
            set
            {
                // List Equals compares references, so assigning another list holding the same
                // accounts still raises the event. Add or Remove on the current list raise
                // nothing, because List<T> does not notify.
                if ((this.account_listField != null))
                {
                    if ((this.account_listField.Equals(value) != true))
                    {
                        this.account_listField = value;
                        this.OnPropertyChanged("account_list");
                    }
                }
                else
                {
                    this.account_listField = value;
                    this.OnPropertyChanged("account_list");
                }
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
                // Same null-aware test as id: the account name is compared as text only once one
                // is stored.
                if ((this.default_accountField != null))
                {
                    if ((this.default_accountField.Equals(value) != true))
                    {
                        this.default_accountField = value;
                        this.OnPropertyChanged("default_account");
                    }
                }
                else
                {
                    this.default_accountField = value;
                    this.OnPropertyChanged("default_account");
                }
            }
        }
            
        public List<employee> employee_list
        {
            get
            {
                return this.employee_listField;
            }
            set
            {
                // Same reference test as account_list. Null is accepted, and later readers of
                // employee_list then get null instead of an empty list.
                if ((this.employee_listField != null))
                {
                    if ((this.employee_listField.Equals(value) != true))
                    {
                        this.employee_listField = value;
                        this.OnPropertyChanged("employee_list");
                    }
                }
                else
                {
                    this.employee_listField = value;
                    this.OnPropertyChanged("employee_list");
                }
            }
        }

               public List<work> work_list
        {
            get
            {
                return this.work_listField;
            }
            set
            {
                // Reference test again: replacing the list notifies, while adding work days to it
                // does not.
                if ((this.work_listField != null))
                {
                    if ((this.work_listField.Equals(value) != true))
                    {
                        this.work_listField = value;
                        this.OnPropertyChanged("work_list");
                    }
                }
                else
                {
                    this.work_listField = value;
                    this.OnPropertyChanged("work_list");
                }
            }
        }

        public List<material_stock> material_list
        {
            get
            {
                return this.material_listField;
            }
            set
            {
                // Stored material changes made through Add, Remove or the items' own fields are
                // not announced here.
                if ((this.material_listField != null))
                {
                    if ((this.material_listField.Equals(value) != true))
                    {
                        this.material_listField = value;
                        this.OnPropertyChanged("material_list");
                    }
                }
                else
                {
                    this.material_listField = value;
                    this.OnPropertyChanged("material_list");
                }
            }
        }

        public List<stock> company_stock
        {
            get
            {
                return this.company_stockField;
            }
            set
            {
                // Only swapping in a different list instance raises "company_stock".
                if ((this.company_stockField != null))
                {
                    if ((this.company_stockField.Equals(value) != true))
                    {
                        this.company_stockField = value;
                        this.OnPropertyChanged("company_stock");
                    }
                }
                else
                {
                    this.company_stockField = value;
                    this.OnPropertyChanged("company_stock");
                }
            }
        }

        public List<shop> shops
        {
            get
            {
                return this.shopsField;
            }
            set
            {
                // Same pattern as the other lists. A null current field means any assignment, null
                // included, notifies.
                if ((this.shopsField != null))
                {
                    if ((this.shopsField.Equals(value) != true))
                    {
                        this.shopsField = value;
                        this.OnPropertyChanged("shops");
                    }
                }
                else
                {
                    this.shopsField = value;
                    this.OnPropertyChanged("shops");
                }
            }
        }

        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised after each stored change with the property's name, with this company as sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public and virtual, so outside code can raise a notification for any name and a subclass
        /// can extend it.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means that if another thread removes the last handler
            // between the null check and the call, no null delegate is invoked.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }


}
