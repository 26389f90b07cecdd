// Stand-in for the host program's store of lead lists (not to be had here): the lists live in
// memory while the host runs.
using System.Collections.Generic;

namespace Obsalin
{
    public class LeadList
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public List<Lead> Leads { get; } = new List<Lead>();
    }

    public enum SaveResult { Inserted, Updated, Ignored }

    public static class LeadListStore
    {
        public static List<LeadList> Lists { get; } = new List<LeadList>();

        /// <summary>Adds the lead to the list, or replaces the one with its address when they differ.</summary>
        public static SaveResult Save(string listId, Lead lead)
        {
            var list = Lists.Find(l => l.Id == listId);
            if (list == null) return SaveResult.Ignored;
            int index = list.Leads.FindIndex(l => l.Url == lead.Url);
            if (index < 0)
            {
                list.Leads.Add(lead);
                return SaveResult.Inserted;
            }
            var old = list.Leads[index];
            if (old.Name == lead.Name && old.Phone == lead.Phone && old.Address == lead.Address && old.Location == lead.Location)
                return SaveResult.Ignored;
            list.Leads[index] = lead;
            return SaveResult.Updated;
        }
    }
}
