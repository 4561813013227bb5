// Stand-in for the maker's issue-tracker client (Talvavan.CommonUtils). The tracker server can't
// be had: tickets are filed locally, one folder per ticket in the tickets folder (appSettings key
// "TicketsFolder" of the program's .config; default Tickets in the PCAT temp folder).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Talvavan.CommonUtils
{
    public enum JiraProject
    {
        PCAT,
        QUTS
    }

    /// <summary>
    /// Selected by index, so the values run 0..n-1.
    /// </summary>
    public enum JiraPriority
    {
        Lowest,
        Low,
        Medium,
        High,
        Highest
    }

    public enum IssueReproducible
    {
        Always,
        Sometimes,
        Once
    }

    public enum ReleaseType
    {
        Release,
        Beta,
        Internal
    }

    public enum IssueTypes
    {
        Bug
    }

    public class Response<T>
    {
        public T Data { get; set; }
        public string Error { get; set; }
        public bool IsSuccessStatusCode { get; set; }
    }

    public class AxiomJiraResponse
    {
        public string Url { get; set; }
    }

    public static class JiraUtils
    {
        public static string GetJiraProject(JiraProject project) => project == JiraProject.PCAT ? "PCAT" : "QUTS";

        public static string GetIssueType(IssueTypes issueType) => issueType.ToString();
    }

    public class AxiomApiClient
    {
        public static AxiomApiClient Instance { get; } = new AxiomApiClient();

        /// <summary>
        /// Writes the ticket (ticket.json) and its attachments, decoded back to their files, into a
        /// new folder named with the project key and a running number; answers the ticket's URL.
        /// </summary>
        public Task<Response<AxiomJiraResponse>> CreateJira(Dictionary<string, object> data)
        {
            return Task.Run(() =>
            {
                var response = new Response<AxiomJiraResponse>();
                try
                {
                    string project = data["projectName"].ToString();
                    string folder = TicketsFolder();
                    int number = Directory.GetDirectories(folder, project + "-*")
                        .Select(d => int.TryParse(Path.GetFileName(d).Substring(project.Length + 1), out int n) ? n : 0)
                        .DefaultIfEmpty(0).Max() + 1;
                    string key = $"{project}-{number}";
                    string ticketFolder = Directory.CreateDirectory(Path.Combine(folder, key)).FullName;
                    // The request as filed; each attachment is written back to its file instead of
                    // its content.
                    JObject request = JObject.FromObject(data);
                    foreach (JToken attachment in request["fileAttachments"] ?? new JArray())
                    {
                        File.WriteAllBytes(Path.Combine(ticketFolder, Path.GetFileName((string)attachment["Name"])),
                            Convert.FromBase64String((string)attachment["Content"]));
                        ((JObject)attachment).Remove("Content");
                    }
                    string ticketFile = Path.Combine(ticketFolder, "ticket.json");
                    File.WriteAllText(ticketFile, request.ToString(Formatting.Indented));
                    response.Data = new AxiomJiraResponse { Url = new Uri(ticketFile).AbsoluteUri };
                    response.IsSuccessStatusCode = true;
                }
                catch (Exception ex)
                {
                    response.Error = "Failed to file the ticket - " + ex.Message;
                }
                return response;
            });
        }

        private static string TicketsFolder()
        {
            string folder = ConfigurationManager.AppSettings["TicketsFolder"];
            folder = string.IsNullOrWhiteSpace(folder) ? Path.Combine(Constants.PcatTempFolder(), "Tickets")
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
