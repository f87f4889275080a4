// Stand-in for the front's service factory and its user interaction service: a yes/no request is kept and answered
// with what its caller set beforehand; not the real front code.
using System.Collections.Generic;

namespace Brarovo.CashServer.Services.Core
{
    public sealed class ServiceFactory
    {
        public static ServiceFactory Instance { get; } = new ServiceFactory();

        public UserInteraction UserInteraction { get; } = new UserInteraction();
    }

    public sealed class UserInteraction
    {
        public bool YesNoAnswer { get; set; }
        public List<(string Caption, string Question)> YesNoRequests { get; } = new();

        public bool SendYesNoRequest(string caption, string question)
        {
            YesNoRequests.Add((caption, question));
            return YesNoAnswer;
        }
    }
}
