/*
 * Pairs a double value with a date and raises PropertyChanged when a setter stores a different
 * value.
 */
namespace solsaLia.eObj {
    public class currency_value : object, global::System.ComponentModel.INotifyPropertyChanged {
        private double valueField;
        private System.DateTime dateField;
        public double value {
            get {
                return this.valueField;
            }
            set {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So setting
                // NaN twice raises once, and changing 0.0 to -0.0 neither stores the new sign nor
                // raises.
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
                // DateTime.Equals compares ticks only, so a date with the same ticks but a
                // different Kind is neither stored nor announced.
                if ((this.dateField.Equals(value) != true)) {
                    this.dateField = value;
                    this.OnPropertyChanged("date");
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
