/*
 * Describes a person by name, by image (either a URL or raw bytes), by active flag and by numeric
 * id, serialized as a data contract through its properties. The type also serves as its own
 * comparer and equality comparer. Ordering, both equality forms and hashing use only Name,
 * ignoring case. The static factories return a blank instance whose comparer methods read only
 * their arguments.
 */
using System;
using System.IO.IsolatedStorage;
using System.Security;
using System.Collections.Generic;
using System.Runtime.Serialization;



namespace SharedDataContract
{
    [DataContract]
    public class Person : IComparable<Person>, IEqualityComparer<Person>, IEquatable<Person>, IComparer<Person>
    {
        private string imageURL;
        private string name;
        private bool isactive;
        private int person_id;
        private byte[] imageSource;

        public Person() { }
        /// <summary>
        /// Each image constructor fills one image form and leaves the other null.
        /// </summary>
        public Person(string imageurl, string name)
        {
            this.imageURL = imageurl;
            this.name = name;
        }
        public Person(byte[] imagesource, string name)
        {
            this.imageSource = imagesource;
            this.name = name;
        }
        [DataMember]
        public string ImageURL
        {
            get { return imageURL; }
            set
            {
                imageURL = value;
                OnPropertyChanged("ImageURL");
            }
        }
        [DataMember]
        public byte[] ImageSource
        {
            get { return imageSource; }
            set
            {
                imageSource = value;
                OnPropertyChanged("ImageSource");
            }
        }
        [DataMember]
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }
        [DataMember]
        public bool IsActive
        {
            get { return isactive; }
            set
            {
                isactive = value;
                OnPropertyChanged("IsActive");
            }
        }
        [DataMember]
        public int Person_Id
        {
            get { return person_id; }
            set
            {
                person_id = value;
                OnPropertyChanged("Person_Id");
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
        }

        #region IEqualityComparer<Person> Members
        /// <summary>
        /// The returned instance has no name set, but Equals(a, b) and GetHashCode(obj) read only
        /// their arguments, so its empty state does not matter.
        /// </summary>
        public static IEqualityComparer<Person> GetEqualityComparer()
        {
            return new Person();
        }
        #endregion

        #region IComparer<Person> Members

        /// <summary>
        /// Same pattern as the equality factory: Compare(a, b) uses only its arguments.
        /// </summary>
        public static IComparer<Person> GetComparer()
        {
            return new Person();
        }

        #endregion
        #region IComparable<Person> Members

        public int CompareTo(Person other)
        {
            // Ordinal, case-insensitive ordering on Name: "anna" sorts before "Bob" because 'A'
            // precedes 'B' once case is folded.
            return String.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region IEquatable<Person> Members

        public bool Equals(Person other)
        {
            if (other == null) return false;
            // With no == overload here, this is a reference check that returns true before any
            // name is read.
            if (other == this) return true;
            // Only lower-cased names decide equality, so "Ann" with id 1 equals "ANN" with id 2.
            return Name.ToLower() == other.Name.ToLower();
        }

        #endregion

        #region IEqualityComparer<Person> Members

        public bool Equals(Person personA, Person personB)
        {
            return personA.Name.ToLower().CompareTo(personB.Name.ToLower()) == 0;
        }

        public int GetHashCode(Person obj)
        {
            // Hashes the same lower-cased name that Equals(a, b) compares, so persons counted as
            // equal share a hash bucket.
            return obj.Name.ToLower().GetHashCode();
        }

        #endregion

        #region IComparer<Person> Members

        public int Compare(Person personA, Person personB)
        {
            return String.Compare(personA.Name, personB.Name,  StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }

}
