namespace SignInServices.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Error result returned when the requested user does not exist.
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class SSOUserDoesNotExistException
    {
        private string errorMsg = "";
        /// <summary>
        /// This class does not derive from Exception, so it cannot be thrown and is only returned
        /// as data.
        /// </summary>
        public SSOUserDoesNotExistException(string message)
        {
            errorMsg = message;
        }

        [DataMember]
        public string Message
        {
            get { return errorMsg; }
            private set { errorMsg = value; }
        }
    }
}
