using System;
using System.Collections.Generic;
using System.Linq;

namespace Workflow.Util.Params
{
    /// <summary>
    /// Reads a task's named parameters. A parameter that is missing fails; one that is present but
    /// empty is returned as it is.
    /// </summary>
    public class ParametersHelper
    {
        private readonly IDictionary<string, string> parameters;

        public ParametersHelper(IDictionary<string, string> parameters)
        {
            this.parameters = parameters;
        }

        public string GetRequiredStringParameter(string name)
        {
            if (!parameters.TryGetValue(name, out var value))
            {
                throw new ArgumentException("Required parameter " + name + " is missing");
            }

            return value;
        }

        /// <summary>
        /// A comma-separated value; an empty value gives an empty list.
        /// </summary>
        public List<string> GetRequiredListParameter(string name)
        {
            return GetRequiredStringParameter(name).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
    }
}
