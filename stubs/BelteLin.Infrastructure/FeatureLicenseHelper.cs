// Stand-in for the host program's feature licence helper (global namespace): a feature names its licence code; no licence is checked here.
public abstract class FeatureLicenseHelper
{
    public abstract string FeatureId { get; }
}
