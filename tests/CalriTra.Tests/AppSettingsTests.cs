/*
 * Deserializes one JSON settings document with System.Text.Json and checks that each section lands
 * in its typed property. The sections include a dictionary of named SFTP entries. It then reads a
 * logging override object whose JSON keys contain dots.
 */
using System.Text.Json;
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 22: binding the configuration sections and the dotted logger names.
    /// </summary>
    public class AppSettingsTests
    {
        [Fact]
        public void BindsSettingsSectionsAndDottedNames()
        {
            // GRANT_TYPE_PASSWORD is "other" in the JSON but is expected back as "password", so
            // that value is not taken from input. MaxInvoicesPerTransaction comes back as an
            // unsigned 25.
            var settings = JsonSerializer.Deserialize<AppSettings>("""
                {"ConnectionStrings":{"connKeySQL":"Server=localhost","CPMGSFTP_Port":22},
                 "PayTrace":{"Username":"api","MaxInvoicesPerTransaction":25,"GRANT_TYPE_PASSWORD":"other"},
                 "ZenroVia":{"BaseUrl":"http://localhost:5000"},
                 "SftpConfigurations":{"UBC":{"Host":"localhost","Port":2222,"Directory":"/in"}},
                 "DetailedErrors":true}
                """);
            Assert.Equal(("Server=localhost", 22), (settings.ConnectionStrings.connKeySQL, settings.ConnectionStrings.CPMGSFTP_Port));
            Assert.Equal(("api", 25u, "password"), (settings.PayTrace.Username, settings.PayTrace.MaxInvoicesPerTransaction, settings.PayTrace.GRANT_TYPE_PASSWORD));
            // Key is absent from its section and comes back as an empty string rather than null.
            // AzureAd, absent entirely, stays null.
            Assert.Equal(("http://localhost:5000", ""), (settings.ZenroVia.BaseUrl, settings.ZenroVia.Key));
            Assert.Equal(2222, settings.SftpConfigurations["UBC"].Port);
            Assert.True(settings.DetailedErrors);
            Assert.Null(settings.AzureAd);

            var overrides = JsonSerializer.Deserialize<Override>("""
                {"System":"Warning","Microsoft.AspNetCore.Http.Connections":"Debug","Microsoft.AspNetCore.Hosting.Diagnostics":"Error",
                 "Microsoft.AspNetCore.Routing.EndpointMiddleware":"Information"}
                """);
            // Each dotted JSON key maps to a property named without the dots.
            Assert.Equal(("Warning", "Debug", "Error", "Information"), (overrides.System, overrides.MicrosoftAspNetCoreHttpConnections,
                overrides.MicrosoftAspNetCoreHostingDiagnostics, overrides.MicrosoftAspNetCoreRoutingEndpointMiddleware));
        }
    }
}
