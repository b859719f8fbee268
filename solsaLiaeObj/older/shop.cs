/*
 * Holds a shop's currency, given as a string, and its list of shop_stock entries. It raises
 * PropertyChanged when either property is replaced by a different value.
 */
namespace solsaLia.eObj {
    public class shop : object, global::System.ComponentModel.INotifyPropertyChanged {
        private string currencyField;
        private global::System.Collections.Generic.List<shop_stock> stocksField;
        public shop() {
            // stocks starts as an empty list. Because shop_stock derives from stock, each entry
            // carries the stock fields plus a unit price.
            this.stocksField = new global::System.Collections.Generic.List<shop_stock>();
        }
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                // Assigning null over a non-null currency counts as a change, because
                // string.Equals(null) returns false. So "currency" is raised and the field becomes
                // null.
                if (((this.currencyField == null) || (this.currencyField.Equals(value) != true))) {
                    this.currencyField = value;
                    this.OnPropertyChanged("currency");
                }
            }
        }
        public global::System.Collections.Generic.List<shop_stock> stocks {
            get {
                return this.stocksField;
            }
            set {
                if (((this.stocksField == null) || (this.stocksField.Equals(value) != true))) {
                    this.stocksField = value;
                    this.OnPropertyChanged("stocks");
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
