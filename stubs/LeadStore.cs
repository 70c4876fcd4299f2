// Stand-in for the loading program's lead store (Obsalin.Db): named lists of leads kept in
// leads.json beside the program. Saving a lead inserts it, updates it when its data changed, or
// ignores it when nothing changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Obsalin.Data.Models;

namespace Obsalin.Db
{
    public enum SaveResult { Inserted, Updated, Ignored }

    public static class LeadStore
    {
        static readonly string StoreFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "leads.json");

        static Dictionary<string, List<Lead>> Load()
        {
            return File.Exists(StoreFile)
                ? JsonConvert.DeserializeObject<Dictionary<string, List<Lead>>>(File.ReadAllText(StoreFile))
                : new Dictionary<string, List<Lead>>();
        }

        static void Write(Dictionary<string, List<Lead>> lists)
        {
            File.WriteAllText(StoreFile, JsonConvert.SerializeObject(lists));
        }

        public static List<string> Lists()
        {
            return Load().Keys.ToList();
        }

        public static void AddList(string name)
        {
            var lists = Load();
            if (lists.ContainsKey(name)) return;
            lists[name] = new List<Lead>();
            Write(lists);
        }

        public static SaveResult Save(string list, Lead lead)
        {
            var lists = Load();
            if (!lists.TryGetValue(list, out var leads)) lists[list] = leads = new List<Lead>();
            int index = leads.FindIndex(l => l.Id == lead.Id);
            if (index >= 0 && JsonConvert.SerializeObject(leads[index]) == JsonConvert.SerializeObject(lead))
                return SaveResult.Ignored;
            if (index >= 0) leads[index] = lead;
            else leads.Add(lead);
            Write(lists);
            return index >= 0 ? SaveResult.Updated : SaveResult.Inserted;
        }
    }
}
