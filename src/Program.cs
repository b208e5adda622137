/*
 * Runs one publish from the command line and prints its status and then its message to standard
 * output. The servers' clients and the publish process are wired here, and exit code 0 means
 * Success only. Any exception, including a malformed argument or an unset address variable, goes
 * to standard error and gives exit code 1.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Workflow.Clients;
using Workflow.Util.Params;

namespace Workflow.EDA
{
    /// <summary>
    /// Publishes one project. Arguments: the user session id, the user id, then the task parameters
    /// as NAME=VALUE. The servers' addresses come from EIS_ADDRESS and WORKFLOW_ADDRESS.
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            try
            {
                // Splitting with a limit of 2 keeps later '=' in the value, e.g. A=b=c gives name
                // A and value b=c. An argument with no '=' makes pair[1] throw, and a repeated
                // name makes ToDictionary throw.
                var parameters = args.Skip(2).Select(arg => arg.Split(new[] { '=' }, 2)).ToDictionary(pair => pair[0], pair => pair[1]);
                var publishData = EdaPublishData.BuildFromParameters(new ParametersHelper(parameters));
                var eisClient = new EisClient(new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("EIS_ADDRESS")) });
                var workflow = new WorkflowServerLiaison(new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("WORKFLOW_ADDRESS")) });
                var process = new EdaPublishProcess(eisClient,
                                                    new EdaPublishCliRunner(new EdaCliProvider()),
                                                    new WorkflowPublishCompletedHandler(workflow));

                var result = await process.Publish(args[0], args[1], publishData);

                Console.WriteLine(result.Status);
                // Falls back to the error message when the result has no message.
                Console.WriteLine(result.Message ?? result.ErrorMessage);
                return result.Status == EdaPublishStatus.Success ? 0 : 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.InnerException == null ? ex.Message : ex.Message + ": " + ex.InnerException.Message);
                return 1;
            }
        }
    }
}
