/*
 * Drives one publish from start to end. It clears a fixed temp directory, asks the EIS client to
 * export the project, polls until the export completes, and downloads the zip. It then extracts
 * the zip, runs the EDA save commands, and uploads results only when EDA reports Success. Publish
 * reports every outcome to the completed handler, including failures, and then rethrows the error.
 * Every instance uses the same paths under the user's temp directory, and each run deletes that
 * directory first.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Polly;
using Polly.Contrib.WaitAndRetry;
using Workflow.Clients;

namespace Workflow.EDA
{
    public class EdaPublishProcess
    {
        private readonly EisClient eisClient;
        private readonly EdaPublishCliRunner edaPublishCliRunner;
        private readonly IPublishCompletedHandler completedHandler;
        private readonly string tempDir;
        private readonly string workDirectory;
        private readonly string zipFile;
        private readonly string saveFile;
        private readonly string statusFile;

        public EdaPublishProcess(EisClient eisClient,
                                 EdaPublishCliRunner edaPublishCliRunner,
                                 IPublishCompletedHandler completedHandler)
        {
            this.eisClient = eisClient;
            this.edaPublishCliRunner = edaPublishCliRunner;
            this.completedHandler = completedHandler;
            // All working files live under this directory. workDirectory, inside it, is given to
            // the export and receives the extracted zip.
            tempDir = Path.Combine(Path.GetTempPath(), "Altium", "TcEda");
            workDirectory = Path.Combine(tempDir, "Project");
            zipFile = Path.Combine(tempDir, "project-export.zip");
            saveFile = Path.Combine(tempDir, "save.xml");
            statusFile = Path.Combine(tempDir, "status.xml");
        }

        public async Task<EdaPublishResult> Publish(string sessionId, string userId, EdaPublishData publishData)
        {
            try
            {
                var result = await PublishInternal(sessionId, userId, publishData);

                completedHandler.Handle(publishData, result);

                return result;
            }
            catch (PublishCompletedHandlerException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // This result has no Message, so the handler reports ErrorMessage. If Handle
                // throws here, its exception replaces the original one.
                completedHandler.Handle(publishData, new EdaPublishResult
                {
                    Status = EdaPublishStatus.Error,
                    ErrorMessage = ex.Message
                });
                throw;
            }
        }

        private async Task<EdaPublishResult> PublishInternal(string sessionId, string userId, EdaPublishData publishData)
        {
            InitializeWorkDirectory();
            await StartProjectExport(sessionId, userId, publishData);
            await WaitUntilExportIsFinished(sessionId, publishData);
            await DownloadProject(sessionId, publishData);
            UnzipProject();
            // Error and Cancel are returned, not thrown; Publish still passes them to the handler.
            var publishResult = await edaPublishCliRunner.RunEda(saveFile, statusFile);

            // Results are uploaded only on success; other statuses skip the upload.
            if (publishResult.Status == EdaPublishStatus.Success)
            {
                await SaveResults(sessionId, publishData);
            }

            return publishResult;
        }

        private void InitializeWorkDirectory()
        {
            // A recursive delete removes the last run's zip and extracted files.
            // ExtractToDirectory and File.Move below throw when a target file already exists.
            if (Directory.Exists(tempDir))
            {
                Directory.Delete(tempDir, true);
            }

            // Creates tempDir as well, since workDirectory lies inside it.
            Directory.CreateDirectory(workDirectory);
        }

        private async Task StartProjectExport(string sessionId,
                                              string userId,
                                              EdaPublishData publishData)
        {
            try
            {
                var prepareResult = await eisClient.ExportProjectStructure(new ExportProjectStructureParams
                                                                           {
                                                                               UserSessionId = sessionId,
                                                                               ManagedProjectId = publishData.ProjectId,
                                                                               PlmInstanceId = publishData.PlmInstanceId,
                                                                               RequestId = publishData.RequestId,
                                                                               TaskId = publishData.TaskId,
                                                                               VaultItemIds = publishData.Items,
                                                                               PublishTemplateId = publishData.TemplateId,
                                                                               WorkDirectory = workDirectory,
                                                                               VaultSessionId = sessionId,
                                                                               VaultUserId = userId
                                                                           });
                // A failed result is turned into an exception so the catch below wraps it like a
                // thrown error.
                if (!prepareResult.Success)
                {
                    throw new Exception(prepareResult.Error);
                }
            }
            catch (Exception ex)
            {
                throw new EdaPublishException("Failed to prepare project data for TC EDA publish", ex);
            }
        }

        private async Task WaitUntilExportIsFinished(string sessionId, EdaPublishData publishData)
        {
            // Retries on thrown errors, on failed polls and on results still not completed.
            var retryPolicy = Policy.Handle<Exception>().OrResult<EisResult<PollStatusResponse>>(result => !result.Success || !result.Data.IsCompleted);
            // Starts at 1 s and adds 2 s each time: 1, 3, 5, … 49 s over 25 retries. That makes 26
            // polls and about 625 s of waiting in all.
            var sleepDurations = Backoff.LinearBackoff(TimeSpan.FromSeconds(1), 25, 2);
            try
            {
                // When the retries run out, Polly returns the last handled result, or rethrows the
                // last exception, so both cases are checked below.
                var pollResult = await retryPolicy.WaitAndRetryAsync(sleepDurations)
                                                  .ExecuteAsync(async () => await eisClient.PollStatus(sessionId, publishData.RequestId, publishData.TaskId));

                if (!pollResult.Success)
                {
                    throw new Exception("Error while waiting for project preparation: " + pollResult.Error);
                }

                // Still not completed after the last retry counts as a timeout.
                if (!pollResult.Data.IsCompleted)
                {
                    throw new Exception("Timeout while waiting for project preparation");
                }
            }
            catch (Exception ex)
            {
                throw new EdaPublishException("Failed to prepare project data for TC EDA publish", ex);
            }
        }

        private void UnzipProject()
        {
            // Throws if the zip is missing or a target file exists; the fresh directory from
            // InitializeWorkDirectory prevents the latter.
            ZipFile.ExtractToDirectory(zipFile, workDirectory);
            // The runner reads save.xml from tempDir, so the extracted copy is moved out of
            // workDirectory.
            File.Move(Path.Combine(workDirectory, "save.xml"), saveFile);
        }

        private async Task DownloadProject(string sessionId, EdaPublishData publishData)
        {
            try
            {
                // The client writes the archive to zipFile, which UnzipProject then reads.
                var downloadResult = await eisClient.DownloadProject(sessionId, zipFile, publishData.RequestId, publishData.TaskId);
                if (!downloadResult.Success)
                {
                    throw new Exception("Project download returned error: " + downloadResult.Error);
                }
            }
            catch (Exception ex)
            {
                throw new EdaPublishException("Failed to prepare project data for TC EDA publish", ex);
            }
        }

        private async Task SaveResults(string sessionId, EdaPublishData publishData)
        {
            try
            {
                // Sends the save file and status file left by the EDA run along with the request
                // identifiers.
                var result = await eisClient.SaveResults(new SaveResultsParams
                                                         {
                                                             UserSessionId = sessionId,
                                                             ManagedProjectId = publishData.ProjectId,
                                                             PlmInstanceId = publishData.PlmInstanceId,
                                                             RequestId = publishData.RequestId,
                                                             TaskId = publishData.TaskId,
                                                             VaultItemIds = publishData.Items,
                                                             PublishTemplateId = publishData.TemplateId,
                                                             VaultSessionId = sessionId,
                                                             VaultUserId = Guid.Empty.ToString()
                                                         }, saveFile, statusFile);
                // A failed result becomes an exception that the catch wraps with the reporting
                // message.
                if (!result.Success)
                {
                    throw new Exception(result.Error);
                }
            }
            catch (Exception ex)
            {
                throw new EdaPublishException("Error while reporting TC EDA publish status", ex);
            }
        }
    }
}
