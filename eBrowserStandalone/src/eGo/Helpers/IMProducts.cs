namespace eGo.Helpers
{
    /// <summary>
    /// The products whose registry paths RegistryHelper knows.
    /// </summary>
    public enum IMProducts
    {
        eBrowser,
        eShareApp,
        eGo,
        eShare3D
    }
}
