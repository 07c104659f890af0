/*
 * Holds the mutable state of one run as a plain property bag. The constructor fixes identity and
 * settings and clears the text fields, and callers then read and write the other properties
 * directly. SetData swaps in whole result and log lists and stamps LastUpdate.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; } = 6;
        public bool IsDebug { get; set; } = false;
        public bool IsLoadImage { get; set; } = false;
        /// <summary>
        /// Both start at -1 rather than 0, and nothing in this class moves them, so callers must
        /// set them before using them as positions.
        /// </summary>
        public int Page { get; set; } = -1;
        public int ScrollKe { get; set; } = -1;
        public bool IsProcessing { get; set; } = false;
        public bool IsStopScroll { get; set; } = false;


        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; } = new List<LeadTarget>();
        public List<Lead> Results { get; set; } = new List<Lead>();
        public List<Log> Logs { get; set; } = new List<Log>();
        public List<string> ListIds { get; set; } = new List<string>();
        public List<string> ListIdsStr { get; set; } = new List<string>();
        public int JmlInsert { get; set; } = 0;
        public int JmlUpdate { get; set; } = 0;
        public int JmlIgnored { get; set; } = 0;
        public DateTime LastUpdate { get; set; }
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            // The text fields start as empty strings, not null, so callers can compare or append
            // without null checks.
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            Cfg = cfg;
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Stores the given list references rather than copies, so later changes to those lists
        /// show up here; passing null leaves Results or Logs null.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
