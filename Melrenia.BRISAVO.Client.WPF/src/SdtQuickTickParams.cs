/*
 * Stores one SdtQuickModel as JSON in quickTick.txt under the application base directory, using
 * DataContractJsonSerializer. SaveTickModel overwrites the whole file. GetTickModel reads it back,
 * or returns empty values when the file is absent.
 */
using System;
using System.Runtime.Serialization.Json;
using System.IO;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF
{
    public class SdtQuickTickParams
    {
        public static readonly string SdtQuickTickFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\quickTick.txt";
        public static void SaveTickModel(SdtQuickModel model)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(SdtQuickModel));

            FileInfo tickFile = new FileInfo(SdtQuickTickFilePath);
            FileStream stream;
            // An existing file is opened with Truncate so shorter JSON cannot leave trailing bytes
            // of the old content; otherwise Create makes a new file.
            if (tickFile.Exists)
            {
                stream = tickFile.Open(FileMode.Truncate, FileAccess.Write);
            }
            else
            {
                stream = tickFile.Open(FileMode.Create, FileAccess.Write);
            }
            using (stream)
            {
                serializer.WriteObject(stream, model);
            }
        }

        public static SdtQuickModel GetTickModel()
        {
            FileInfo tickFile = new FileInfo(SdtQuickTickFilePath);
            // An absent file yields empty TickEnum and TickId, which QuickTick treats as no
            // navigation.
            if (!tickFile.Exists)
            {
                return new SdtQuickModel() { TickEnum = "", TickId = "" };
            }
            DataContractJsonSerializer serializerModel = new DataContractJsonSerializer(typeof(SdtQuickModel));
            using (FileStream streamModel = tickFile.Open(FileMode.Open, FileAccess.Read))
            {
                return (SdtQuickModel)serializerModel.ReadObject(streamModel);
            }
        }
    }
}
