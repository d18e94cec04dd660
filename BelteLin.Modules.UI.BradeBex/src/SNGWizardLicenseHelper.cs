class SNGWizardLicenseHelper : FeatureLicenseHelper
{
    /// <summary>
    /// One shared instance, created when the type is first initialized.
    /// </summary>
    public static readonly SNGWizardLicenseHelper Instance = new SNGWizardLicenseHelper();

    public SNGWizardLicenseHelper()
    { }

    public override string FeatureId
    {
        /* This is a reference to the 'function license code'*/
        get { return "HM2_SNGWizard"; }
    }
}
