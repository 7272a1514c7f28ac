namespace BRALEVO.Common
{
    using AA.Guardian.Common.Settings;

    /// <summary>
    /// The addresses of this brand's own services, one for each environment the app can talk to.
    /// </summary>
    public static class BRALEVOEnvironmentSettings
    {
        public static EnvironmentSettings ProductionSettings { get; } = new EnvironmentSettings("https://api.bralevo.nl");

        public static EnvironmentSettings DevSettings { get; } = new EnvironmentSettings("https://api-dev.bralevo.nl");

        public static EnvironmentSettings SitSettings { get; } = new EnvironmentSettings("https://api-sit.bralevo.nl");

        public static EnvironmentSettings TempSitSettings { get; } = new EnvironmentSettings("https://api-tempsit.bralevo.nl");
    }
}
