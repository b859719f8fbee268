/*
 * Declares stock, a record with a date, employee text, incoming and outgoing volumes and a
 * production cost, and shop_stock, which adds a unit price. Both raise PropertyChanged from their
 * setters through OnPropertyChanged. shop_stock overrides that method, so one call notifies the
 * base event's listeners and then its own. The XmlInclude attribute lets XmlSerializer write and
 * read shop_stock objects wherever the declared type is stock.
 */
namespace solsaLia.eObj {
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(shop_stock))]
    public class stock : object, global::System.ComponentModel.INotifyPropertyChanged {
        private System.DateTime dateField;
        private string employeeField;
        private double volume_inField;
        /// <summary>
        /// volume_out is set to 0D explicitly, which matches the default, so a fresh record shows
        /// nothing out.
        /// </summary>
        private double volume_outField = 0D;
        private double production_costField;
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                // Value-type setters have no null test. DateTime and double compare by value, so
                // only a new date or amount triggers the event.
                if ((this.dateField.Equals(value) != true)) {
                    this.dateField = value;
                    this.OnPropertyChanged("date");
                }
            }
        }
        public string employee {
            get {
                return this.employeeField;
            }
            set {
                // employee is free text. An empty string is stored and announced like any other
                // value when it differs from the current one.
                if (((this.employeeField == null) || (this.employeeField.Equals(value) != true))) {
                    this.employeeField = value;
                    this.OnPropertyChanged("employee");
                }
            }
        }
        public double volume_in {
            get {
                return this.volume_inField;
            }
            set {
                if ((this.volume_inField.Equals(value) != true)) {
                    this.volume_inField = value;
                    this.OnPropertyChanged("volume_in");
                }
            }
        }
        public double volume_out {
            get {
                return this.volume_outField;
            }
            set {
                if ((this.volume_outField.Equals(value) != true)) {
                    this.volume_outField = value;
                    this.OnPropertyChanged("volume_out");
                }
            }
        }
        public double production_cost {
            get {
                return this.production_costField;
            }
            set {
                if ((this.production_costField.Equals(value) != true)) {
                    this.production_costField = value;
                    this.OnPropertyChanged("production_cost");
                }
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// shop_stock hides the event with new and overrides OnPropertyChanged, which raises both
    /// events, so setters inherited from stock and unit_price reach the listeners of either.
    /// </summary>
    public class shop_stock : stock, global::System.ComponentModel.INotifyPropertyChanged {
        private double unit_priceField;
        public double unit_price {
            get {
                return this.unit_priceField;
            }
            set {
                // Through the override below, setting unit_price from 2.5 to 3.0 raises
                // "unit_price" first on stock's event and then on shop_stock's event.
                if ((this.unit_priceField.Equals(value) != true)) {
                    this.unit_priceField = value;
                    this.OnPropertyChanged("unit_price");
                }
            }
        }
        /// <summary>
        /// The class lists INotifyPropertyChanged again, so a listener attached through that
        /// interface gets this event. It hears unit_price changes and the inherited properties.
        /// </summary>
        public new event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A handler subscribed both through a stock reference and through a shop_stock reference
        /// hears each change twice, base event first.
        /// </summary>
        public override void OnPropertyChanged(string propertyName) {
            // Calling base first sets the order: listeners on stock's event run before those on
            // the new event. An exception thrown by one of them stops the second raise.
            base.OnPropertyChanged(propertyName);
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
