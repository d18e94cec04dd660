/// <summary>
/// Holds integer constants: MagicNumbers.Value, plus First and Second in ChecksumTags.
/// </summary>
internal class MagicNumbers
{
	public const int Value = 885908003;
}

internal class ChecksumTags
{
	public const int First = 66051;

	public const int Second = 65794;
}
