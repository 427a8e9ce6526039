using System.Collections.Generic;

namespace SelmeVex
{
    /// <summary>
    /// Implemented by the Main Window to allow messages
    /// to passed to it from subsequent application instances
    /// </summary>
    public interface ISingleInstanceApp
    {
        /// <summary>
        /// Returns false if command could not be processed, returning false
        /// the caller will try to start a second instance of the application
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        bool SignalExternalCommandLineArgs(IList<string> args);
    }
}
