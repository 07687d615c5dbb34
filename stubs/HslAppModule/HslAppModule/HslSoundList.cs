// Stand-in for the native engine module's HslSoundList.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslSoundList
    {
        private readonly System.Collections.Generic.List<string> userSounds = new System.Collections.Generic.List<string>();
        public string[] GetSoundNames() { return new string[0]; }
        public int GetSoundListCount() { return 0; }
        public string GetSoundFileName(int index) { return null; }
        public string[] GetUserSoundNames() { return userSounds.ConvertAll(System.IO.Path.GetFileNameWithoutExtension).ToArray(); }
        public int GetUserSoundCount() { return userSounds.Count; }
        public string GetUserSoundPath(string name) { return userSounds.Find(path => System.IO.Path.GetFileNameWithoutExtension(path) == name); }
        public void InsertExternalSoundItem(string filePath, bool isUser) { if (!userSounds.Contains(filePath)) userSounds.Insert(0, filePath); }
        public int GetItemIndexSoundList(string soundFileName) { return userSounds.IndexOf(soundFileName); }

        private bool changedUserSoundList;
        public bool IsChangedUserSoundList() { return changedUserSoundList; }
        public void SetChangedUserSoundList(bool p0) { changedUserSoundList = p0; }
        // The stand-in engine caches no user sounds.
        public int GetUserSoundCacheIndex(string soundFilePath) { return -1; }
    }
}
