// Stand-in for the native engine wrapper's HwpBibliographyCli: bibliography files saved and loaded as parameter sets, in
// a plain XML of their items (the engine's own file format is absent). A file holds the records of the set saved: those
// of its local and document lists, less the ones marked removed, each guid once; loading hands them back in the list item.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using HncParameterSetModule;

namespace HwpEngineWrapper
{
    public class HwpBibliographyCli
    {
        // Item ids of the bibliography set: the local and document record lists, a file's record list, and a record's
        // guid and change mark (3: removed).
        private const int LocalList = 16384, DocumentList = 16391, FileList = 16441, Guid = 16389, Change = 16390, Removed = 3;

        public static HwpBibliographyCli Instance { get; } = new HwpBibliographyCli();

        public void SaveBibliography(string filePath, HncParameterSet set)
        {
            XElement file = new XElement("Bibliography");
            List<string> guids = new List<string>();
            foreach (int list in new[] { LocalList, DocumentList })
            {
                HncParameterArray array = set.GetItemArray(list);
                for (int i = 0; array != null && i < array.GetCount(); i++)
                {
                    HncParameterSet record = array.GetItemSet(i);
                    if (record == null || record.GetUInt(Change) == Removed || (record.ItemExist(Guid) && guids.Contains(record.GetString(Guid))))
                        continue;
                    guids.Add(record.GetString(Guid));
                    file.Add(ToXml(record));
                }
            }
            file.Save(filePath);
        }

        public void LoadBibliography(string filePath, HncParameterSet set)
        {
            if (!File.Exists(filePath))
                return;
            // The records go into the list array the caller attached, else into a new one.
            HncParameterArray records = set.GetItemArray(FileList);
            if (records == null)
                set.SetItemArray(FileList, records = new HncParameterArray(0));
            foreach (XElement record in XElement.Load(filePath).Elements("Set"))
                records.SetItemSet(records.GetCount(), FromXml(record));
        }

        // A set as an element: each item with its id, type code and value (its .NET type as Kind), an array of sets (a
        // record's names) as the Set elements of its item.
        private static XElement ToXml(HncParameterSet set)
        {
            XElement element = new XElement("Set", new XAttribute("Id", set.GetSetID()));
            foreach (int id in set.ItemIds)
            {
                object value = set.GetItem(id);
                HncParameterArray array = value as HncParameterArray;
                if (value == null)
                    continue;
                XElement item = new XElement("Item", new XAttribute("Id", id), new XAttribute("Type", set.GetItemType(id)), new XAttribute("Kind", array != null ? "Array" : value.GetType().FullName));
                for (int i = 0; array != null && i < array.GetCount(); i++)
                    if (array.GetItemSet(i) != null)
                        item.Add(ToXml(array.GetItemSet(i)));
                if (array == null)
                    item.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
                element.Add(item);
            }
            return element;
        }

        private static HncParameterSet FromXml(XElement element)
        {
            HncParameterSet set = new HncParameterSet((int)element.Attribute("Id"));
            foreach (XElement item in element.Elements("Item"))
            {
                string kind = (string)item.Attribute("Kind");
                object value;
                if (kind == "Array")
                {
                    HncParameterArray array = new HncParameterArray(0);
                    foreach (XElement child in item.Elements("Set"))
                        array.SetItemSet(array.GetCount(), FromXml(child));
                    value = array;
                }
                else
                    value = Convert.ChangeType(item.Value, Type.GetType(kind), CultureInfo.InvariantCulture);
                set.SetItem((int)item.Attribute("Id"), (int)item.Attribute("Type"), value);
            }
            return set;
        }
    }
}
