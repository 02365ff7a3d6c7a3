using TALVITOR.ExamClient.Forms;

/// <summary>
/// Declared in the global namespace, unlike the handlers in TALVITOR.ExamClient.Forms.
/// </summary>
public delegate void DownloaderMessageEventHandler(object sender, DownloaderMessageEventArgs e);
