/*
 * Extends ICortexDrivenApp with Fluent exit, stop, release, journal and preference calls that take
 * a protected context, plus a busy check that takes a query context.
 */
using Melmedex.Core.Commands;
using Melmedex.Fluent.Cortex;

namespace Melmedex.Fluent
{
    public interface IFluentApp : ICortexDrivenApp
    {
        void ExitFluent(IProtectedContext context);

        void HandleACLEReleaseRequest(IProtectedContext context);

        void StopFluent(IProtectedContext context);

        void JournalStopped(IProtectedContext context);

        void CheckIfFluentBusy(IQueryContext context);

        void UpdateFluentPreferences(IProtectedContext context);
    }
}
