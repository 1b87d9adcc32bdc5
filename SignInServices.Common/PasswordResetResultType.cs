/*
 * Data-contract outcome of a password reset; values start at 1, so the default value 0 matches no
 * member.
 */
namespace SignInServices.Common
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public enum PasswordResetResultType
    {
        [EnumMember]
        EmailNotFound = 1,
        [EnumMember]
        Successful = 2,
        [EnumMember]
        Error = 3
    }
}
