/*
 * Reports whether this build defines DEBUG: without it, the Conditional attribute removes the call
 * to WellAreWe, and the flag stays false.
 */
using System.Diagnostics;
// ReSharper disable MemberCanBeMadeStatic.Local

// ReSharper disable once CheckNamespace
namespace AgentTranslate
{
    public class DebuggingService : IDebuggingService
    {
        private bool _isDebugging;

        [Conditional("DEBUG")]
        private void WellAreWe()
        {
            _isDebugging = true;
        }

        public bool IsRunningInDebugMode()
        {
            WellAreWe();
            return _isDebugging;
        }
    }
}
