/*
 * A plain holder for two strings, a tick kind and a tick id, which SdtQuickTickParams writes to a
 * JSON file and reads back with DataContractJsonSerializer.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// The type carries no DataContract attributes, so the serializer works from its public
    /// read-write properties. Renaming TickEnum or TickId changes the JSON member names and leaves
    /// those values null when an older file is read.
    /// </summary>
    public class SdtQuickModel
    {
        private string tickEnum;
        private string tickId;

        public string TickEnum
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.tickEnum;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.tickEnum = value;
            }
        }

        public string TickId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.tickId;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.tickId = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SdtQuickModel()
        {
        }
    }
}
