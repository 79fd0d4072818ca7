namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// Internal delegate for progress reports.
    /// </summary>
    /// <param name="id">Identifier.</param>
    /// <param name="progress">Progress.</param>
    /// <param name="callback">Callback.</param>
    internal delegate void ReportProgress(
        string id,
        double progress,
        Action<bool> callback);
}
