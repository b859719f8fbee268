/*
 * Wraps a list of currency objects behind one notifying property, currencies, which starts as an
 * empty list.
 */
namespace solsaLia.eObj {
    public class currency_list : object, global::System.ComponentModel.INotifyPropertyChanged {
        private global::System.Collections.Generic.List<currency> currenciesField;
        public currency_list() {
            this.currenciesField = new global::System.Collections.Generic.List<currency>();
        }
        public global::System.Collections.Generic.List<currency> currencies {
            get {
                return this.currenciesField;
            }
            set {
                // The event fires only when the list object itself is replaced. For example,
                // currencies.Add(c) leaves subscribers unaware, while currencies = new
                // List<currency>() raises "currencies" even if the old list was also empty.
                if (((this.currenciesField == null) || (this.currenciesField.Equals(value) != true))) {
                    this.currenciesField = value;
                    this.OnPropertyChanged("currencies");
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
