/*
 * Describes one currency by a short name and an icon name and keeps its series of currency_value
 * entries. It raises PropertyChanged with the property's name whenever a setter stores a value
 * that differs from the current one.
 */
namespace solsaLia.eObj {
    public class currency : object, global::System.ComponentModel.INotifyPropertyChanged {
        private string short_nameField;
        private string icon_nameField;
        private global::System.Collections.Generic.List<currency_value> values_listField;
        public currency() {
            // Starting with an empty list lets callers add entries through values_list at once,
            // without first assigning a list.
            this.values_listField = new global::System.Collections.Generic.List<currency_value>();
        }
        public string short_name {
            get {
                return this.short_nameField;
            }
            set {
                if (((this.short_nameField == null) || (this.short_nameField.Equals(value) != true))) {
                    this.short_nameField = value;
                    this.OnPropertyChanged("short_name");
                }
            }
        }
        public string icon_name {
            get {
                return this.icon_nameField;
            }
            set {
                if (((this.icon_nameField == null) || (this.icon_nameField.Equals(value) != true))) {
                    this.icon_nameField = value;
                    this.OnPropertyChanged("icon_name");
                }
            }
        }
        public global::System.Collections.Generic.List<currency_value> values_list {
            get {
                return this.values_listField;
            }
            set {
                // List.Equals is reference equality here. Assigning a different list holding the
                // same entries raises "values_list", while adding to the current list does not.
                if (((this.values_listField == null) || (this.values_listField.Equals(value) != true))) {
                    this.values_listField = value;
                    this.OnPropertyChanged("values_list");
                }
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            // The handler is copied to a local before the null test, so a handler removed between
            // the test and the call cannot leave a null delegate to invoke.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
