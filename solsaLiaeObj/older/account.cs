/*
 * Holds an account's id, its name, a currency given as a string, and its list of transaction
 * objects. It tells listeners about each property replaced through a setter by raising
 * PropertyChanged with that property's name. Each setter first compares the old and new values, so
 * reassigning an equal value raises nothing. Changes made inside transaction_list, such as Add or
 * Remove, also raise nothing.
 */
namespace solsaLia.eObj {
    public class account : object, global::System.ComponentModel.INotifyPropertyChanged {
        private string idField;
        private string nameField;
        private string currencyField;
        private global::System.Collections.Generic.List<transaction> transaction_listField;
        public account() {
            // The list is created here so that transaction_list reads as an empty list, not null,
            // until a caller assigns another one. Assigning null later is accepted and raises the
            // event.
            this.transaction_listField = new global::System.Collections.Generic.List<transaction>();
        }
        public string id {
            get {
                return this.idField;
            }
            set {
                // When the stored id is null, any assignment passes this test, even null again, so
                // null-to-null still raises "id". Otherwise string.Equals decides, and a null
                // value counts as different.
                if (((this.idField == null) || (this.idField.Equals(value) != true))) {
                    this.idField = value;
                    this.OnPropertyChanged("id");
                }
            }
        }
        public string name {
            get {
                return this.nameField;
            }
            set {
                if (((this.nameField == null) || (this.nameField.Equals(value) != true))) {
                    this.nameField = value;
                    this.OnPropertyChanged("name");
                }
            }
        }
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                if (((this.currencyField == null) || (this.currencyField.Equals(value) != true))) {
                    this.currencyField = value;
                    this.OnPropertyChanged("currency");
                }
            }
        }
        public global::System.Collections.Generic.List<transaction> transaction_list {
            get {
                return this.transaction_listField;
            }
            set {
                if (((this.transaction_listField == null) || (this.transaction_listField.Equals(value) != true))) {
                    this.transaction_listField = value;
                    this.OnPropertyChanged("transaction_list");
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
