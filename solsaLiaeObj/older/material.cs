/*
 * Represents one material entry with an id, a date, incoming and outgoing volume, a unit price and
 * the id of a transaction. Each is exposed as a property that raises PropertyChanged when its
 * setter stores a new value. transaction_id is plain text, and nothing here checks that it matches
 * any transaction's id.
 */
namespace solsaLia.eObj {
    public class material : object, global::System.ComponentModel.INotifyPropertyChanged {
        private string idField;
        private System.DateTime dateField;
        private double volume_inField;
        /// <summary>
        /// The explicit 0D is the same value a double field gets by default, so a new material
        /// reports volume_out as 0 until it is set.
        /// </summary>
        private double volume_outField = 0D;
        private double unit_priceField;
        private string transaction_idField;
        public string id {
            get {
                return this.idField;
            }
            set {
                // A null stored id makes any assignment count as a change, so the first set raises
                // "id" even when it is given null.
                if (((this.idField == null) || (this.idField.Equals(value) != true))) {
                    this.idField = value;
                    this.OnPropertyChanged("id");
                }
            }
        }
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                if ((this.dateField.Equals(value) != true)) {
                    this.dateField = value;
                    this.OnPropertyChanged("date");
                }
            }
        }
        public double volume_in {
            get {
                return this.volume_inField;
            }
            set {
                // Setting volume_in to the value it already holds, such as 5.0 after 5.0, skips
                // both the store and the event.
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
        public double unit_price {
            get {
                return this.unit_priceField;
            }
            set {
                // No range check is made, so negative or NaN unit prices are stored like any other
                // double that differs from the current one.
                if ((this.unit_priceField.Equals(value) != true)) {
                    this.unit_priceField = value;
                    this.OnPropertyChanged("unit_price");
                }
            }
        }
        public string transaction_id {
            get {
                return this.transaction_idField;
            }
            set {
                if (((this.transaction_idField == null) || (this.transaction_idField.Equals(value) != true))) {
                    this.transaction_idField = value;
                    this.OnPropertyChanged("transaction_id");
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
}
