namespace SignInServices.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Error result returned when the supplied password is invalid.
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class SSOInvalidPasswordException
    {
        private string errorMsg = "";
        public SSOInvalidPasswordException(string message)
        {
            errorMsg = message;
        }

        [DataMember]
        public string Message
        {
            get { return errorMsg; }
            // The private setter lets the data contract serializer restore Message, since
            // deserialization skips the constructor.
            private set { errorMsg = value; }
        }
    }
}
