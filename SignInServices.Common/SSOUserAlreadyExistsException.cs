namespace SignInServices.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Error result returned when a user with the given name already exists.
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class SSOUserAlreadyExistsException
    {
        /// <summary>
        /// The constructor always overwrites this, so a null message leaves Message null.
        /// </summary>
        private string errorMsg = "";
        public SSOUserAlreadyExistsException(string message)
        {
            errorMsg = message;
        }

        /// <summary>
        /// Message is the only serialized member, so the result carries nothing else.
        /// </summary>
        [DataMember]
        public string Message
        {
            get { return errorMsg; }
            private set { errorMsg = value; }
        }
    }
}
