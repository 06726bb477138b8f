/*
 * Result records and outcome enums for login, logout and licence checks; every record derives from
 * AuthResult, so callers can read isSuccess the same way and then inspect the specific outcome
 * enum.
 */
namespace Contracts.Auth;

public static class AuthTypes
{
    public record AuthResult(bool isSuccess);

    public record LoginAuthResult(bool isSuccess, LoginResult result) : AuthResult(isSuccess);

    /// <summary>
    /// Unlike LoginAuthResult, this also carries the access token string alongside the login
    /// outcome.
    /// </summary>
    public record LoginAuthResultWithToken(bool isSuccess, LoginResult result, string accessToken) : AuthResult(isSuccess);
    
    public record LogoutAuthResult(bool isSuccess, LogoutResult result) : AuthResult(isSuccess);
    
    public record LicenceCheckResult(bool isSuccess, LicenceResult result) : AuthResult(isSuccess);

    public enum LoginResult
    {
        Success,
        Failed,
        InteractiveLoginRequired
    }
    
    public enum LogoutResult
    {
        Success,
        Failed
    }
    
    public enum LicenceResult
    {
        Valid,
        Invalid,
        UserNotAuthenticated,
        FailedToCheck
    }
}
