/*
 * Converts between model types by two routes: a JSON round trip that renames keys, and reflection
 * that copies source field values into matching properties of a new instance. Both routes take
 * their renaming map from GetTypeField, which pairs each property's BaiduVersionAttribute
 * EqualName with that property's own name, so a source member named like an EqualName lands in the
 * mapped property. GetBaiduField and GetBaiduAttribute read the same kind of attributes so the
 * request builders know which properties to send for an operation and which JSON keys a type uses.
 * ConvertToArray and the string ConvertTo turn delimited or plain response text into typed values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melrenia.SEMAPI.Baidu.Common
{
    public static class ConvertObject
    {
        /// <summary>
        /// 通过Json转换类型
        /// </summary>
        /// <typeparam name="T">转换后类型</typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T ConvertToJson<T>(this object source)
        {
            // Null members are left out of the JSON. The text is then renamed by plain string
            // replacement and read back as T. For example, if T has property XName with EqualName
            // "x_name", {"x_name":"a"} becomes {"XName":"a"}. Any quoted string equal to a key is
            // renamed, values included, because the replacement runs over the whole text.
            JsonSerializerSettings setting = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            string json = JsonConvert.SerializeObject(source, Formatting.None, setting);
            Type t = typeof(T);
            Dictionary<string, string> map = GetTypeField(t);
            foreach (string key in map.Keys)
            {
                string value;
                map.TryGetValue(key, out value);
                json = json.Replace("\"" + key + "\"", "\"" + value + "\"");
            }
            return JsonConvert.DeserializeObject<T>(json);
        }
        /// <summary>
        /// Applies the same renaming once to the serialized array, so every element's keys are
        /// renamed before the text is read back as T[].
        /// </summary>
        public static T[] ConvertToJson<T>(this object[] source)
        {
            JsonSerializerSettings setting = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            string json = JsonConvert.SerializeObject(source, Formatting.None, setting);
            Type t = typeof(T);
            Dictionary<string, string> map = GetTypeField(t);
            foreach (string key in map.Keys)
            {
                string value;
                map.TryGetValue(key, out value);
                json = json.Replace("\"" + key + "\"", "\"" + value + "\"");
            }
            return JsonConvert.DeserializeObject<T[]>(json);

        }
        /// <summary>
        /// 解析返回的JsonString转数值数组
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="content"></param>
        /// <returns></returns>
        public static T[] ConvertToArray<T>(this string content, int type = 0)
        {

            // Split takes the characters of "||", so each single '|' separates and empty pieces
            // are dropped: "3||5" and "3|5" both give {"3","5"}.
            string[] array = content.Split("||".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            T[] rturnArray = new T[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                switch (type)
                {
                    // Each piece holds a time and a flag joined by '*' characters. Splitting with
                    // empty pieces removed gives [time, flag], so "<time>**1" yields flag 1.
                    case 1:
                        //解析状态查询返回值
                        string[] arrayResp = array[i].Split("**".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        // T must be constructible without arguments and must expose writable
                        // properties named flag (int) and time (DateTime). The time text must
                        // match the pattern, CST included, with US English day and month names.
                        object model = typeof(T).InvokeMember("", BindingFlags.CreateInstance, null, null, null);
                        model.GetType().GetProperty("flag").SetValue(model, Convert.ToInt32(arrayResp[1]), null);
                        model.GetType().GetProperty("time").SetValue(model, DateTime.ParseExact(arrayResp[0], "ddd MMM dd HH:mm:ss CST yyyy", new System.Globalization.CultureInfo("en-us")), null);
                        // model is already a T and not IConvertible, so ChangeType hands back the
                        // same object.
                        rturnArray[i] = (T)Convert.ChangeType(model, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    // Type 2 leaves every slot at default(T): the array has the right length, but
                    // its entries are null or zero.
                    case 2:
                        break;
                    case 0:
                    default:
                        // Each piece goes through IConvertible with invariant culture, so "1.5"
                        // reads as 1.5 for double, and a piece that does not fit T throws.
                        rturnArray[i] = (T)Convert.ChangeType(array[i], typeof(T), System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
            return rturnArray;
        }



        /// <summary>
        /// 简单类型转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T ConvertTo<T>(this string source)
        {
            // Null, empty or whitespace text gives default(T) instead of throwing, for example 0
            // for int or null for string. Other text must convert under invariant culture.
            T t = default(T);
            if (!string.IsNullOrWhiteSpace(source))
            {
                t = (T)Convert.ChangeType(source, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            return t;
        }


        /// <summary>
        /// 类型转换(通过反射,返回新的类型)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">转换前类型对象</param>
        /// <returns></returns>
        public static T ConvertTo<T>(this object source)
        {
            // Copies by field, not by property: every instance field of the source, public or not,
            // is read. A name found as an EqualName in T's map becomes T's property name. Names
            // with no public property of that name on T are skipped, and values are set unchanged,
            // so their types must be assignable.
            Type type = source.GetType();
            Type t = typeof(T);
            Dictionary<string, string> map = GetTypeField(t);
            // T is created with no constructor arguments, once per call.
            object model = (T)t.InvokeMember("", BindingFlags.CreateInstance, null, null, null);
            FieldInfo[] properties = type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo item in properties)
            {
                // For "<Name>k__BackingField", '<' is at 0 and the last '>' at 5, so Substring(1,
                // 4) gives "Name". The length equals the name's length when '<' is at index 0, as
                // in auto-property backing fields.
                string field = item.Name.IndexOf("<") < 0 ? item.Name : item.Name.Substring(item.Name.IndexOf("<") + 1, item.Name.LastIndexOf(">") - 1);
                string newName = field;
                if (map.ContainsKey(field)) { map.TryGetValue(field, out newName); }
                if (t.GetProperties().Where(o => o.Name == newName).Count() > 0)
                {
                    PropertyInfo prop = model.GetType().GetProperty(newName);
                    prop.SetValue(model, item.GetValue(source), null);
                }
            }
            return (T)model;
        }

        /// <summary>
        /// 类型转换(通过反射,返回新的类型)
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <typeparam name="S">转换后类型</typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T ConvertTo<T, S>(this object source)
        {
            // Works like the one-type copy, except that properties whose type is S or S[] are
            // converted recursively. A single value goes through ConvertTo<S>(object) and an array
            // through ConvertTo<S>(object[]), so nested source models become S instances. All
            // other properties get the raw field value.
            Type type = source.GetType();
            Type t = typeof(T);
            Dictionary<string, string> map = GetTypeField(t);
            object model = (T)t.InvokeMember("", BindingFlags.CreateInstance, null, null, null);
            FieldInfo[] properties = type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo item in properties)
            {
                string field = item.Name.IndexOf("<") < 0 ? item.Name : item.Name.Substring(item.Name.IndexOf("<") + 1, item.Name.LastIndexOf(">") - 1);
                string newName = field;
                if (map.ContainsKey(field)) { map.TryGetValue(field, out newName); }
                if (t.GetProperties().Where(o => o.Name == newName).Count() > 0)
                {
                    PropertyInfo prop = model.GetType().GetProperty(newName);
                    // Comparing full names, with "[]" appended on the second test, lets one S
                    // cover both shapes: with S = Foo, properties of type Foo and Foo[] both pass.
                    if (prop.PropertyType.FullName == typeof(S).FullName || prop.PropertyType.FullName == typeof(S).FullName + "[]")
                    {
                        if (prop.PropertyType.IsArray)
                        {
                            // The array cast requires the source value to be an object array of
                            // reference types. A null value gives a null array.
                            prop.SetValue(model, ConvertTo<S>((object[])item.GetValue(source)), null);

                        }
                        else
                        {
                            // The nested value must be non-null, since its copy starts from its
                            // runtime type.
                            prop.SetValue(model, ConvertTo<S>(item.GetValue(source)), null);
                        }
                    }
                    else
                    {
                        prop.SetValue(model, item.GetValue(source), null);
                    }
                }
            }
            return (T)model;
        }
        /// <summary>
        /// 类型转换(通过反射,返回新的类型)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">转换前类型对象</param>
        /// <returns></returns>
        public static T[] ConvertTo<T>(this object[] source)
        {
            //1，生成动态对象 
            T[] list = source == null ? null : new T[source.Length];
            // A null source returns null and an empty one returns an empty array. The map is built
            // once and reused for every element, while each element's own runtime type decides
            // which fields are read.
            Dictionary<string, string> map = GetTypeField(typeof(T));
            if (source != null && source.Length > 0)
            {
                for (var i = 0; i < source.Length; i++)
                {
                    Type type = source[i].GetType();
                    Type t = typeof(T);
                    // Each element gets a fresh T, so the results share no instance.
                    object model = (T)t.InvokeMember("", BindingFlags.CreateInstance, null, null, null);
                    FieldInfo[] properties = type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                    foreach (FieldInfo item in properties)
                    {
                        string field = item.Name.IndexOf("<") < 0 ? item.Name : item.Name.Substring(item.Name.IndexOf("<") + 1, item.Name.LastIndexOf(">") - 1);
                        string newName = field;
                        if (map.ContainsKey(field)) { map.TryGetValue(field, out newName); }
                        if (t.GetProperties().Where(o => o.Name == newName).Count() > 0)
                        {
                            PropertyInfo prop = model.GetType().GetProperty(newName);
                            prop.SetValue(model, item.GetValue(source[i]), null);
                        }
                    }
                    //2，添加表行数据 
                    list[i] = (T)model;
                }
            }
            return list;
        }
        /// <summary>
        /// Each element is copied as in the single-object ConvertTo&lt;T, S&gt;, with S and S[]
        /// properties converted recursively and null or empty input handled as in
        /// ConvertTo&lt;T&gt;(object[]).
        /// </summary>
        public static T[] ConvertTo<T, S>(this object[] source)
        {
            //1，生成动态对象 
            T[] list = source == null ? null : new T[source.Length];
            Dictionary<string, string> map = GetTypeField(typeof(T));
            if (source != null && source.Length > 0)
            {
                for (var i = 0; i < source.Length; i++)
                {
                    Type type = source[i].GetType();
                    Type t = typeof(T);
                    object model = (T)t.InvokeMember("", BindingFlags.CreateInstance, null, null, null);
                    FieldInfo[] properties = type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                    foreach (FieldInfo item in properties)
                    {
                        string field = item.Name.IndexOf("<") < 0 ? item.Name : item.Name.Substring(item.Name.IndexOf("<") + 1, item.Name.LastIndexOf(">") - 1);
                        string newName = field;
                        if (map.ContainsKey(field)) { map.TryGetValue(field, out newName); }
                        if (t.GetProperties().Where(o => o.Name == newName).Count() > 0)
                        {
                            PropertyInfo prop = model.GetType().GetProperty(newName);
                            if (prop.PropertyType.FullName == typeof(S).FullName || prop.PropertyType.FullName == typeof(S).FullName + "[]")
                            {
                                if (prop.PropertyType.IsArray)
                                {
                                    prop.SetValue(model, ConvertTo<S>((object[])item.GetValue(source[i])), null);

                                }
                                else
                                {
                                    prop.SetValue(model, ConvertTo<S>(item.GetValue(source[i])), null);
                                }
                            }
                            else
                            {
                                prop.SetValue(model, item.GetValue(source[i]), null);
                            }
                        }
                    }
                    //2，添加表行数据 
                    list[i] = (T)model;
                }
            }
            return list;
        }

        /// <summary>
        /// 获取百度SDK中自定义特性参数
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static BaiduCHAttribute GetBaiduAttribute(this Type t)
        {
            // Only the first entry of GetCustomAttributesData is read, so the attribute carrying
            // these keys must come first on the type. Its named arguments are copied as strings,
            // and any argument not given keeps the value a new BaiduCHAttribute starts with. A
            // type with no attributes gets that fresh instance.
            BaiduCHAttribute attribute = new BaiduCHAttribute();
            var arr = t.GetCustomAttributesData();
            if (arr != null && arr.Count > 0)
            {
                var namedArgs = arr[0].NamedArguments;
                foreach (var namedArg in namedArgs)
                {
                    // Named arguments other than these five are ignored.
                    switch (namedArg.MemberInfo.Name)
                    {
                        case "Type":
                            attribute.Type = namedArg.TypedValue.Value.ToString();
                            break;
                        case "Field":
                            attribute.Field = namedArg.TypedValue.Value.ToString();
                            break;
                        case "Ids":
                            attribute.Ids = namedArg.TypedValue.Value.ToString();
                            break;
                        case "IdType":
                            attribute.IdType = namedArg.TypedValue.Value.ToString();
                            break;
                        case "Temp":
                            attribute.Temp = namedArg.TypedValue.Value.ToString();
                            break;
                    }
                }
            }
            return attribute;
        }

        public static List<string> GetBaiduField(this Type t, BaiduOperation Operation)
        {
            // Collects, in GetProperties order, the public properties whose first attribute allows
            // the requested operation. For example, a property tagged with select and update
            // appears for select and update but not for insert.
            List<string> list = new List<string>();
            var fields = t.GetProperties();
            foreach (PropertyInfo field in fields)
            {
                var obj = field.GetCustomAttributes(false);
                if (obj.Length > 0)
                {
                    // Only the first attribute on each property is checked, and the cast gives
                    // null when it is not a BaiduVersionAttribute. Such a property is
                    // skipped.
                    var baidu = (obj[0] as BaiduVersionAttribute);
                    // Type "4" and a non-null Operation list are both required. The break adds a
                    // property only once, even if an operation is listed twice.
                    if (baidu != null && baidu.Type.Equals("4") && baidu.Operation != null)
                    {
                        foreach (BaiduOperation o in baidu.Operation)
                        {
                            if (o == Operation)
                            {
                                list.Add(field.Name);
                                break;
                            }
                        }
                    }
                }
            }
            return list;
        }
        public static Dictionary<string, string> GetTypeField(this Type t)
        {
            // Maps each EqualName to its property's name, so EqualName "x_name" on property XName
            // gives "x_name" → "XName". Only a property's first attribute counts, and one with a
            // null EqualName is skipped. Two properties sharing an EqualName make Add throw
            // ArgumentException.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            var fields = t.GetProperties();
            foreach (PropertyInfo field in fields)
            {
                var obj = field.GetCustomAttributes(false);
                if (obj.Length > 0)
                {
                    var baidu = (obj[0] as BaiduVersionAttribute);
                    if (baidu != null && baidu.EqualName != null)
                    {
                        dic.Add(baidu.EqualName, field.Name);
                    }
                }
            }
            return dic;
        }
    }
}
