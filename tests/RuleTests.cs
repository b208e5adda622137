/*
 * Checks single rules in isolation. These are how a pre-save status maps to a publish status, that
 * a missing parameter is named in its error, and that EdaCli checks its files before starting the
 * tool. Each instance gets its own temporary directory, which Dispose deletes along with its
 * contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Workflow.EDA.Xml;
using Workflow.Util.Params;
using Xunit;

namespace Workflow.EDA.Tests
{
    public class RuleTests : IDisposable
    {
        private readonly string directory = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// Answers every pre-save with one status and counts the saves.
        /// </summary>
        private class FixedStatusCli : IEdaCli, IEdaCliProvider
        {
            /// <summary>
            /// Returned by every PreSaveAs2. Saves counts the SaveAs2 calls.
            /// </summary>
            public string Status;
            public int Saves;

            /// <summary>
            /// Returns itself, so one object serves as both provider and CLI.
            /// </summary>
            public IEdaCli GetEdaCli() => this;
            public EDAPreSaveAsStatusType PreSaveAs2(EdaCli.SaveCommandArgs commandArgs) => new EDAPreSaveAsStatusType { status = Status };
            public EDASaveAsStatusType SaveAs2(EdaCli.SaveCommandArgs commandArgs) { Saves++; return new EDASaveAsStatusType { status = "Success" }; }
            /// <summary>
            /// PreSave and Save throw, so any run that takes the save path fails the test.
            /// </summary>
            public EDAPreSaveStatusType PreSave(EdaCli.SaveCommandArgs commandArgs) => throw new NotSupportedException();
            public EDASaveStatusType Save(EdaCli.SaveCommandArgs commandArgs) => throw new NotSupportedException();
        }

        /// <summary>
        /// Matching is case-sensitive: lower-case success maps to Error, while Cancel maps to
        /// Cancel. In both cases SaveAs2 must never be called.
        /// </summary>
        [Theory]
        [InlineData("success", EdaPublishStatus.Error)]
        [InlineData("Cancel", EdaPublishStatus.Cancel)]
        public async Task PreSaveOtherThanSuccessStopsBeforeSaveAndMapsExactly(string status, EdaPublishStatus expected)
        {
            var saveFile = Path.Combine(directory, "save.xml");
            // The Item has no UID, the design the tests tie to the PreSaveAs2/SaveAs2 path that
            // FixedStatusCli supports.
            File.WriteAllText(saveFile, "<EDADesign xmlns=\"http://www.plmxml.org/Schemas/tceda\"><Item itemId=\"proj-1\"/></EDADesign>");
            var cli = new FixedStatusCli { Status = status };

            var result = await new EdaPublishCliRunner(cli).RunEda(saveFile, Path.Combine(directory, "status.xml"));

            Assert.Equal(expected, result.Status);
            Assert.Equal(0, cli.Saves);
        }

        [Fact]
        public void MissingParameterFailsNamingIt()
        {
            // Every required parameter except TASK_ID. ITEMS is present but empty, which is
            // allowed, so the only failure is the missing one.
            var parameters = new Dictionary<string, string>
            {
                ["PROCESS_INSTANCE_ID"] = "pi-1", ["ITEMS"] = "", ["PROJECT_ID"] = "proj-1", ["PLM_INSTANCE_ID"] = "plm-1",
                ["REQUEST_ID"] = "req-1", ["TEMPLATE_ID"] = "tpl-1"
            };

            var ex = Assert.Throws<ArgumentException>(() => EdaPublishData.BuildFromParameters(new ParametersHelper(parameters)));

            Assert.Contains("TASK_ID", ex.Message);
        }

        [Theory]
        [InlineData(false, true, "altiumPCB_edadef.xml is not present")]
        [InlineData(true, false, "doesn't exist")]
        public void EdaCliRefusesMissingFilesWithoutStartingTheTool(bool definitionExists, bool designExists, string error)
        {
            var tool = Path.Combine(directory, "edacli.bat");
            // The script touches a .started file beside itself when it runs, so the last assert
            // can tell whether the tool was started.
            File.WriteAllText(tool, "#!/bin/sh\ntouch \"$0.started\"\n");
            File.SetUnixFileMode(tool, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            // Each case leaves out one file: either the definition file next to the tool or the
            // design file.
            if (definitionExists) File.WriteAllText(Path.Combine(directory, "altiumPCB_edadef.xml"), "<x/>");
            var design = Path.Combine(directory, "save.xml");
            if (designExists) File.WriteAllText(design, "<x/>");

            var ex = Assert.Throws<Exception>(() => new EdaCli(directory, "edacli.bat").Save(new EdaCli.SaveCommandArgs
            {
                Application = "altiumPCB",
                EdaDesignFile = design,
                StatusFile = Path.Combine(directory, "status.xml")
            }));

            // Only a fragment of the message is matched, so the rest of its wording may change
            // freely.
            Assert.Contains(error, ex.Message);
            Assert.False(File.Exists(tool + ".started"));
        }
    }
}
