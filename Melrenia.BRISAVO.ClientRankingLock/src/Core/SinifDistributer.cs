/*
 * Decides, call by call, whether the next rank check uses the free kind or the paid kind. It keeps
 * a run counter for each kind and a flag for the kind in use. Every call to NextIsFree advances
 * that state, so it should be called exactly once per check.
 */
using SEM.Sniffer;
using Melrenia.BRISAVO.FengChaoCapturer;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using System.ServiceModel;
using Melrenia.BRISAVO.ClientRankingLock.Model;
using Melrenia.BRISAVO.ClientRankingLock.Business;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.ClientRankingLock.Core
{
    /// <summary>
    /// Alternates between free and paid rank checks by weight. Each run is one call longer than its
    /// weight: with weights 6 and 1, seven free calls return true, then two false, then the
    /// pattern repeats.
    /// </summary>
    public class SinifDistributer
    {
        /// <summary>
        /// The weights are read on every call, so a change takes effect at the next comparison; the
        /// counters are not reset.
        /// </summary>
        private int freeWeight = 6;
        private int baidWeight = 1;
        private int currentFreeIndex;
        private int currentBaiduIndex;

        private bool isFree = true;//首先使用免费的

        public int FreeWeight
        {
            get { return freeWeight; }
            set { freeWeight = value; }
        }

        public int BaidWeight
        {
            get { return baidWeight; }
            set { baidWeight = value; }
        }

        //判定下一次是哪一种Snif.
        public bool NextIsFree()
        {
            // A zero weight returns early without moving any counter; when both weights are zero,
            // this test comes first, so the result is true.
            if (BaidWeight == 0)
            {
                return true;
            }

            if (FreeWeight == 0)
            {
                return false;
            }

            if (isFree)
            {
                // The comparison is <= rather than <, which is why a run is one call longer than
                // its weight: with weight 6 the index goes from 0 to 7 while returning true.
                if (currentFreeIndex <= FreeWeight)
                {
                    currentFreeIndex++;
                }
                else
                {
                    isFree = false;
                    // The switching call already counts as the first call of the new run, so the
                    // other counter starts at 1 instead of 0.
                    currentBaiduIndex++;
                    currentFreeIndex = 0;
                }
            }
            else
            {
                if (currentBaiduIndex <= BaidWeight)
                {
                    currentBaiduIndex++;
                }
                else
                {
                    isFree = true;
                    currentFreeIndex++;
                    currentBaiduIndex = 0;
                }
               
            }

            return isFree;
        }
    }
}
