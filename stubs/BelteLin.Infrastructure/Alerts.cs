// Stand-in for the host program's alert enums (BelteLin.Infrastructure.AlertType / AlertSeverity).
namespace BelteLin.Infrastructure
{
    public enum AlertSeverity
    {
        Info,
        Warning,
        Error
    }

    public enum AlertType
    {
        General,
        DiskSpace,
        PlayMoney,
        SiteSetup
    }
}
