/*
 * Turns a list of dynamic JSON objects into AddAdGroup records by walking each object's properties
 * in order and copying the recognized ones, matched by exact, case-sensitive name; other
 * properties are ignored.
 */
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
            // Empty input yields an empty list.
            List<AddAdGroup> groups = new List<AddAdGroup>();

            AddAdGroup group;
            foreach (var item in data)
            {
                group = new AddAdGroup();
                // An object with no properties gives a null First, so a default group is still
                // added.
                dynamic property = item.First;
                while (property != null)
                {
                    // If a name repeats, a scalar field keeps the last value, while list fields
                    // keep appending.
                    if (property.Name == "unitname")
                    {
                        group.unitname = property.Value.ToString();
                    }
                    else if (property.Name == "unitbid")
                    {
                        group.unitbid = property.Value.ToString();
                    }
                    else if (property.Name == "unitMPriceFactor")
                    {
                        group.unitMPriceFactor = property.Value.ToString();
                    }
                    else if (property.Name == "allnegativecnt")
                    {
                        // Text that is not an integer makes int.Parse throw, ending the whole
                        // conversion.
                        group.allnegativecnt = int.Parse(property.Value.ToString());
                    }
                    else if (property.Name == "unitid")
                    {
                        group.unitid = long.Parse(property.Value.ToString());
                    }
                    else if (property.Name == "negative")
                    {
                        // Each array element is appended as text, so ["a","b"] adds two entries.
                        foreach (var n in property.Value)
                        {
                            group.negative.Add(n.ToString());
                        }
                    }
                    else if (property.Name == "accuratenegative")
                    {
                        foreach (var an in property.Value)
                        {
                            group.accuratenegative.Add(an.ToString());
                        }
                    }
                    // Next is null after the last property, which ends the loop.
                    property = property.Next;
                }

                groups.Add(group);
            }

            return groups;
        }
    }
}
