/*
 * Stores one transaction with an id, a date, an amount, a transaction_type and free-text info. It
 * raises PropertyChanged with the property's name whenever a setter accepts a different value.
 */
namespace solsaLia.eObj {
    public class transaction : object, global::System.ComponentModel.INotifyPropertyChanged {
        private string idField;
        private System.DateTime dateField;
        private double valueField;
        private transaction_type typeField;
        private string infoField;
        public string id {
            get {
                return this.idField;
            }
            set {
                if (((this.idField == null) || (this.idField.Equals(value) != true))) {
                    this.idField = value;
                    this.OnPropertyChanged("id");
                }
            }
        }
        /// <summary>
        /// Date, Value and Type are capitalised, and the names raised are "Date", "Value" and
        /// "Type" to match, so a binding by property name finds them. Renaming one of these
        /// properties means changing its string too.
        /// </summary>
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                if ((this.dateField.Equals(value) != true)) {
                    this.dateField = value;
                    this.OnPropertyChanged("Date");
                }
            }
        }
        public double Value {
            get {
                return this.valueField;
            }
            set {
                // An amount set to the same double, such as 10.0 after 10.0, is skipped. 10.0
                // after 10.00000001 is a change and is raised.
                if ((this.valueField.Equals(value) != true)) {
                    this.valueField = value;
                    this.OnPropertyChanged("Value");
                }
            }
        }
        public transaction_type Type {
            get {
                return this.typeField;
            }
            set {
                if ((this.typeField.Equals(value) != true)) {
                    this.typeField = value;
                    this.OnPropertyChanged("Type");
                }
            }
        }
        public string info {
            get {
                return this.infoField;
            }
            set {
                // info may be set to null. Because a non-null string never equals null, clearing
                // it raises "info".
                if (((this.infoField == null) || (this.infoField.Equals(value) != true))) {
                    this.infoField = value;
                    this.OnPropertyChanged("info");
                }
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The sender passed is this transaction, so one handler shared by many
                // transactions can tell which one changed.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
