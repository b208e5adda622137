/*
 * Runs the EDA pre-save and save commands for a downloaded design on a background thread, then
 * builds a publish result. The design's save XML decides which pair runs. An empty or missing item
 * UID selects PreSaveAs2 and SaveAs2; any other UID selects PreSave and Save. Both steps share one
 * design file and one status file, and the save step runs only when pre-save reports "Success".
 * RunEda then reads the save file again to set the completion message.
 */
using System;
using System.Threading.Tasks;
using Workflow.EDA.Xml;

namespace Workflow.EDA
{
    public class EdaPublishCliRunner
    {
        private readonly IEdaCliProvider edaCliProvider;
        /// <summary>
        /// Passed as -application; EdaCli requires this name plus "_edadef.xml" in the EDA
        /// directory.
        /// </summary>
        private const string EdaAppName = "altiumPCB";

        public EdaPublishCliRunner(IEdaCliProvider edaCliProvider)
        {
            this.edaCliProvider = edaCliProvider;
        }

        public async Task<EdaPublishResult> RunEda(string saveFile, string statusFile)
        {
            // Runs on a pool thread because every EdaCli call blocks until its process exits.
            var result =
                await Task.Run(
                    () => RunEdaInternal(saveFile, statusFile));

            // Set on every result, including Error and Cancel. The save file is read again after
            // both commands have run.
            result.Message = BuildPublishCompletedMessage(saveFile);

            return result;
        }

        private EdaPublishResult RunEdaInternal(string saveFile, string statusFile)
        {
            // A new EdaCli per run, so the batch file location is searched again each time.
            var edaCli = edaCliProvider.GetEdaCli();

            // Select save command that should be executed
            var commandToCall = string.IsNullOrEmpty(Util.DeserializeXmlFile<EDADesignType>(saveFile).Item.UID)
                ? EdaCommandToCall.SaveAs
                : EdaCommandToCall.Save;

            // The default branches cannot be reached with the two enum values; they fall back to
            // Save.
            Func<EdaCli.SaveCommandArgs, EDAStatusBaseType> RunCommandPreSave = (args) =>
            {
                switch (commandToCall)
                {
                    case EdaCommandToCall.Save:
                        return edaCli.PreSave(args);
                    case EdaCommandToCall.SaveAs:
                        return edaCli.PreSaveAs2(args);
                    default:
                        goto case EdaCommandToCall.Save;
                }
            };
            Func<EdaCli.SaveCommandArgs, EDAStatusBaseType> RunCommandSave = (args) =>
            {
                switch (commandToCall)
                {
                    case EdaCommandToCall.Save:
                        return edaCli.Save(args);
                    case EdaCommandToCall.SaveAs:
                        return edaCli.SaveAs2(args);
                    default:
                        goto case EdaCommandToCall.Save;
                }
            };

            EdaPublishResult BuildResult(EDAStatusBaseType edaStatus)
            {
                return new EdaPublishResult
                {
                    Status = MapEdaStatus(edaStatus.status),
                    ErrorMessage = edaStatus.message
                };
            }

            // Matching is case-sensitive. Any other value, including null or "success", maps to
            // Error.
            EdaPublishStatus MapEdaStatus(string status)
            {
                switch (status)
                {
                    case "Success":
                        return EdaPublishStatus.Success;
                    case "Error":
                        return EdaPublishStatus.Error;
                    case "Cancel":
                        return EdaPublishStatus.Cancel;
                    default:
                        return EdaPublishStatus.Error;
                }
            }

            var preSaveResult = RunCommandPreSave(new EdaCli.SaveCommandArgs
                                       {
                                           Application = EdaAppName,
                                           EdaDesignFile = saveFile,
                                           StatusFile = statusFile
                                       });

            // Exact comparison with "Success". Any other pre-save status, such as "Cancel", ends
            // the run without saving, and that status becomes the result.
            if (preSaveResult.status != "Success")
            {
                return BuildResult(preSaveResult);
            }

            // Run command to save the design
            var saveResult = RunCommandSave(new EdaCli.SaveCommandArgs
                                                 {
                                                     Application = EdaAppName,
                                                     EdaDesignFile = saveFile,
                                                     StatusFile = statusFile
                                                 });
            // The save step reuses the status file, which EdaCli deletes first, so this result
            // comes only from the save command.
            return BuildResult(saveResult);

        }

        private string BuildPublishCompletedMessage(string saveFile)
        {
            var importResult = Util.DeserializeXmlFile<EDADesignType>(saveFile);

            // For example, itemId "P-1" gives "PLM project structure elements:\nP-1".
            return "PLM project structure elements:\n" + importResult.Item.itemId;
        }

        /// <summary>
        /// Chooses the command pair; set once per run from the save XML's UID.
        /// </summary>
        private enum EdaCommandToCall
        {
            Save,
            SaveAs
        }
    }
}
