/*
 * Groups a list of material entries under one material_type_enum value. It raises PropertyChanged
 * when either the list object or the type is replaced.
 */
namespace solsaLia.eObj {
    public class material_stock : object, global::System.ComponentModel.INotifyPropertyChanged {
        private global::System.Collections.Generic.List<material> materialsField;
        private material_type_enum material_typeField;
        public material_stock() {
            // Only the list gets a starting value here. material_type starts at the enum's
            // default, the member whose underlying number is zero.
            this.materialsField = new global::System.Collections.Generic.List<material>();
        }
        public global::System.Collections.Generic.List<material> materials {
            get {
                return this.materialsField;
            }
            set {
                // Adding or removing materials in the existing list does not raise "materials";
                // only assigning a different list object does.
                if (((this.materialsField == null) || (this.materialsField.Equals(value) != true))) {
                    this.materialsField = value;
                    this.OnPropertyChanged("materials");
                }
            }
        }
        public material_type_enum material_type {
            get {
                return this.material_typeField;
            }
            set {
                // Enum Equals compares the underlying values, so assigning the current type again
                // raises nothing.
                if ((this.material_typeField.Equals(value) != true)) {
                    this.material_typeField = value;
                    this.OnPropertyChanged("material_type");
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
