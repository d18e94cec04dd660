/*
 * Holds the built-in colour definitions as one ready-made XML document in a string constant, so
 * the text can be written out as it is.
 */
namespace AutoRead.Rennorio.Business
{
    /// <summary>
    /// The built-in colour (player type) definitions, written to ColorDefinitions.xml on first run.
    /// </summary>
    internal static class DefaultColors
    {
        /// <summary>
        /// Each ColorDefinition carries only a Description. The verbatim string doubles its quotes,
        /// and the text ends with a line break.
        /// </summary>
        internal const string ColorFile =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<ColorManager>
  <Definitions>
    <ColorDefinition><Description>Fish</Description></ColorDefinition>
    <ColorDefinition><Description>Calling Station</Description></ColorDefinition>
    <ColorDefinition><Description>Rock</Description></ColorDefinition>
    <ColorDefinition><Description>Weak Tight</Description></ColorDefinition>
    <ColorDefinition><Description>Tight Aggressive</Description></ColorDefinition>
    <ColorDefinition><Description>Loose Aggressive</Description></ColorDefinition>
    <ColorDefinition><Description>Maniac</Description></ColorDefinition>
    <ColorDefinition><Description>Unknown</Description></ColorDefinition>
  </Definitions>
</ColorManager>
";
    }
}
