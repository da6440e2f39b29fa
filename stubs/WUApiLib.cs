// Stand-in for the Windows Update Agent's COM library (WUApiLib), compiled off Windows only, where
// the agent, an OS service, does not exist. It holds only the members that UpdateChecker calls; its
// searcher works the criteria against InstalledUpdateIds, the stand-in's picture of this machine's
// update history, which its caller fills.
namespace WUApiLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// A session with the update agent; hands out searchers.
    /// </summary>
    public class UpdateSession
    {
        /// <summary>
        /// IDs of the updates installed on this machine.
        /// </summary>
        public static readonly List<Guid> InstalledUpdateIds = new List<Guid>();

        public IUpdateSearcher CreateUpdateSearcher()
        {
            return new UpdateSearcher();
        }
    }

    public interface IUpdateSearcher
    {
        Boolean Online { get; set; }

        ISearchResult Search(String criteria);
    }

    public interface ISearchResult
    {
        List<Guid> Updates { get; }
    }

    /// <summary>
    /// Searches the installed updates by criteria of the form "IsInstalled=1 AND UpdateID='guid'".
    /// </summary>
    public class UpdateSearcher : IUpdateSearcher
    {
        private static readonly Regex Criteria =
            new Regex(@"^IsInstalled=1 AND UpdateID='(?<id>[^']+)'$", RegexOptions.IgnoreCase);

        public Boolean Online { get; set; } = true;

        public ISearchResult Search(String criteria)
        {
            var match = Criteria.Match(criteria);
            if (!match.Success)
            {
                throw new ArgumentException(String.Format("Unsupported search criteria: {0}", criteria));
            }

            var id = Guid.Parse(match.Groups["id"].Value);
            return new SearchResult(UpdateSession.InstalledUpdateIds.Where(installed => installed == id).ToList());
        }
    }

    public class SearchResult : ISearchResult
    {
        public SearchResult(List<Guid> updates)
        {
            Updates = updates;
        }

        public List<Guid> Updates { get; private set; }
    }
}
