using System.Collections.Generic;
using Melrenia.SEMAPI;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.Model;
using System.Web;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        #region Create
        /// <summary>
        /// Maps each loosely typed record to one AddCreativeModel, in input order; an empty list
        /// gives an empty result. Each item is walked as a dynamic chain of name/value pairs
        /// through First and Next.
        /// </summary>
        private List<AddCreativeModel> GetAddCreative(List<object> data)
        {
            var list = new List<AddCreativeModel>();
            foreach (dynamic item in data)
            {
                var cimd = new AddCreativeModel();
                var p = item.First;
                while (p != null)
                {
                    // This check is separate from the else-if chain below, so an "ideaid" pair
                    // also goes through the remaining comparisons; it matches none of them and
                    // nothing else is set.
                    if (p.Name == "ideaid")
                    {
                        // long.Parse throws on an empty or non-numeric value, and the exception
                        // stops the whole list.
                        cimd.ideaid = long.Parse(p.Value.ToString());
                    }
                    if (p.Name == "unitid")
                    {
                        cimd.unitid = long.Parse(p.Value.ToString());
                    }
                    else if (p.Name == "title")
                    {
                        cimd.title = p.Value.ToString();
                    }
                    else if (p.Name == "desc1")
                    {
                        cimd.desc1 = p.Value.ToString();
                    }
                    else if (p.Name == "desc2")
                    {
                        cimd.desc2 = p.Value.ToString();
                    }
                    else if (p.Name == "url")
                    {
                        cimd.url = p.Value.ToString();
                    }
                    else if (p.Name == "showurl")
                    {
                        cimd.showurl = p.Value.ToString();
                    }
                    else if (p.Name == "miurl")
                    {
                        cimd.miurl = p.Value.ToString();
                    }
                    else if (p.Name == "mshowurl")
                    {
                        cimd.mshowurl = p.Value.ToString();
                    }
                    else if (p.Name == "deviceOpt")
                    {
                        // Names are matched case-sensitively; unrecognised names are skipped and
                        // the model keeps its defaults.
                        cimd.deviceOpt = int.Parse(p.Value.ToString());
                    }
                    // When a name repeats, the later pair overwrites the earlier one.
                    p = p.Next;
                }
                list.Add(cimd);
            }
            return list;
        }

        #endregion
    }
}
