/*
 * Records one salary payment, a date and an amount, and raises PropertyChanged with the property's
 * name when either setter stores a different value.
 */
using System;
using System.ComponentModel;

namespace solsaLia.eObj
{
    /// <summary>
    /// Salary class : Date and amount of salary payment
    /// </summary>
    public class salary : INotifyPropertyChanged
    {
        // Day of payment
        private System.DateTime dateField;
        // Amount of payment
        private double valueField;

        public DateTime date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                // A new salary holds DateTime.MinValue, so assigning that first raises nothing.
                if ((date.Equals(value) != true))
                {
                    this.dateField = value;
                    this.OnPropertyChanged("date");
                }
            }
        }

        public double value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                // Here value is the setter's incoming double, not the property. The test is exact,
                // so 1500 over 1500.0 raises nothing.
                if ((value.Equals(this.valueField) != true))
                {
                    this.valueField = value;
                    this.OnPropertyChanged("value");
                }
            }
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
