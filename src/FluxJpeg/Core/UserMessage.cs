/*
 * Holds one message between two named users, with its subject, body and creation time, as a data
 * contract. Only the five public properties carry DataMember, so serialization reads and writes
 * through them and not through the private fields.
 */
using System;
using System.Runtime.Serialization;

namespace FluxJpeg.Core
{
    [DataContract]
    public class UserMessage
    {
        #region Fields
        /// <summary>
        /// Backing fields start out null, or DateTime.MinValue for the date, until a property sets
        /// them.
        /// </summary>
        private string subject;
        private string message;
        private string fromName;
        private string toName;
        private DateTime createddate;
        #endregion
        #region Properties
        [DataMember]
        public string FromName
        {
            get { return fromName; }
            set { fromName = value; }
        }
        [DataMember]
        public string ToName
        {
            get { return toName; }
            set { toName = value; }
        }
        [DataMember]
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        [DataMember]
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        [DataMember]
        public DateTime CreatedDate
        {
            get { return createddate; }
            set { createddate = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Parameterless constructor; it sets nothing, so every field keeps its default value.
        /// </summary>
        public UserMessage() { }
        #endregion
    }
}
