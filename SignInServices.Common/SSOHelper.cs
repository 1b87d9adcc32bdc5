namespace SignInServices.Common
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public class SSOHelper
        {
        #region Methods
      
        /// <summary>
        /// Returns the SHA-256 hash of the password, Base64-encoded.
        /// </summary>
        /// <param name="password">The password.</param>
        public static string HashPassword(string password)
        {            
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
        }

        #endregion Methods    
    }
}
