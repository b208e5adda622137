/*
 * Runs whole publishes against in-process fake servers and the edacli.bat found first on PATH. The
 * tests check the outcome, which command pair ran, what was saved and which completion events were
 * posted. FakeServers is the handler behind both HttpClients: it answers by request path, builds
 * each downloaded archive from SaveXml, and records save bodies and completion events. Each
 * PublishTests instance puts the stubs folder first on PATH and captures Console.Error, and
 * Dispose restores both, which is why the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Workflow.Clients;
using Workflow.Util.Params;
using Xunit;

// Every publish uses one fixed temp folder, and the tests change PATH and Console.Error.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Workflow.EDA.Tests
{
    /// <summary>
    /// Answers the EIS server's and the workflow server's requests inside the test.
    /// </summary>
    public class FakeServers : HttpMessageHandler
    {
        /// <summary>
        /// Text of the save.xml entry in every downloaded archive. Tests vary it, e.g.
        /// SavedDesign's Item with a UID is expected to lead to the -preSave/-save pair.
        /// </summary>
        public string SaveXml;
        /// <summary>
        /// Makes the export answer 500 with "export refused", which EisClient turns into an
        /// unsuccessful result carrying that text.
        /// </summary>
        public bool ExportFails;
        /// <summary>
        /// Makes the completion post answer 500, so JsonSender's EnsureSuccessStatusCode throws.
        /// </summary>
        public bool CompleteFails;
        /// <summary>
        /// One body per save-results request, in the order received.
        /// </summary>
        public readonly List<string> SavedResults = new List<string>();
        /// <summary>
        /// Completion events parsed from the JSON posted to the workflow server, in order.
        /// </summary>
        public readonly List<JObject> Events = new List<JObject>();

        /// <summary>
        /// Both clients share this handler, so only the path tells the two servers apart and the
        /// host is ignored.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The body is read first so that save and completion requests can be recorded. GET
            // polls carry no content.
            var body = request.Content == null ? null : await request.Content.ReadAsStringAsync();
            switch (request.RequestUri.AbsolutePath)
            {
                case "/eis/exportProjectStructure":
                    return ExportFails
                        ? new HttpResponseMessage(HttpStatusCode.InternalServerError) { Content = new StringContent("export refused") }
                        : Json("{\"Success\":true}");
                case "/eis/pollStatus":
                    // Every poll answers that the task has already completed.
                    return Json("{\"Success\":true,\"Data\":{\"IsCompleted\":true}}");
                case "/eis/downloadProject":
                    // The ZipArchive is opened with leaveOpen true and disposed before ToArray, so
                    // its central directory has been written while the stream is still usable.
                    var archive = new MemoryStream();
                    using (var zip = new ZipArchive(archive, ZipArchiveMode.Create, true))
                    using (var writer = new StreamWriter(zip.CreateEntry("save.xml").Open()))
                    {
                        writer.Write(SaveXml);
                    }
                    // The status defaults to 200 OK.
                    return new HttpResponseMessage { Content = new ByteArrayContent(archive.ToArray()) };
                case "/eis/saveResults":
                    SavedResults.Add(body);
                    return Json("{\"Success\":true}");
                case "/plm/completeEdaPublish":
                    Events.Add(JObject.Parse(body));
                    // The event is recorded before the failure answer, so a failed completion
                    // still counts as one event.
                    return new HttpResponseMessage(CompleteFails ? HttpStatusCode.InternalServerError : HttpStatusCode.OK);
                // Any other path answers 404.
                default:
                    return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
        }

        private static HttpResponseMessage Json(string json)
        {
            // StringContent with no media type is sent as text/plain. EisClient deserializes the
            // text whatever its content type.
            return new HttpResponseMessage { Content = new StringContent(json) };
        }
    }

    public class PublishTests : IDisposable
    {
        /// <summary>
        /// Resolved four levels up from the test binaries' folder. The edacli.bat and
        /// altiumPCB_edadef.xml found there are the first ones on PATH during each test.
        /// </summary>
        private static readonly string StubsDirectory = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs"));
        /// <summary>
        /// An Item with an itemId but no UID, while SavedDesign's Item carries a UID. The tests tie
        /// the first to -preSaveAs2/-saveAs2 and the second to -preSave/-save.
        /// </summary>
        private const string NewDesign = "<EDADesign xmlns=\"http://www.plmxml.org/Schemas/tceda\"><Item itemId=\"proj-1\"/></EDADesign>";
        private const string SavedDesign = "<EDADesign xmlns=\"http://www.plmxml.org/Schemas/tceda\"><Item itemId=\"proj-1\" UID=\"uid-1\"/></EDADesign>";

        /// <summary>
        /// Captured at construction so that Dispose can put back the PATH and error writer that
        /// were in place before this test.
        /// </summary>
        private readonly string path = Environment.GetEnvironmentVariable("PATH");
        private readonly TextWriter error = Console.Error;
        /// <summary>
        /// Collects everything written to Console.Error during a publish. The tests search it for
        /// the commands that ran.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        /// <summary>
        /// xUnit creates a new class instance for each test, so recorded saves and events always
        /// start empty.
        /// </summary>
        private readonly FakeServers servers = new FakeServers { SaveXml = NewDesign };

        public PublishTests()
        {
            // Prepending makes the stub tool win over any other edacli.bat on PATH.
            Environment.SetEnvironmentVariable("PATH", StubsDirectory + Path.PathSeparator + path);
            Console.SetError(log);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Console.SetError(error);
        }

        /// <summary>
        /// Every required parameter is present. items passes straight through as the
        /// comma-separated ITEMS value, so an empty string gives no items.
        /// </summary>
        private static EdaPublishData Data(string items = "item-1,item-2")
        {
            return EdaPublishData.BuildFromParameters(new ParametersHelper(new Dictionary<string, string>
            {
                ["PROCESS_INSTANCE_ID"] = "pi-1", ["ITEMS"] = items, ["PROJECT_ID"] = "proj-1", ["PLM_INSTANCE_ID"] = "plm-1",
                ["REQUEST_ID"] = "req-1", ["TASK_ID"] = "task-1", ["TEMPLATE_ID"] = "tpl-1"
            }));
        }

        private Task<EdaPublishResult> Publish(string items = "item-1,item-2")
        {
            // Both clients route to the same FakeServers handler. The trailing slash keeps the
            // relative paths under the root.
            var eisClient = new EisClient(new HttpClient(servers) { BaseAddress = new Uri("http://eis.test/") });
            var workflow = new WorkflowServerLiaison(new HttpClient(servers) { BaseAddress = new Uri("http://workflow.test/") });
            var process = new EdaPublishProcess(eisClient,
                                                new EdaPublishCliRunner(new EdaCliProvider()),
                                                new WorkflowPublishCompletedHandler(workflow));
            return process.Publish("session-1", "user-1", Data(items));
        }

        [Fact]
        public async Task PublishOfNewDesignRunsSaveAs2PairSavesResultsAndReportsSuccess()
        {
            var result = await Publish();

            Assert.Equal(EdaPublishStatus.Success, result.Status);
            // The trailing spaces keep these checks from matching longer option names.
            Assert.Contains("-preSaveAs2 ", log.ToString());
            Assert.Contains("-saveAs2 ", log.ToString());
            Assert.Single(servers.SavedResults);
            var completed = Assert.Single(servers.Events);
            Assert.Equal("PlmPublishComplete", (string)completed["event_type"]);
            Assert.Equal("SUCCESS", (string)completed["EventStatus"]);
            // The expected text is a heading and proj-1, separated by a bare newline.
            Assert.Equal("PLM project structure elements:\nproj-1", (string)completed["plm_message"]);
        }

        [Fact]
        public async Task PublishOfDesignWithUidRunsSavePair()
        {
            servers.SaveXml = SavedDesign;

            var result = await Publish();

            Assert.Equal(EdaPublishStatus.Success, result.Status);
            // The trailing spaces stop -preSave and -save from also matching -preSaveAs2 and
            // -saveAs2. The next assert rules those out outright.
            Assert.Contains("-preSave ", log.ToString());
            Assert.Contains("-save ", log.ToString());
            Assert.DoesNotContain("SaveAs2", log.ToString());
            Assert.Single(servers.SavedResults);
        }

        [Fact]
        public async Task SaveThatWritesNoStatusIsNotReadAsThePreSaveSuccess()
        {
            // Builds a temporary tools folder with the definition file and a shell script named
            // edacli.bat. For -save the script exits without writing a status file, and every
            // other command is passed on to the stub. Putting the folder first on PATH makes this
            // script the one used.
            var tools = Directory.CreateTempSubdirectory().FullName;
            File.Copy(Path.Combine(StubsDirectory, "altiumPCB_edadef.xml"), Path.Combine(tools, "altiumPCB_edadef.xml"));
            File.WriteAllText(Path.Combine(tools, "edacli.bat"), $"#!/bin/sh\n[ \"$1\" = -save ] || exec \"{StubsDirectory}/edacli.bat\" \"$@\"\n");
            File.SetUnixFileMode(Path.Combine(tools, "edacli.bat"), UnixFileMode.UserRead | UnixFileMode.UserExecute);
            Environment.SetEnvironmentVariable("PATH", tools + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            servers.SaveXml = SavedDesign;

            // With no status file from -save, the publish throws instead of taking the earlier
            // pre-save status as the save's result.
            await Assert.ThrowsAsync<FileNotFoundException>(() => Publish());

            // Deleted before the asserts so a failing assert does not leave the folder behind.
            Directory.Delete(tools, true);
            // Nothing is saved, yet exactly one ERROR completion event is still posted.
            Assert.Empty(servers.SavedResults);
            Assert.Equal("ERROR", (string)Assert.Single(servers.Events)["EventStatus"]);
        }

        [Fact]
        public async Task PublishWithNoItemsReportsInitialise()
        {
            // An empty ITEMS value gives an empty item list. Only the event type is checked, not
            // the status.
            await Publish(items: "");

            Assert.Equal("PlmInitialiseComplete", (string)Assert.Single(servers.Events)["event_type"]);
        }

        [Fact]
        public async Task ToolErrorSavesNoResultsAndReportsError()
        {
            // An Item with an empty itemId is the design that should end the run in a tool error.
            servers.SaveXml = "<EDADesign xmlns=\"http://www.plmxml.org/Schemas/tceda\"><Item itemId=\"\"/></EDADesign>";

            var result = await Publish();

            Assert.Equal(EdaPublishStatus.Error, result.Status);
            Assert.Empty(servers.SavedResults);
            Assert.Equal("ERROR", (string)Assert.Single(servers.Events)["EventStatus"]);
        }

        [Fact]
        public async Task EisFailureThrowsAndReportsOneErrorWithItsMessage()
        {
            // The export's 500 answer should surface as an EdaPublishException whose inner
            // exception carries the server's text.
            servers.ExportFails = true;

            var ex = await Assert.ThrowsAsync<EdaPublishException>(() => Publish());

            Assert.Equal("export refused", ex.InnerException.Message);
            var completed = Assert.Single(servers.Events);
            Assert.Equal("ERROR", (string)completed["EventStatus"]);
            // The single posted event carries the thrown exception's own message.
            Assert.Equal(ex.Message, (string)completed["plm_message"]);
        }

        [Fact]
        public async Task FailedCompletionIsRethrownWithoutSecondEvent()
        {
            // The completion post fails after its event has been recorded. The failure should
            // surface as PublishCompletedHandlerException without a second, error event being
            // posted.
            servers.CompleteFails = true;

            await Assert.ThrowsAsync<PublishCompletedHandlerException>(() => Publish());

            Assert.Single(servers.Events);
        }

        [Fact]
        public void ProviderFailsWhenNoCandidateHoldsTheTool()
        {
            // PATH is narrowed to the temp folder, which the test expects to hold no edacli.bat.
            // Dispose restores it afterwards.
            Environment.SetEnvironmentVariable("PATH", Path.GetTempPath());

            var ex = Assert.Throws<Exception>(() => new EdaCliProvider().GetEdaCli());

            Assert.StartsWith("Unable to locate edacli.bat", ex.Message);
        }
    }
}
