/*
 * Defines the status codes a licence check reports. The TypeIdentifier and Guid attributes let the
 * runtime match this enum to the equivalent COM type. Many codes share bits with others, so a
 * status is compared as a whole value, not tested as flags.
 */
using System.Runtime.InteropServices;

namespace LicProtector;

// -----------------------------------------------------------------------

[TypeIdentifier("2faa767a-6585-4ae0-b9f4-ea12c6c12a7c", "LicProtector.LPStatusEXE410")]
[Guid("9B8F3157-9E51-44F0-995D-3B4AA2CB26AE")]
public enum LPStatusEXE410
{
    /// <summary>
    /// Zero is also default(LPStatusEXE410), so a status that was never assigned reads as passed.
    /// </summary>
    lpLicencePassed = 0,
    lpLicenceDemoMode = 1,
    lpLicFileNotRegistered = 2,
    lpLicenceExpired = 16, // 0x00000010
    /// <summary>
    /// 17 is 16 plus 1: the expired value with the demo-mode value's bit also set.
    /// </summary>
    lpDemoLicenceExpired = 17, // 0x00000011
    lpTooManyModuleUser = 32, // 0x00000020
    lpUserIsDeactivated = 64, // 0x00000040
    lpNoLicFileAccess = 128, // 0x00000080
    lpModuleNotFound = 256, // 0x00000100
    lpInvalidLicence = 512, // 0x00000200
    lpInvalidInstCode = 1024, // 0x00000400
    lpInvalidLicFile = 2048, // 0x00000800
    lpNoUser = 4096, // 0x00001000
    lpUnsupportedVersion = 8192, // 0x00002000
    lpUnhandledError = 16384, // 0x00004000
    lpKeyAlreadyUsed = 257, // 0x00000101
    lpKeyNotReadable = 258, // 0x00000102
    lpNoItem = 4097, // 0x00001001
    /// <summary>
    /// 16383 sets every bit below 16384, so a bit test against it would match most other codes.
    /// </summary>
    lpLicTampered = 16383, // 0x00003FFF
    lpUnknownLanguage = 8193, // 0x00002001
    lpSysdateChanged = 16382, // 0x00003FFE
    lpEntryNotFound = 4098, // 0x00001002
    lpInvalidType = 4099, // 0x00001003
    lpModuleExists = 4100, // 0x00001004
    lpInvalidParameter = 4101, // 0x00001005
    lpInsufficientLicence = 4102, // 0x00001006
    lpUserCancel = 5000, // 0x00001388
    lpWebserviceError = 3001, // 0x00000BB9
    lpModuleIsNo = 3,
    lpNoRegistryAccess = 129, // 0x00000081
    lpNotImplemented = 8194, // 0x00002002
    lpDoNotContinue = 4,
    lpResultPending = 5,
    lpEmptyInstcode = 2049, // 0x00000801
    lpNoSerial = 4103, // 0x00001007
    lpSerialIsNotAllowedHere = 4104, // 0x00001008
}

// -----------------------------------------------------------------------
