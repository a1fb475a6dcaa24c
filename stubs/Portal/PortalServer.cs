// Stand-in of the agent portal's servers (LKSWS and SalesOrder_WS): the web app and its routes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Portal
{
    public static class PortalServer
    {
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNamingPolicy = null, PropertyNameCaseInsensitive = true };

        // Builds and starts the portal on 127.0.0.1:port with its own copy of the data file.
        public static WebApplication Start(int port, string dataFile = null)
        {
            string file = dataFile ?? Path.Combine(AppContext.BaseDirectory, "portal.json");
            var store = new Store(JsonSerializer.Deserialize<PortalData>(File.ReadAllText(file), Json));

            var builder = WebApplication.CreateBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            builder.Services.ConfigureHttpJsonOptions(o =>
            {
                o.SerializerOptions.PropertyNamingPolicy = null;
                o.SerializerOptions.PropertyNameCaseInsensitive = true;
            });
            var app = builder.Build();

            app.MapGet("/LKSWS/LoginDefault.aspx", (string AgentCode, string password, string APKNumber) => store.Login(AgentCode, password, APKNumber));
            app.MapPost("/LKSWS/AgentLogout.aspx", (string AgentCode, string MacAddress, string LoginStatus) => store.Logout(AgentCode, MacAddress, LoginStatus));
            app.MapGet("/LKSWS/GetAgentDataDefault.aspx", (string AgentCode, string password) => store.AgentData(AgentCode, password));
            app.MapGet("/LKSWS/CheckAgent.aspx", (string AgentCode) => store.OtherAgents(AgentCode));
            app.MapPost("/LKSWS/CustomerData.aspx", async (string AgentCode, HttpRequest r) => store.AddCustomer(AgentCode, await Body<CustomerData>(r)));
            app.MapGet("/SalesOrder_WS/api/Sales/DownloadSalesOrder", (string AgentCode) => store.Orders(AgentCode));
            app.MapGet("/SalesOrder_WS/api/Sales/DownloadOrderItem", (string AgentCode, string OrderNo) => store.OrderItems(AgentCode, OrderNo));
            app.MapGet("/SalesOrder_WS/api/Sales/ScanItem", (string AgentCode, string SerialNo) => store.Scan(AgentCode, SerialNo));
            app.MapPost("/SalesOrder_WS/api/Sales/UploadOrderItem", async (string AgentCode, string OrderNo, HttpRequest r) => store.Upload(AgentCode, OrderNo, await Body<List<Item>>(r)));

            app.Start();
            return app;
        }

        // Reads a JSON body whatever its content type; null when it is not JSON.
        static async Task<T> Body<T>(HttpRequest r)
        {
            try
            {
                return await JsonSerializer.DeserializeAsync<T>(r.Body, Json);
            }
            catch (JsonException)
            {
                return default;
            }
        }
    }

    public static class Program
    {
        // Portal [PORT [DATAFILE]]: serves until stopped.
        public static void Main(string[] args)
        {
            var app = PortalServer.Start(args.Length > 0 ? int.Parse(args[0]) : 5080, args.Length > 1 ? args[1] : null);
            Console.WriteLine("Portal stand-in on http://127.0.0.1:" + (args.Length > 0 ? args[0] : "5080"));
            app.WaitForShutdown();
        }
    }
}
