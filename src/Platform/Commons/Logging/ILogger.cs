/*
 * Logging contract with a single composite-format entry point for fatal errors.
 */
namespace Torravan.Platform.Commons.Logging
{
    public interface ILogger
    {
        void FatalErrorFormat(string format, params object[] args);
    }
}
