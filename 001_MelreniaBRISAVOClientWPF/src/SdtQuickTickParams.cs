/*
 * Persists a single SdtQuickModel as JSON in a file under the application's base directory and
 * reads it back. The static constructor fixes the path once. SaveTickModel replaces the whole
 * file, and GetTickModel falls back to an empty model when the file is absent.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    using System;
    using System.IO;
    using System.Runtime.Serialization.Json;

    public class SdtQuickTickParams
    {
        public static readonly string SdtQuickTickFilePath;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveTickModel(SdtQuickModel model)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(SdtQuickModel));
            FileInfo fileInfo = new FileInfo(SdtQuickTickFilePath);
            // An existing file is truncated so that a shorter document leaves no trailing bytes
            // from a longer earlier one. If the file is deleted between the Exists check and Open,
            // Truncate throws.
            FileStream stream = fileInfo.Exists ? fileInfo.Open(FileMode.Truncate, FileAccess.Write) : fileInfo.Open(FileMode.Create, FileAccess.Write);
            using (stream)
            {
                serializer.WriteObject(stream, model);
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SdtQuickModel GetTickModel()
        {
            FileInfo fileInfo = new FileInfo(SdtQuickTickFilePath);
            // A missing file yields a model with both values empty rather than null. A file
            // holding malformed JSON makes ReadObject throw instead.
            if (!fileInfo.Exists)
            {
                return new SdtQuickModel { TickEnum = string.Empty, TickId = string.Empty };
            }
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(SdtQuickModel));
                using (FileStream stream = fileInfo.Open(FileMode.Open, FileAccess.Read))
                {
                    return (SdtQuickModel) serializer.ReadObject(stream);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SdtQuickTickParams()
        {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SdtQuickTickParams()
        {
            // The path is built by plain concatenation of BaseDirectory and the looked-up file
            // name, so it relies on BaseDirectory ending with a separator.
            SdtQuickTickFilePath = AppDomain.CurrentDomain.BaseDirectory + StringLookup.Lookup.yF4Z8G5TO(1070);
        }
    }
}
