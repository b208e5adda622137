/*
 * Runs an external EDA command-line batch file for four save commands and returns the XML status
 * that the batch file writes. Each public method passes its command name to RunSaveCommand.
 * RunSaveCommand checks that the application definition file and the design file exist, then
 * deletes the old status file and builds the arguments. It then starts a hidden process, blocks
 * until the process exits, and deserializes the status file into the requested status type. The
 * caller's thread waits for the whole run.
 */
using System;
using System.Diagnostics;
using System.IO;
using Workflow.EDA.Xml;
using Workflow.Log;

namespace Workflow.EDA
{
    public class EdaCli : IEdaCli
    {
        private readonly string edaDirectory;
        private readonly string edaCliExecutableName;

        /// <summary>
        /// Full path of the batch file, built from the directory and executable name given to the
        /// constructor.
        /// </summary>
        private string EdaCliFile => Path.Combine(edaDirectory, edaCliExecutableName);

        public EdaCli(string edaDirectory, string edaCliExecutableName)
        {
            this.edaDirectory = edaDirectory;
            this.edaCliExecutableName = edaCliExecutableName;
        }

        public Xml.EDAPreSaveAsStatusType PreSaveAs2(SaveCommandArgs commandArgs)
        {
            return RunSaveCommand<Xml.EDAPreSaveAsStatusType>("preSaveAs2", commandArgs);
        }

        public Xml.EDASaveAsStatusType SaveAs2(SaveCommandArgs commandArgs)
        {
            return RunSaveCommand<Xml.EDASaveAsStatusType>("saveAs2", commandArgs);
        }

        public Xml.EDAPreSaveStatusType PreSave(SaveCommandArgs commandArgs)
        {
            return RunSaveCommand<Xml.EDAPreSaveStatusType>("preSave", commandArgs);
        }

        public Xml.EDASaveStatusType Save(SaveCommandArgs commandArgs)
        {
            return RunSaveCommand<Xml.EDASaveStatusType>("save", commandArgs);
        }

        /// <summary>
        /// The process exit code is not checked; the result is taken only from the status file. An
        /// earlier command's status file is removed first, so if the command writes no status file,
        /// deserialization throws.
        /// </summary>
        private T RunSaveCommand<T>(string command, SaveCommandArgs commandArgs) where T : EDAStatusBaseType
        {
            // Both checks run before the old status file is deleted, so a failed check leaves that
            // file untouched.
            ValidateEdaApplicationIsDefined(commandArgs.Application);
            ValidateEdaDesignFileExists(commandArgs.EdaDesignFile);

            // File.Delete does nothing when the file is absent, so the first run needs no status
            // file to exist.
            File.Delete(commandArgs.StatusFile);
            var args = BuildCliArgs(command, commandArgs);
            using (var proc = StartEdaProcess(args))
            {
                // The status file is read only after the process exits; reading earlier could find
                // no file or a partly written one.
                proc.WaitForExit();
                return Util.DeserializeXmlFile<T>(commandArgs.StatusFile);
            }
        }

        private void ValidateEdaApplicationIsDefined(string applicationName)
        {
            // For example, application "app" requires "app_edadef.xml" directly inside
            // edaDirectory.
            string requiredApplicationDefinitionFile = applicationName + "_edadef.xml";

            if (!File.Exists(Path.Combine(edaDirectory, requiredApplicationDefinitionFile)))
            {
                throw new Exception(requiredApplicationDefinitionFile + " is not present in " + edaDirectory);
            }
        }

        private void ValidateEdaDesignFileExists(string edaDesignFile)
        {
            if (!File.Exists(edaDesignFile))
            {
                throw new Exception("Error running EDA Cli: design file " + edaDesignFile + " doesn't exist");
            }
        }

        private string BuildCliArgs(string command, SaveCommandArgs commandArgs)
        {
            // For example, command "save" with application "app", design C:\t\save.xml and status
            // C:\t\status.xml gives: -save -application app -edaDesign "C:\t\save.xml" -status
            // "C:\t\status.xml". Only the two paths are quoted.
            string args = "-" + command;
            args += " -application " + commandArgs.Application;
            args += " -edaDesign \"" + commandArgs.EdaDesignFile + "\"";
            args += " -status \"" + commandArgs.StatusFile + "\"";
            return args;
        }

        private Process StartEdaProcess(string args)
        {
            var proc = new Process
                       {
                           StartInfo = new ProcessStartInfo
                                       {
                                           FileName = EdaCliFile,
                                           Arguments = args,
                                           CreateNoWindow = true,
                                           WindowStyle = ProcessWindowStyle.Hidden,
                                       },
                       };
            // Logs the full command line before start, so a failing run can be reproduced by hand.
            Logger.Debug("Invoking EDA GW command: {0} {1}", proc.StartInfo.FileName, args);

            proc.Start();
            // The caller owns the returned process and disposes it; RunSaveCommand does this with
            // a using block.
            return proc;
        }

        /// <summary>
        /// The same status file path is deleted before the command runs and read after it exits.
        /// </summary>
        public class SaveCommandArgs
        {
            public string Application { get; set; }
            public string EdaDesignFile { get; set; }
            public string StatusFile { get; set; }
        }
    }
}
