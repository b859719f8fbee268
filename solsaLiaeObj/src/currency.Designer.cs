namespace solsaLia.eObj {
    
    
    public class currency_list : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.List<currency> currenciesField;

        public currency_list() {
            this.currenciesField = new System.Collections.Generic.List<currency>();
        }
        
        public System.Collections.Generic.List<currency> currencies {
            get {
                return this.currenciesField;
            }
            set {
                if ((this.currenciesField == null)) {
                    this.currenciesField = value;
                    this.OnPropertyChanged("currencies");
                }
                else {
                    if ((this.currenciesField.Equals(value) != true)) {
                        this.currenciesField = value;
                        this.OnPropertyChanged("currencies");
                    }
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if ((eh != null))
            {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class currency : System.ComponentModel.INotifyPropertyChanged {
        
        private string short_nameField;
        
        private string icon_nameField;
        
        private System.Collections.Generic.List<currency_value> values_listField;

        public currency() {
            this.values_listField = new System.Collections.Generic.List<currency_value>();
        }
        
        public string short_name {
            get {
                return this.short_nameField;
            }
            set {
                if ((this.short_nameField == null)) {
                    this.short_nameField = value;
                    this.OnPropertyChanged("short_name");
                }
                else {
                    if ((this.short_nameField.Equals(value) != true)) {
                        this.short_nameField = value;
                        this.OnPropertyChanged("short_name");
                    }
                }
            }
        }
        
        public string icon_name {
            get {
                return this.icon_nameField;
            }
            set {
                if ((this.icon_nameField == null)) {
                    this.icon_nameField = value;
                    this.OnPropertyChanged("icon_name");
                }
                else {
                    if ((this.icon_nameField.Equals(value) != true)) {
                        this.icon_nameField = value;
                        this.OnPropertyChanged("icon_name");
                    }
                }
            }
        }
        
        public System.Collections.Generic.List<currency_value> values_list {
            get {
                return this.values_listField;
            }
            set {
                if ((this.values_listField == null)) {
                    this.values_listField = value;
                    this.OnPropertyChanged("values_list");
                }
                else {
                    if ((this.values_listField.Equals(value) != true)) {
                        this.values_listField = value;
                        this.OnPropertyChanged("values_list");
                    }
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if ((eh != null))
            {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class currency_value : System.ComponentModel.INotifyPropertyChanged {
        
        private double valueField;
        
        private System.DateTime dateField;
        public double value {
            get {
                return this.valueField;
            }
            set {
                if ((this.valueField.Equals(value) != true)) {
                    this.valueField = value;
                    this.OnPropertyChanged("value");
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
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if ((eh != null))
            {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
