using System;
using System.Threading;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The client's clipboard of campaigns, ad groups, keywords or creatives: what was copied
    /// (EntityType) and the paste of it under a target. Nothing in the built code copies into it
    /// yet, so it holds nothing and a paste reports failure.
    /// </summary>
    public class SEMClipboard
    {
        private static readonly SEMClipboard instance = new SEMClipboard();

        public static SEMClipboard Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The kind of the copied entities (None when the clipboard is empty).
        /// </summary>
        public EntityTypeEnum EntityType { get; private set; }

        /// <summary>
        /// Pastes the copied entities under the target (the parent's id, on the search engine);
        /// onComplete gets whether it succeeded, on a worker thread.
        /// </summary>
        public void Paste(Action<bool> onComplete, long targetID, SearchEngineType searchEngineType)
        {
            bool done = EntityType != EntityTypeEnum.None;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (onComplete != null)
                {
                    onComplete(done);
                }
            });
        }
    }
}
