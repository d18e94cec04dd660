// Stand-in for Prism's logging enums (Microsoft.Practices.Composite.Logging): the kind and priority of a log line.
namespace Microsoft.Practices.Composite.Logging
{
    public enum Category
    {
        Debug,
        Exception,
        Info,
        Warn
    }

    public enum Priority
    {
        None,
        High,
        Medium,
        Low
    }
}
