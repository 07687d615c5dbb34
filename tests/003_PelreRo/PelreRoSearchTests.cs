using System;
using System.IO;
using System.Runtime.Serialization;
using PelreRo;
using PelreRoAppModule;
using Xunit;

namespace Suite.Tests.PelreRo
{
    /// <summary>The word search across the dictionary files, as typing reaches it (PelreRoApp.searchTimer_Tick -> SearchAllDic).</summary>
    public class PelreRoSearchTests
    {
        // The constructor reads the dictionary titles from the frame's string table (WPF), so the manager is
        // taken without it and given two titles, in the search order: English-Korean first, then Korean.
        private static PelreRoManager NewManager()
        {
            PelreRoManager manager = (PelreRoManager)FormatterServices.GetUninitializedObject(typeof(PelreRoManager));
            typeof(PelreRoManager).GetProperty("DicManager").SetValue(manager, new PelreRoDicManager());
            manager.engKorDic = "EngKor";
            manager.korDic = "Kor";
            return manager;
        }

        [Fact]
        public void AWordNoDictionaryHoldsGivesTheNearestWordOfTheFirstDictionarySharingItsStart()
        {
            string folder = PelreRoDicManager.DicFolder;
            PelreRoDicManager.DicFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(PelreRoDicManager.DicFolder);
                File.WriteAllLines(Path.Combine(PelreRoDicManager.DicFolder, "EngKor.dic"), new[] { "hello\t안녕", "help\t도움", "world\t세계" });
                File.WriteAllLines(Path.Combine(PelreRoDicManager.DicFolder, "Kor.dic"), new[] { "사과\t과일", "사람\t인간" });
                PelreRoManager manager = NewManager();

                manager.Keyword = "HellofromtheoooS";
                manager.SearchAllDic(false);
                Assert.False(manager.SearchSuccess);
                Assert.Equal("hello", manager.DicManager.GetKeyword());

                // No English word starts with the keyword's first letter, so the Korean dictionary's is taken.
                manager.Keyword = "사람들";
                manager.SearchAllDic(false);
                Assert.Equal("사람", manager.DicManager.GetKeyword());

                manager.Keyword = "zebra";
                manager.SearchAllDic(false);
                Assert.Equal(string.Empty, manager.DicManager.GetKeyword());
            }
            finally
            {
                Directory.Delete(PelreRoDicManager.DicFolder, true);
                PelreRoDicManager.DicFolder = folder;
            }
        }
    }
}
