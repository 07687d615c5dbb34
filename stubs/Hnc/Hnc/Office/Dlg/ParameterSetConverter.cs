// Stand-in for the vendor office framework's ParameterSetConverter: copies the items it links between a dialog set
// and an engine set, in the directions each link allows.
using System.Collections.Generic;
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    public class ParameterSetConverter : IParameterSetConverter
    {
        public enum ConvertDir
        {
            Both,
            Engine,
            Dlg,
            DlgSetToEngineSet = Engine,
            EngineSetToDlgSet = Dlg,
            ConvertBoth = Both,
            DlgToEngine_EngineToDlg = Both,
            BothDir = Both,
            BiDir = Both,
            DIR_D2E = Engine,
            OnlyFromSrcToDst = Engine,
        }

        private class Link
        {
            public int DlgItem, DlgType, EngineItem, EngineType;
            public ConvertDir Dir;
        }

        private readonly int dlgSetId;
        private readonly int engineSetId;
        private readonly List<Link> links = new List<Link>();

        public ParameterSetConverter(int dlgSetId, int engineSetId)
        {
            this.dlgSetId = dlgSetId;
            this.engineSetId = engineSetId;
        }

        public void Add(int dlgItem, int dlgType, int engineItem, int engineType)
        {
            Add(dlgItem, dlgType, engineItem, engineType, false, ConvertDir.Both);
        }

        public void Add(int dlgItem, int dlgType, int engineItem, int engineType, bool optional, ConvertDir dir)
        {
            links.Add(new Link { DlgItem = dlgItem, DlgType = dlgType, EngineItem = engineItem, EngineType = engineType, Dir = dir });
        }

        public void Add(int dlgItem, uint dlgType, int engineItem, uint engineType, bool optional, ConvertDir dir)
        {
            Add(dlgItem, (int)dlgType, engineItem, (int)engineType, optional, dir);
        }

        public void Add(int dlgItem, int dlgType, int engineItem, NetType engineType, bool optional, ConvertDir dir)
        {
            Add(dlgItem, dlgType, engineItem, (int)engineType, optional, dir);
        }

        public HncParameterSet ToDlgSet(HncParameterSet engineSet)
        {
            HncParameterSet dlgSet = new HncParameterSet(dlgSetId);
            foreach (Link link in links)
            {
                if (link.Dir != ConvertDir.Engine && engineSet.ItemExist(link.EngineItem))
                    dlgSet.SetItem(link.DlgItem, link.DlgType, engineSet.GetItem(link.EngineItem));
            }
            return dlgSet;
        }

        public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
        {
            HncParameterSet engineSet = new HncParameterSet(engineSetId);
            foreach (Link link in links)
            {
                if (link.Dir != ConvertDir.Dlg && dlgSet.ItemExist(link.DlgItem))
                    engineSet.SetItem(link.EngineItem, link.EngineType, dlgSet.GetItem(link.DlgItem));
            }
            return engineSet;
        }
    }
}
