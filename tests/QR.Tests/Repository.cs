namespace QR.Tests;

public static class Repository
{
    /// <summary>The checkout the tests run from: the folder that holds the solution.</summary>
    public static string Root { get; } = FindRoot(AppContext.BaseDirectory);

    /// <summary>
    /// Walks up one folder at a time until QR.slnx turns up. It fails at the drive root if the file
    /// is never found.
    /// </summary>
    private static string FindRoot(string directory) =>
        File.Exists(Path.Combine(directory, "QR.slnx")) ? directory : FindRoot(Path.GetDirectoryName(directory)!);
}
