/*
 * Defines a person with an id and a name, and an employee that extends it with a salary history
 * and join and leave dates. Both raise PropertyChanged when a setter stores a value, following the
 * null-aware pattern: from a null field every assignment notifies, otherwise only a differing
 * value does. employee overrides OnPropertyChanged, so each change fires person's event first and
 * then employee's own.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace solsaLia.eObj
{
    /// <summary>
    /// Lets XmlSerializer write and read employee objects wherever a person is declared, marking
    /// them with their derived type.
    /// </summary>
    [XmlIncludeAttribute(typeof(employee))]
    public class person : INotifyPropertyChanged
    {
        private string idField;

        private string nameField;


        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                // Equals runs only on a stored id, because a null field would throw. Any
                // assignment over null is stored and announced.
                if ((this.idField != null))
                {
                    if ((this.idField.Equals(value) != true))
                    {
                        this.idField = value;
                        this.OnPropertyChanged("id");
                    }
                }
                else
                {
                    this.idField = value;
                    this.OnPropertyChanged("id");
                }
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                if ((this.nameField != null))
                {
                    if ((this.nameField.Equals(value) != true))
                    {
                        this.nameField = value;
                        this.OnPropertyChanged("name");
                    }
                }
                else
                {
                    this.nameField = value;
                    this.OnPropertyChanged("name");
                }
            }
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public and virtual. employee overrides it so the same change also reaches handlers on
        /// its own event.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

    public class employee : person, INotifyPropertyChanged
    {

        /// <summary>
        /// Salary payments. The constructor creates the list empty, so entries can be added at
        /// once.
        /// </summary>
        private List<salary> salary_listField;

        // Date of joigning the company
        private System.DateTime date_inField;

        // Date of leaving
        private Nullable<System.DateTime> date_outField;

        public employee():
            base()
        {
            this.salary_listField = new List<salary>();
            
        }


        public List<salary> salary_list
        {
            get
            {
                return this.salary_listField;
            }
            set
            {
                
                // Reference comparison: a different list instance notifies even with equal
                // contents, and later Add calls on the list raise nothing.
                if ((this.salary_listField != null))
                {
                    if ((this.salary_listField.Equals(value) != true))
                    {
                        this.salary_listField = value;
                        this.OnPropertyChanged("salary_list");
                    }
                }
                else
                {
                    this.salary_listField = value;
                    this.OnPropertyChanged("salary_list");
                }
            }
        }

        public DateTime date_in
        {
            get
            {
                return this.date_inField;
            }
            set
            {
                // Compares through the getter, which returns the same field. A new employee holds
                // DateTime.MinValue, so assigning that first raises nothing. DateTime equality
                // compares ticks only, so the same instant with a different Kind counts as
                // unchanged.
                if ((date_in.Equals(value) != true))
                {
                    this.date_inField = value;
                    this.OnPropertyChanged("date_in");
                }
            }
        }

        public Nullable<DateTime> date_out
        {
            get
            {
                return this.date_outField;
            }
            set
            {
                // Nullable.Equals against null is true when no date is stored, and then any value,
                // null too, is stored and announced. With a date stored, only a different date or
                // null raises the event.
                if ((Nullable.Equals(this.date_outField,null) != true))
                {
                    if ((Nullable.Equals(this.date_outField, value) != true))
                    {
                        this.date_outField = value;
                        this.OnPropertyChanged("date_out");
                    }
                }
                else
                {
                    this.date_outField = value;
                    this.OnPropertyChanged("date_out");
                }
            }
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// This event hides person.PropertyChanged. OnPropertyChanged overrides the base one and
        /// raises both events, so handlers attached through a person or an employee reference, or
        /// through INotifyPropertyChanged, get every property, id and name included.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Calling the base first runs handlers attached through person or INotifyPropertyChanged
        /// before those attached through an employee reference.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

}
