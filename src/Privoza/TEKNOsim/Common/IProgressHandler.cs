namespace Privoza.TEKNOsim.Common;

// -----------------------------------------------------------------------

/// <summary>
/// A callback interface for progress-handler that can be supplied to various methods.
/// </summary>
public interface IProgressHandler
{
    // -------------------------------------------------------------------

    /// <summary>
    /// Called by code when the described things with progress report begins.
    /// </summary>
    /// <param name="msg">string tells what will be performed.</param>
    /// <param name="data">A tag for binding additional data needed for custum information.</param>
    void OnStart(string msg, object? data = null);

    // -------------------------------------------------------------------

    /// <summary>
    /// Called by code to update progression of the progress bar.
    /// </summary>
    /// <param name="percent">A double [0 ... 1] showing in what degree the task has carried out.</param>
    /// <param name="iteration">An optional iteration number or -1 if not used.</param>
    /// <param name="data">A tag for binding additional data.</param>
    void OnProgress(double percent, int iteration = -1, object? data = null);
    
    // -------------------------------------------------------------------

    /// <summary>
    /// Called by code to send a non serious warning text.
    /// </summary>
    /// <param name="warning">The warning text.</param>
    /// <param name="data">A tag for binding additional data.</param>
    void OnWarning(string warning, object? data = null);

    // -------------------------------------------------------------------

    /// <summary>
    /// Called by code when there is a fatal error.
    /// </summary>
    /// <param name="err">The error text.</param>
    /// <param name="data">A tag for binding additional data.</param>
    void OnError(string err, object data);

    // -------------------------------------------------------------------

    /// <summary>
    /// Called by code when the job shall be terminated by the user.
    /// </summary>
    void OnCancel();

    // -------------------------------------------------------------------

    /// <summary>
    /// Called by code when the job has successfully completed.
    /// </summary>
    void OnComplete();

    // -------------------------------------------------------------------
}
// -----------------------------------------------------------------------
