namespace Melviren.Fluent
{
    /// <summary>
    /// Sub-status codes are strings, not numbers. Setup codes run from 10001 to 10005 with 10004
    /// unused here, and solution codes run from 10011 to 10016. A new code must not reuse a value
    /// from either range. These are consts, so callers hold copies of the values and must be
    /// rebuilt after any change.
    /// </summary>
    public class HelpIdStrings
    {
        /// <summary> Setup component help ID</summary>
        public const string SetupHelpId = "wb2qh_fluent_setup";
        /// <summary> uptodate component help ID</summary>
        public const string UpToDateCell = "wb2qh_uptodate";
        /// <summary> code for "setup Edit Required" sub-status</summary>
        public const string SetupEditRequired = "10001";
        /// <summary> code for "setup Complete" sub-status</summary>
        public const string SetupComplete = "10002";
        /// <summary> code for "setup Disabled" sub-status</summary>
        public const string SetupDisabled = "10003";
        /// <summary> code for "setup Requesting Refresh" sub-status</summary>
        public const string SetupParameterRefreshRequired = "10005";

        /// <summary> Solution component help ID</summary>
        public const string SolutionHelpId = "wb2qh_fluent_solution";
        /// <summary> code for "solution Edit Required" sub-status</summary>
        public const string SolutionEditRequired = "10011";
        /// <summary> code for "solution Complete" sub-status</summary>
        public const string SolutionComplete = "10012";
        /// <summary> code for "solution Disabled" sub-status</summary>
        public const string SolutionDisabled = "10013";
        /// <summary> code for "solution Interrupted" sub-status</summary>
        public const string SolutionInterrupted = "10014";
        /// <summary> code for "solution outdated" sub-status</summary>
        public const string SolutionOutOfDate = "10015";
        /// <summary> code for "solution modified" sub-status</summary>
        public const string SolutionModified = "10016";
    }
}
