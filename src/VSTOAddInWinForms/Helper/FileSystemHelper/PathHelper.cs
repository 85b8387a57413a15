/*
 * Joins path segments with Path.Combine after checks: a null or empty array, or any null or empty
 * segment, throws ArgumentNullException before anything is combined.
 */
using System;
using System.IO;
using System.Linq;

namespace VSTOAddInWinForms.Helper.FileSystemHelper;

public static class PathHelper
{
    // Combines any number of path segments
    public static string CombinePaths(params string[] paths)
    {
        if (paths == null || paths.Length == 0)
            throw new ArgumentNullException(nameof(paths), "At least one path segment must be provided.");
        if (paths.Any(string.IsNullOrEmpty))
            throw new ArgumentNullException(nameof(paths), "Path segments cannot be null or empty.");

        return Path.Combine(paths);
    }
}
