/// <summary>
/// Packs a character index into the upper 16 bits of an int and a skin index into the lower 16; for
/// example, character 3 and skin 2 give 196610.
/// </summary>
public class DataSkin
{
	public int characterIndex;

	public int skinIndex;

	public DataSkin(int characterIndex, int skinIndex)
	{
		this.characterIndex = characterIndex;
		this.skinIndex = skinIndex;
	}

	public DataSkin(int skin)
	{
		int num = 65535;
		this.characterIndex = (skin & num << 16) >> 16;
		this.skinIndex = (skin & num);
	}

	public int ToBuilder()
	{
		int num = (this.characterIndex << 16) + this.skinIndex;
		return num;
	}
}
