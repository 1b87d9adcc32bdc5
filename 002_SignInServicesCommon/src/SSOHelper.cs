namespace SignInServices.Common
{
    using System.Security.Cryptography;

    public class SSOHelper
        {
        #region Methods
      
        /// <summary>
        /// Returns the password as given.
        /// </summary>
        /// <param name="password">The password.</param>
        public static string HashPassword(string password)
        {            
            return password;
        }

        #endregion Methods    
    }
}
