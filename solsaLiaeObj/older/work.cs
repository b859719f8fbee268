/*
 * Records one entry of an employee's work on a date: productivity, product created, material used,
 * hours and salary. Each setter raises PropertyChanged only when the stored value changes.
 * productivity, material_used and hours are whole numbers, while product_created and salary are
 * doubles. Nothing here derives one figure from another, so salary is not computed from hours.
 */
namespace solsaLia.eObj {
    public class work : object, global::System.ComponentModel.INotifyPropertyChanged {
        private string employeeField;
        private System.DateTime dateField;
        /// <summary>
        /// These int fields accept any int, negative included, since no setter checks ranges.
        /// </summary>
        private int productivityField;
        private double product_createdField;
        private int material_usedField;
        private int hoursField;
        private double salaryField;
        public string employee {
            get {
                return this.employeeField;
            }
            set {
                if (((this.employeeField == null) || (this.employeeField.Equals(value) != true))) {
                    this.employeeField = value;
                    this.OnPropertyChanged("employee");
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
        public int productivity {
            get {
                return this.productivityField;
            }
            set {
                // int.Equals is exact, so setting productivity from 7 to 7 raises nothing, while 7
                // to 8 stores 8 and raises "productivity".
                if ((this.productivityField.Equals(value) != true)) {
                    this.productivityField = value;
                    this.OnPropertyChanged("productivity");
                }
            }
        }
        public double product_created {
            get {
                return this.product_createdField;
            }
            set {
                // For a double, 2.0 and 2.0000001 differ and raise an event, since no rounding or
                // tolerance is applied before comparing.
                if ((this.product_createdField.Equals(value) != true)) {
                    this.product_createdField = value;
                    this.OnPropertyChanged("product_created");
                }
            }
        }
        public int material_used {
            get {
                return this.material_usedField;
            }
            set {
                if ((this.material_usedField.Equals(value) != true)) {
                    this.material_usedField = value;
                    this.OnPropertyChanged("material_used");
                }
            }
        }
        public int hours {
            get {
                return this.hoursField;
            }
            set {
                // hours holds whole units only. Assigning (int)7.5 stores 7, because the cast
                // truncates before the setter sees the value.
                if ((this.hoursField.Equals(value) != true)) {
                    this.hoursField = value;
                    this.OnPropertyChanged("hours");
                }
            }
        }
        public double salary {
            get {
                return this.salaryField;
            }
            set {
                if ((this.salaryField.Equals(value) != true)) {
                    this.salaryField = value;
                    this.OnPropertyChanged("salary");
                }
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            // Because the handler is read once into a local, handlers added while this raise is
            // running are not called for this change.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
