/*
 * Help ids and status codes as const strings, grouped for setup and solution, plus a mesh id.
 */
namespace Melmedex.Fluent
{
    /// <summary>
    /// No access modifier, so the class is internal to its assembly.
    /// </summary>
    class HelpIdStrings
    {
        public const  string SetupHelpId        = "wb2qh_fluent_setup";
        public const  string UpToDateCell       = "wb2qh_uptodate";
        public const  string SetupEditRequired  = "10001";
        public const  string SetupComplete      = "10002";
        public const  string SetupDisabled      = "10003";
        public const  string SetupParameterRefreshRequired  = "10005";

        public const  string SolutionHelpId     = "wb2qh_fluent_solution";
        /// <summary>
        /// Solution codes start at 10011, apart from the setup codes at 10001-10005, so no code is
        /// shared.
        /// </summary>
        public const  string SolutionEditRequired = "10011";
        public const  string SolutionComplete   = "10012";
        public const  string SolutionDisabled   = "10013";
        public const  string SolutionInterrupted = "10014";
        public const  string SolutionOutOfDate  = "10015";
        public const  string SolutionModified   = "10016";
        
        public const  string MeshHelpId         = "wb2qh_fluent_mesh";
    }
}
