/*
 * Keeps the state of one collection run in a single mutable object: search inputs, paging and
 * scroll position, run flags, collected lists and insert, update and ignore counters. The
 * constructor gives every member a known starting value, with empty lists and a UTC timestamp.
 * SetData later swaps in a new pair of results and logs lists and refreshes the timestamp. Nothing
 * here changes the counters, flags or position, so callers must move them.
 */
using System;
using System.Collections.Generic;
using Obsalin.Data.Models;

namespace Obsalin
{
    public class AppSession
    {
        /// <summary>
        /// Kode session app
        /// </summary>
        public string? Code { get; set; }

        public string? Name { get; set; }

        public string? LastProcess { get; set; }

        /// <summary>
        /// Kata kunci pencarian
        /// </summary>
        public string? SearchKeyword { get; set; }

        /// <summary>
        /// Nama file data
        /// </summary>
        public string? Category { get; set; }

        /// <summary>
        /// Batas target jumlah iklan lead yang diproses
        /// </summary>
        public int TargetLimit { get; set; } = 10;

        /// <summary>
        /// Apakah melakukan debugging
        /// </summary>
        public bool IsDebug { get; set; } = false;

        /// <summary>
        /// Apakah image di load foto-fotonya
        /// </summary>
        public bool IsLoadImage { get; set; } = false;

        /// <summary>
        /// Halaman...
        /// </summary>
        public int Page { get; set; } = 1;

        /// <summary>
        /// Arah scrolling di halaman 3 = bawah 2 = tengah 1 = atas
        /// </summary>
        public int ScrollKe { get; set; } = 1;

        /// <summary>
        /// Apakah proses mengambil data dimulai
        /// </summary>
        public bool IsProcessing { get; set; } = false;

        /// <summary>
        /// Apakah diintruksikan untuk stop scroll
        /// </summary>
        public bool IsStopScroll { get; set; } = false;

        public AppSettings? Cfg { get; set; }

        public List<LeadTarget> Targets { get; set; }

        public List<Lead> Results { get; set; }

        public List<Log> Logs { get; set; }

        public List<string> ListIds { get; set; }

        public List<string> ListIdsStr { get; set; }

        /// <summary>
        /// Jumlah Data baru di tabel
        /// </summary>
        public int JmlInsert { get; set; } = 0;

        /// <summary>
        /// Jumlah data yang di update
        /// </summary>
        public int JmlUpdate { get; set; } = 0;

        /// <summary>
        /// Jumlah data ignor karena valid
        /// </summary>
        public int JmlIgnored { get; set; } = 0;

        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Sets every member explicitly to the same values as the initializers, so a new session
        /// starts at page 1 and scroll position 1, with limit 10, all four flags off and zero
        /// counters; code, name and cfg are stored as given.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;

            Name = name;

            LastProcess = "";

            SearchKeyword = "";

            Category = "";

            TargetLimit = 10;

            IsDebug = false;

            IsLoadImage = false;

            Page = 1;

            ScrollKe = 1;

            IsProcessing = false;

            IsStopScroll = false;

            Cfg = cfg;

            Targets = new List<LeadTarget>();

            Results = new List<Lead>();

            Logs = new List<Log>();

            ListIds = new List<string>();

            ListIdsStr = new List<string>();

            JmlInsert = 0;

            JmlUpdate = 0;

            JmlIgnored = 0;

            // LastUpdate has no initializer, so this line keeps it from staying at
            // DateTime.MinValue; the value is UTC, so convert it before showing local time.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Stores the caller's list references rather than copies, so later changes the caller
        /// makes to them appear here; Targets, both id lists and the counters keep their values.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;

            Logs = logs;

            LastUpdate = DateTime.UtcNow;
        }
    }
}
