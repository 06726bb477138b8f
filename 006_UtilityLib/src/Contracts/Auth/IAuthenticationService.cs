/*
 * Declares sign-in that returns a login result with an access token, optionally without user
 * interaction, and sign-out.
 */
using System.Threading;
using System.Threading.Tasks;
using static Contracts.Auth.AuthTypes;

namespace Contracts.Auth;

public interface IAuthenticationService
{
    Task<LoginAuthResultWithToken> AuthenticateAndAcquireToken(bool silentOnly, CancellationToken cancellationToken);
        
    Task<LogoutAuthResult> Logout();
}
