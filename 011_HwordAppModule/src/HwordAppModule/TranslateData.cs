/*
 * Holds an item ID, a story type, and an original text with its translation, copied from native
 * buffers into managed strings.
 */
namespace HwordAppModule
{
	public class TranslateData
	{
		public int itemId;

		public int storyType;

		public string strText;

		public string strTranslatedText;

		public unsafe TranslateData(int nItemID, int nStoryType, ushort* oriText, ushort* transText)
		{
			this.itemId = nItemID;
			this.storyType = nStoryType;
			// Both pointers must point to null-terminated UTF-16 text, because the string
			// constructor reads characters until it reaches a zero.
			this.strText = new string((char*)oriText);
			this.strTranslatedText = new string((char*)transText);
		}
	}
}
