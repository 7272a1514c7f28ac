// Stand-in for the host app's service environments: the ones it offers by default, by name, and
// the address of the service that each one talks to.
namespace AA.Guardian.Common.Settings
{
    using System.Collections.Generic;

    public class EnvironmentSettings
    {
        public EnvironmentSettings(string serviceUrl) => ServiceUrl = serviceUrl;

        public string ServiceUrl { get; private set; }

        public static EnvironmentSettings Production { get; } = new EnvironmentSettings("https://api.guardian.example");

        public static EnvironmentSettings Development { get; } = new EnvironmentSettings("https://dev.api.guardian.example");

        public static EnvironmentSettings LocalDev { get; } = new EnvironmentSettings("https://localhost:5001");

        public static Dictionary<string, EnvironmentSettings> AvailableEnvironments { get; } = new Dictionary<string, EnvironmentSettings>
        {
            ["WE_Development"] = new EnvironmentSettings("https://we-dev.api.guardian.example"),
            ["CUS_Production"] = new EnvironmentSettings("https://cus.api.guardian.example"),
            ["NE_Production"] = new EnvironmentSettings("https://ne.api.guardian.example"),
            ["Sandbox"] = new EnvironmentSettings("https://sandbox.api.guardian.example"),
            ["PreProd"] = new EnvironmentSettings("https://preprod.api.guardian.example"),
            ["Production"] = Production,
            ["Development"] = Development,
            ["LocalDev"] = LocalDev,
        };

        /// <summary>
        /// Takes the other environment's values, so every holder of this object sees them.
        /// </summary>
        public void Override(EnvironmentSettings other) => ServiceUrl = other.ServiceUrl;
    }
}
