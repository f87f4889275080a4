/*
 * Fixed English texts the front shows, exposed as static read-only properties grouped by screen.
 */
namespace Brarovo.Front.Localization.Resources
{
    public static class AdditionalOperationsLocalResources
    {
        public static string CafeSessionIsClosed => "The cafe session is closed.";
    }

    public static class PastOrdersLocalResources
    {
        /// <summary>
        /// Each getter returns the same literal on every call.
        /// </summary>
        public static string ServerIsUnavailableErrorMessage => "The server is unavailable.";

        public static string UnableReturnPastOrdersWarningMessage => "Past orders cannot be returned now.";

        public static string RetrievingPastOrdersFromServer => "Retrieving past orders from the server...";
    }

    public static class CommonLocalResources
    {
        public static string ServerError => "Server error.";
    }
}
