// Stand-in for RennoRio.Business.GlobalController: the settings its callers share (output folder, logging).
namespace RennoRio.Business
{
    public static class GlobalController
    {
        public static string OutputPath { get; set; }
        public static bool IsLogging { get; set; }
    }
}
