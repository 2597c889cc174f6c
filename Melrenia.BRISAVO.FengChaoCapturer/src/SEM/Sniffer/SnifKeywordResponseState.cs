using System.Collections.Generic;
using System.Text;
using SEM.PSO.QueryKeyword.ResponseData;

namespace SEM.Sniffer
{
    /// <summary>
    /// What one search of a keyword found: the ads on the result page in rank order (Ranks[0] is
    /// rank 1), the page itself and the encoding it is written in.
    /// </summary>
    public class SnifKeywordResponseState
    {
        public List<RankInfo> Ranks { get; set; }

        public string Html { get; set; }

        public Encoding Encoding { get; set; }
    }
}
