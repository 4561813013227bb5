/*
 * Holds one string constant, reachable only within this assembly.
 */
namespace Talvavan.PCATApp
{
    internal static class PCATAppMenuStrip
    {
        /// <summary>
        /// Const text is copied into each caller when that caller compiles.
        /// </summary>
        public const string SendFeedback = "Send Feedback";
    }
}
