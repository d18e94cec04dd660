/*
 * Declares two empty classes, VersionInfo and FileFormat, with no members.
 */
using System.Windows.Forms;
using LeakBuster2.Analysis;

internal class VersionInfo
{
}

internal class FileFormat
{
}
