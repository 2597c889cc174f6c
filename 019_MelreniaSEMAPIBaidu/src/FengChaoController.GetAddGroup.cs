using System.Collections.Generic;
using System.Security.Cryptography;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// 百度凤巢接口应用
    /// </summary>
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        /// <summary>
        /// 获取添加组，用于服务端的数据实现
        /// </summary>
        private List<AddAdGroup> GetAddGroup(List<dynamic> data)
        {
            // Produces one AddAdGroup per element of data, in input order; an empty list yields an
            // empty result, and a null list throws when enumerated.
            List<AddAdGroup> groups = new List<AddAdGroup>();

            AddAdGroup group;
            foreach (var pro in data)
            {
                group = new AddAdGroup();
                // Each element is walked as a JSON object by its first property and Next; an
                // element with no properties still yields a default AddAdGroup.
                dynamic first = pro.First;
                while (first != null)
                {
                    // Names are matched exactly and case-sensitively; unknown properties are
                    // ignored, and a repeated name overwrites scalars but appends to lists.
                    if (first.Name == "unitname")
                    {
                        group.unitname = first.Value.ToString();
                    }
                    else if (first.Name == "unitbid")
                    {
                        group.unitbid = first.Value.ToString();
                    }
                    else if (first.Name == "unitMPriceFactor")
                    {
                        group.unitMPriceFactor = first.Value.ToString();
                    }
                    else if (first.Name == "allnegativecnt")
                    {
                        // int.Parse throws on a non-numeric or out-of-range value, aborting the
                        // whole conversion.
                        group.allnegativecnt = int.Parse(first.Value.ToString());
                    }
                    else if (first.Name == "unitid")
                    {
                        group.unitid = long.Parse(first.Value.ToString());
                    }
                    else if (first.Name == "negative")
                    {
                        // Appends to the existing list, so negative must be non-null after
                        // AddAdGroup construction.
                        foreach (var n in first.Value)
                        {
                            group.negative.Add(n.ToString());
                        }
                    }
                    else if (first.Name == "accuratenegative")
                    {
                        foreach (var an in first.Value)
                        {
                            group.accuratenegative.Add(an.ToString());
                        }
                    }
                    first = first.Next;
                }

                groups.Add(group);
            }

            return groups;
        }
    }
}
