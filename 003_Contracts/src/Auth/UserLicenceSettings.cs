/*
 * Holds a user's licence acceptance flag, EULA type and licence agreement file as one record with
 * value-based equality.
 */
namespace Contracts.Auth;

public record UserLicenceSettings(bool LicenceAccepted, string EulaType, string LicenceAgreementFile);
