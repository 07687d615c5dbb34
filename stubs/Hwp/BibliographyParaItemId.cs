// Stand-in for the word processor's dialog module's BibliographyParaItemId (item ids of a bibliography name entry).
namespace HwpDialogModule
{
    public enum BibliographyParaItemId
    {
        BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_SET = 16444,
        BIBLIOGRAPHY_NAME_TYPE = 16445,
        // The same ids the bibliography manager reads a contributor's names by.
        BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_FIRST_NAME = 16446,
        BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_LAST_NAME = 16447,
        BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_MIDDLE_NAME = 16448,
    }
}
