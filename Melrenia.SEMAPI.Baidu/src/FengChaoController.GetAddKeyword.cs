/*
 * Turns a list of dynamic property-bag items into AddKeyword objects, one per item and in input
 * order. For each item it walks the properties from First through Next and copies each recognised
 * name into the matching field, parsing numeric fields with the current culture.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.SEMAPI;
using Newtonsoft.Json;
using Melrenia.BRISAVO.Client.DataModels;
using System.Web;
using System.ServiceModel;
using Melrenia.SEMAPI.Baidu.Model;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        private List<AddKeyword> GetAddKeyword(List<dynamic> data)
        {
            var result = new List<AddKeyword>();

            foreach (var item in data)
            {
                // Starting from First and following Next visits every property once; an item with
                // no properties yields an AddKeyword with all default values.
                var property = item.First;

                var addKeyword = new AddKeyword();

                // Unrecognised property names are skipped, and a later duplicate name overwrites
                // the earlier value.
                while (property != null)
                {
                    if (property.Name == "winfoid")
                    {
                        // long.Parse throws on empty or non-numeric text, so one bad id aborts the
                        // whole conversion.
                        addKeyword.winfoid = long.Parse(property.Value.ToString());
                    }

                    if (property.Name == "unitid")
                    {
                        addKeyword.unitid = long.Parse(property.Value.ToString());
                    }
                    else if (property.Name == "showword")
                    {
                        addKeyword.showword = property.Value.ToString();
                    }
                    else if (property.Name == "wurl")
                    {
                        addKeyword.wurl = property.Value.ToString();
                    }
                    else if (property.Name == "mwurl")
                    {
                        addKeyword.mwurl = property.Value.ToString();
                    }
                    else if (property.Name == "wmatch")
                    {
                        addKeyword.wmatch = property.Value.ToString();
                    }
                    else if (property.Name == "wctrl")
                    {
                        addKeyword.wctrl = property.Value.ToString();
                    }
                    else if (property.Name == "bid")
                    {
                        string bid = property.Value.ToString().Trim();

                        // Blank text or the literal text "null" becomes a bid of 0. For example, "
                        // 1.5 " trims to "1.5" and parses as 1.5, while "null" gives 0.
                        if (bid == String.Empty || bid == "null")
                        {
                            addKeyword.bid = 0;
                        }
                        else
                        {
                            addKeyword.bid = double.Parse(property.Value.ToString());
                        }
                    }
                    else if (property.Name == "unitbid")
                    {
                        // Unlike bid, unitbid gets no blank or "null" handling, so such values
                        // make double.Parse throw.
                        addKeyword.unitbid = double.Parse(property.Value.ToString());
                    }

                    property = property.Next;
                }

                // Each item is added even if no fields matched.
                result.Add(addKeyword);
            }

            return result;
        }
    }
}
