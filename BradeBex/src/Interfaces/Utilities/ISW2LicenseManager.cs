/*
 * Holds the result and state enums for license commands together with a license manager interface
 * that reports license details through read-only properties. Changes to those properties are
 * announced through INotifyPropertyChanged, and its commands start or extend a trial, register,
 * check activation and deactivate.
 */
using System.ComponentModel;


namespace BradeBex.Interfaces.Utilities
{
    /// <summary>
    /// Success is the zero value, so an unassigned field of this type reads as Success rather than
    /// Pending.
    /// </summary>
    public enum SW2LicenseCommandResult
    {
        Success = 0,
        Failure = 1,
        ServerConnectionError = 2,
        SystemClockError = 3,
        MaximumActivationCodesUsed = 4,
        // Not sent yet: the value a caller holds before it asks the server.
        Pending = 5
    }

    /// <summary>
    /// Unknown is set to -1, so the zero value is Expired, and an unassigned field of this type
    /// reads as Expired rather than Unknown.
    /// </summary>
    public enum SW2LicenseState
    {
        Unknown = -1,
        Expired = 0,
        PreTrial = 1,
        Trial = 2,
        Registered = 3,
        Error = 4,
        Deactivated = 5
    }

    public interface ISW2LicenseManager : INotifyPropertyChanged
    {
        string Version { get; }

        int LicenseID { get; }

        SW2LicenseState State { get; }
        
        int ActiveDaysRemaining { get; }

        string FirstName { get; }
        
        string LastName { get; }

        string Email { get; }

        string ActivationCode { get; }

        int TrialCount { get; }


        SW2LicenseCommandResult StartTrial();

        SW2LicenseCommandResult GetTrialExtensionFromServer();

        SW2LicenseCommandResult Register(string firstName, string lastName, string email, string activationCode);

        string GetWarningMessage();

        bool MaximumActiveLicensesUsed(string activationCode);

        int GetRegisteredLicenseCount(string activationCode, int excludeLicenseID);

        bool IsActivated(string activationCode);

        bool DeactivateLicense();

        string GetLatestRelease();
    }
}
