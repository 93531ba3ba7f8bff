/*
 * Keeps one process-wide table of FluentCommunicator objects keyed by string, plus two shared
 * flags. Callers save and look up under the same key, and Reset returns the table and both flags
 * to empty and false.
 */
using System;
using System.Collections.Generic;

namespace Melmedex.Fluent.Data
{
    internal static class GlobalCommunicatorCache
    {
        #region Public Static methods
        public static FluentCommunicator GetGlobalCommunicator(string systemName)
        {
            // A missing key yields null instead of throwing, so callers must check the result.
            if (communicators.ContainsKey(systemName))
                return communicators[systemName];
            return null;
        }

        public static void SaveGlobalCommunicator(String setup, FluentCommunicator flcom)
        {
            // Assigning through the indexer replaces any communicator already stored under this
            // key instead of failing on a duplicate.
            communicators[setup] = flcom;
        }

        public static void SetReuseEditorSessionForDP(bool val)
        {
            reuseEditorSessionForDP = val;
        }

        public static void Reset()
        {
            communicators.Clear();
            reuseEditorSessionForDP = false;
            isUpdateInProgress = false;
        }

        #endregion

        #region Private static data members

        private static Dictionary<String, FluentCommunicator> communicators = new Dictionary<string, FluentCommunicator>();
        public static bool reuseEditorSessionForDP = false;
        public static bool isUpdateInProgress = false;


        #endregion
    }
}
