/*
 * Models an organisation with an id and a name that owns two lists, one of account objects and one
 * of company objects. Replacing any of these four properties is announced through PropertyChanged.
 * Transactions are reached through the accounts, each of which holds its own transaction list.
 */
namespace solsaLia.eObj {
    public class organisation : object, global::System.ComponentModel.INotifyPropertyChanged {
        private string idField;
        private string nameField;
        private global::System.Collections.Generic.List<account> account_listField;
        private global::System.Collections.Generic.List<company> company_listField;
        public organisation() {
            // Both lists are created up front, so a new organisation exposes account_list and
            // company_list as empty lists rather than null.
            this.company_listField = new global::System.Collections.Generic.List<company>();
            this.account_listField = new global::System.Collections.Generic.List<account>();
        }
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
        public global::System.Collections.Generic.List<account> account_list {
            get {
                return this.account_listField;
            }
            set {
                // The null test comes first because calling Equals on a null field would throw.
                // With it in place, replacing a null list with anything raises the event.
                if (((this.account_listField == null) || (this.account_listField.Equals(value) != true))) {
                    this.account_listField = value;
                    this.OnPropertyChanged("account_list");
                }
            }
        }
        public global::System.Collections.Generic.List<company> company_list {
            get {
                return this.company_listField;
            }
            set {
                if (((this.company_listField == null) || (this.company_listField.Equals(value) != true))) {
                    this.company_listField = value;
                    this.OnPropertyChanged("company_list");
                }
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            // OnPropertyChanged is public and virtual, so outside code can raise it with any name,
            // and subclasses can extend it, as shop_stock does for stock.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
