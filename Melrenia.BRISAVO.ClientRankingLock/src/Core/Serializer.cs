/*
 * Converts objects to and from three string forms: Base64 text from BinaryFormatter, XML from
 * XmlSerializer, and XML from DataContractSerializer. It also makes deep copies by a round trip
 * through one of these forms. Each clone method passes a serialize method's output straight to the
 * matching deserialize method, so both must agree on the format and on the type used. The class
 * keeps no state, and each call creates its own serializer object. Empty or null input is handled
 * per method: some return null or an empty list, while the WCF readers and writers throw
 * ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Melrenia.BRISAVO.ClientRankingLock.Core
{
    /// <summary>
    /// 二进制，Xml序列化器（用来序列化和反序列化）
    /// </summary>
    public class Serializer
    {
         #region Private Methods
        /// <summary>
        /// The private constructor keeps callers from creating instances, so the static methods are
        /// reached through the type name.
        /// </summary>
        private Serializer()
        {
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="obj">对象实例</param>
        /// <returns>克隆体</returns>
        public static T CloneObject<T>(T obj)
        {
            // Round trip through Base64 text, so T and every object it references must be
            // serializable by BinaryFormatter; the copy is rebuilt from bytes and shares no object
            // references with obj.
            return Deserialize<T>(Serialize(obj));
        }

        public static T WcfCloneObject<T>(T obj)
        {
            // This resolves to the generic WcfSerializeToString<T>, so the data contract on both
            // sides is typeof(T); a null obj throws ArgumentNullException there.
            return WcfDeserializeFromString<T>(WcfSerializeToString(obj));
        }

        public static T XmlCloneObject<T>(T obj)
        {
            // XmlSerialize writes with obj's runtime type while DeXmlSerialize<T> reads with
            // typeof(T), so the written root element must be the one T expects; a null obj gives
            // an empty string and so takes the null branch of DeXmlSerialize<T>.
            return DeXmlSerialize<T>(XmlSerialize(obj));
        }

        #region 克隆对象
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <param name="obj">对象实例</param>
        /// <returns></returns>
        public static object CloneObject(object obj)
        {
            // 1000 is only the initial capacity; the stream grows as the formatter writes.
            using (MemoryStream objectStream = new MemoryStream(1000))
            {
                // StreamingContextStates.Clone is handed to serialization callbacks and
                // ISerializable constructors, letting types tell a clone from a persisted copy; no
                // surrogate selector is used.
                BinaryFormatter binFormatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));

                binFormatter.Serialize(objectStream, obj);

                // Rewind after writing; otherwise Deserialize would start at the end of the stream
                // and find no data.
                objectStream.Seek(0, SeekOrigin.Begin);

                object cloneObj = binFormatter.Deserialize(objectStream);

                objectStream.Close();

                return cloneObj;
            }
        }
        #endregion

        #region 反序列化
        public static TObject Deserialize<TObject>(string serializedObject)
        {
            object obj = Deserialize(serializedObject);

            if (obj == null)
            {
                // Reached for an empty string; Convert.ChangeType(null, ...) yields null when
                // TObject is a reference type.
                return (TObject)(Convert.ChangeType(null, typeof(TObject)));
            }

            return (TObject)obj;
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <param name="serializedObject">被序列化的字符串</param>
        /// <returns>反序列化后的对象</returns>
        public static object Deserialize(string serializedObject)
        {
            object obj = null;

            // An empty string means no object and returns null; any other text must be valid
            // Base64 of BinaryFormatter output, or FromBase64String or Deserialize throws.
            if (serializedObject != "")
            {
                IFormatter formatter = new BinaryFormatter();

                byte[] data = Convert.FromBase64String(serializedObject);

                using (Stream stream = new MemoryStream(data))
                {
                    obj = formatter.Deserialize(stream);

                    stream.Close();
                }
            }

            return obj;
        }


        /// <summary>
        /// xml转换为对象。
        /// </summary>
        /// <typeparam name="T">对象类型。</typeparam>
        /// <param name="xml">xml字符串。</param>
        /// <returns></returns>
        public static T DeXmlSerialize<T>(string xml)
        {
            object obj = DeXmlSerialize(typeof(T), xml);

            if (obj == null)
            {
                return (T)(Convert.ChangeType(null, typeof(T)));
            }
            return (T)(obj);
        }

        /// <summary>
        /// 序列化xml数组，反序列化后，将产生的对象集合返回。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmls"></param>
        /// <returns></returns>
        public static List<T> DeXmlSerialize<T>(string[] xmls)
        {
            // Null or empty input gives a new empty list rather than null.
            if (xmls == null || xmls.Length == 0)
            {
                return new List<T>();
            }

            List<T> outList = new List<T>();
            // One XmlSerializer is built for T and reused for every string in the array.
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            foreach (string xml in xmls)
            {
                using (StringReader reader = new StringReader(xml))
                {
                    // A string that fails to deserialize is dropped, so the result can be shorter
                    // than xmls and its indexes need not line up with the input; the StringReader
                    // is created outside the try, so a null element still throws.
                    try
                    {
                        T item = (T)serializer.Deserialize(reader);
                        outList.Add(item);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return outList;
        }


        /// <summary>
        /// 将xml字符串转化为指定对象。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static object DeXmlSerialize(Type type, string xml)
        {
            if (type == null)
            {
                throw new ArgumentNullException("Xml反序列化参数 \"type\" 不可以为空!");
            }

            // Null or empty xml returns null instead of throwing; the type check runs first, so a
            // null type throws even then.
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }

            XmlSerializer serializer = new XmlSerializer(type);

            using (StringReader reader = new StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }


        /// <summary>
        /// 将一组xml字符串转化为指定对象。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="xmls"></param>
        /// <returns></returns>
        public static List<object> DeXmlSerialize(Type type, string[] xmls)
        {
            if (type == null)
            {
                throw new ArgumentNullException("Xml反序列化参数 \"Type\" 不可以为空!");
            }
            if (xmls == null || xmls.Length == 0)
            {
                return new List<object>();
            }

            List<object> outList = new List<object>();
            XmlSerializer serializer = new XmlSerializer(type);

            foreach (string xml in xmls)
            {
                using (StringReader reader = new StringReader(xml))
                {
                    // Unlike the generic array overload, a failing string is not caught, so one
                    // bad element aborts the whole call and no partial list is returned.
                    outList.Add(serializer.Deserialize(reader));
                }
            }
            return outList;
        }
        #endregion

        #region 序列化
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="obj">序列化的对象</param>
        /// <returns>被序列化的字符串</returns>
        public static string Serialize(object obj)
        {
            string str = null;

            // A null object returns null rather than an empty string.
            if (obj == null)
            {
                return str;
            }

            IFormatter formatter = new BinaryFormatter();

            using (Stream stream = new MemoryStream())
            {
                formatter.Serialize(stream, obj);

                // The whole buffer is copied out after rewinding; Convert.ToInt32 throws
                // OverflowException if the stream grows past int.MaxValue bytes.
                long length = stream.Length;
                byte[] data = new byte[length];

                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(data, 0, Convert.ToInt32(length));

                stream.Close();

                // Base64 turns every 3 bytes into 4 characters, so 300 bytes become 400
                // characters.
                str = Convert.ToBase64String(data);
            }

            return str;
        }
        #endregion
        /// <summary>
        /// Xml反序列化。将TSource转换为TTarget。如果失败，则返回TTarget类型默认值。
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TTarget"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static TTarget ConvertViaXml<TSource, TTarget>(TSource source)
        {
            try
            {
                // This serializes with the source's runtime type and reads back as TTarget, so the
                // XML written for the source must match the root element and members TTarget
                // expects. Any exception gives default(TTarget), and a null source, which becomes
                // an empty string, ends in default(TTarget) as well.
                return DeXmlSerialize<TTarget>(XmlSerialize(source));
            }
            catch
            {
                return default(TTarget);
            }
        }
        #region XmlSerializer
        /// <summary>
        /// 指定此方法 类型，使用DataContractSerializer类实例将XML 字符串转换为与之结构匹配的泛型类型对象。
        /// </summary>
        /// <typeparam name="T">完成后返回的泛型结构类型。</typeparam>
        /// <param name="xml">要被转换的xml字符串。</param>
        /// <returns>类型化对象。</returns>
        public static T WcfDeserializeFromString<T>(string xml)
        {
            // Both null and empty xml throw ArgumentNullException, unlike DeXmlSerialize, which
            // returns null.
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentNullException("xml不能为空");
            }

            T result;
            using (XmlReader innerReader = XmlReader.Create(new StringReader(xml)))
            {
                using (XmlDictionaryReader outerReader = XmlDictionaryReader.CreateDictionaryReader(innerReader))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    // ReadObject checks the root element against T's data contract name and throws
                    // SerializationException on a mismatch.
                    result = (T)serializer.ReadObject(outerReader);
                }
            }
            return result;
        }

        /// <summary>
        /// 按指定类型，使用DataContractSerializer类实例将XML字符串转换为与之结构匹配的泛型类型对象。
        /// </summary>
        /// <param name="type">目标object对象实际类型的类型参数。</param>
        /// <param name="xml">要被转换的xml字符串。</param>
        /// <returns>非类型化对象</returns>
        public static object WcfDeserializeFromString(Type type, string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentNullException("xml不能为空");
            }

            object result;
            using (XmlReader innerReader = XmlReader.Create(new StringReader(xml)))
            {
                using (XmlDictionaryReader outerReader = XmlDictionaryReader.CreateDictionaryReader(innerReader))
                {
                    // Works the same as the generic overload, but the contract comes from the Type
                    // argument at run time and the caller must cast the result.
                    DataContractSerializer serializer = new DataContractSerializer(type);
                    result = serializer.ReadObject(outerReader);
                }
            }
            return result;
        }
        /// <summary>
        /// 指定此方法 类型，按指定类型，使用DataContractSerializer类实例将对象转换为等效的XML字符串。
        /// </summary>
        /// <typeparam name="T">目标object对象实际类型的类型参数。</typeparam>
        /// <param name="instance">需要被转换的对象。</param>
        /// <returns>完成后返回的xml字符串。</returns>
        public static string WcfSerializeToString<T>(T instance)
        {
            if (instance == null)
            {
                throw new ArgumentNullException("所传入参数instance不能为空");
            }

            StringBuilder strBuilder = new StringBuilder();
            using (XmlWriter innerWriter = XmlWriter.Create(strBuilder))
            {
                using (XmlDictionaryWriter outerWriter = XmlDictionaryWriter.CreateDictionaryWriter(innerWriter))
                {
                    // The contract is typeof(T), not instance.GetType(), so a derived instance
                    // must be a known type of T.
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    serializer.WriteObject(outerWriter, instance);
                }
            }
            // The string is read only after both using blocks end, because disposing the writers
            // flushes buffered output into strBuilder; reading inside them could return incomplete
            // XML.
            return strBuilder.ToString();
        }

        /// <summary>
        /// 按对象实际类型，使用DataContractSerializer类实例将对象转换为等效的XML字符串。
        /// </summary>
        /// <param name="instance">需要被转换的对象。</param>
        /// <returns>完成后返回的xml字符串。</returns>
        public string WcfSerializeToString(object instance)
        {
            if (instance == null)
            {
                throw new ArgumentNullException("所传入参数instance不能为空");
            }

            StringBuilder strBuilder = new StringBuilder();
            using (XmlWriter innerWriter = XmlWriter.Create(strBuilder))
            {
                using (XmlDictionaryWriter outerWriter = XmlDictionaryWriter.CreateDictionaryWriter(innerWriter))
                {
                    DataContractSerializer serializer = new DataContractSerializer(instance.GetType());
                    serializer.WriteObject(outerWriter, instance);
                }
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// 序列化对象为一个Xml字符串。
        /// </summary>
        /// <param name="obj">一个可序列化的对象。</param>
        /// <returns></returns>
        public static string XmlSerialize(object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            // The serializer is built from the runtime type, so a derived object is written under
            // its own root element.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());

            // StringWriter reports UTF-16 as its encoding, so the XML declaration that is written
            // names utf-16.
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.GetStringBuilder().ToString();
            }
        } 
        #endregion


        #endregion
    }
}
