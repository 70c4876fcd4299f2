using System.Collections.Generic;
using Obsalin.Data.Models;

namespace Obsalin
{
    /// <summary>
    /// The leads of the run, and how many of them, from the first, are saved to the lead store.
    /// </summary>
    public class RunResult
    {
        public List<Lead> Datas { get; set; } = new List<Lead>();

        public int Saved { get; set; }
    }
}
