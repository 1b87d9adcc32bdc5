/*
 * Builds one ISSOFederation from the type name in the "federationType" app setting on first use,
 * then returns that cached instance to every caller.
 */
using System;
using System.Web;
using System.Web.Configuration;
using SignInServices.Common;

namespace SignInServices.Code
{
    static class SSOFederationHelper
    {
        static ISSOFederation innerInstance = null;
        static readonly object instanceLock = new object();

        public static ISSOFederation FederationObject
        {
            get
            {
                // Every read takes the lock, so concurrent first requests can't create two
                // instances.
                lock (instanceLock)
                {
                    if(innerInstance == null)
                        innerInstance = loadFederationType();
                    return innerInstance;
                }
            }
        }

        static ISSOFederation loadFederationType()
        {
            string federationTypeName = WebConfigurationManager.AppSettings["federationType"];
            // If the type doesn't implement ISSOFederation, "as" yields null and the next read
            // tries again.
            return Activator.CreateInstance(Type.GetType(federationTypeName)) as ISSOFederation;
        }
    }
}
