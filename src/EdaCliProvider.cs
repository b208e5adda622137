/*
 * Creates EdaCli instances that point at the first directory holding edacli.bat. A fixed install
 * directory is checked first, then each PATH entry in order. The search runs again on every
 * GetEdaCli call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Workflow.EDA
{
    public class EdaCliProvider : IEdaCliProvider
    {
        private const string EdaCliFileName = "edacli.bat";

        public IEdaCli GetEdaCli()
        {
            return new EdaCli(DetermineEdaLocation(), EdaCliFileName);
        }

        private string DetermineEdaLocation()
        {
            // FirstOrDefault stops at the first match, and the iterator is lazy, so PATH is not
            // read when the fixed directory already holds the file.
            var edaLocation = PossibleEdaLocations()
                .FirstOrDefault(path => File.Exists(Path.Combine(path, EdaCliFileName)));
            // No match leaves FirstOrDefault's null, which is reported here.
            if (string.IsNullOrEmpty(edaLocation))
            {
                throw new Exception("Unable to locate edacli.bat file. Ensure that EDA is installed " +
                                    "and edacli.bat location is available in PATH environment variable.");
            }

            return edaLocation;
        }

        private IEnumerable<string> PossibleEdaLocations()
        {
            yield return @"C:/Program Files/Siemens/TeamcenterEDA2/eda";

            var path = Environment.GetEnvironmentVariable("PATH");
            foreach (var part in path.Split(Path.PathSeparator))
            {
                yield return part;
            }
        }
    }
}
