namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System;
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        
        /// <summary>
        /// Adds a handler without a lock: a fresh combined delegate is built and published only if
        /// the field still holds the delegate read at the start, so concurrent subscribers can
        /// never overwrite each other.
        /// </summary>
        private static void CombineHandler<T>(ref System.EventHandler<T> field, System.EventHandler<T> value) where T : System.EventArgs {
            System.EventHandler<T> current = field;
            System.EventHandler<T> previous;
            do {
                previous = current;
                // Delegates are immutable, so Combine yields a new invocation list and the old one
                // stays intact for any thread currently raising the event. Combining with a null
                // field or null value yields the other operand.
                System.EventHandler<T> combined = (System.EventHandler<T>)System.Delegate.Combine(previous, value);
                // CompareExchange returns the value the field held before the call; if another
                // thread swapped in a new delegate meanwhile, that value differs from previous and
                // the loop retries with it as the new base.
                current = System.Threading.Interlocked.CompareExchange(ref field, combined, previous);
            } while (current != previous);
        }
        
        /// <summary>
        /// Same retry pattern as CombineHandler, used for unsubscribing; a handler removed by one
        /// thread cannot reappear because of a racing add.
        /// </summary>
        private static void RemoveHandler<T>(ref System.EventHandler<T> field, System.EventHandler<T> value) where T : System.EventArgs {
            System.EventHandler<T> current = field;
            System.EventHandler<T> previous;
            do {
                previous = current;
                // Remove takes out the last matching occurrence only, so a handler added twice
                // needs two removals. Removing a handler that was never added leaves the list
                // unchanged, and removing the only handler leaves the field null.
                System.EventHandler<T> remaining = (System.EventHandler<T>)System.Delegate.Remove(previous, value);
                current = System.Threading.Interlocked.CompareExchange(ref field, remaining, previous);
            } while (current != previous);
        }
        
        /// <summary>
        /// Each completion event keeps its handlers in its own backing field, named cf through cz
        /// in declaration order; these events must never share a field, or handlers would run for
        /// the wrong operation with mismatched arguments.
        /// </summary>
        public event System.EventHandler<OptimizationWarningDataCompletedEventArgs> OptimizationWarningDataCompleted {
            add { CombineHandler(ref cf, value); }
            remove { RemoveHandler(ref cf, value); }
        }
        
        public event System.EventHandler<GetKPISumCountCompletedEventArgs> GetKPISumCountCompleted {
            add { CombineHandler(ref cg, value); }
            remove { RemoveHandler(ref cg, value); }
        }
        
        public event System.EventHandler<GetInviteFriendsAddressCompletedEventArgs> GetInviteFriendsAddressCompleted {
            add { CombineHandler(ref ch, value); }
            remove { RemoveHandler(ref ch, value); }
        }
        
        public event System.EventHandler<RedirectToDorraLiaCompletedEventArgs> RedirectToDorraLiaCompleted {
            add { CombineHandler(ref ci, value); }
            remove { RemoveHandler(ref ci, value); }
        }
        
        /// <summary>
        /// Operations that return no data report completion through the plain
        /// AsyncCompletedEventArgs, which carries only the error, cancellation flag and user state.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUserOperatDetailCompleted {
            add { CombineHandler(ref cj, value); }
            remove { RemoveHandler(ref cj, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddInvestigationCompleted {
            add { CombineHandler(ref ck, value); }
            remove { RemoveHandler(ref ck, value); }
        }
        
        public event System.EventHandler<HaveUploadRightCompletedEventArgs> HaveUploadRightCompleted {
            add { CombineHandler(ref cl, value); }
            remove { RemoveHandler(ref cl, value); }
        }
        
        public event System.EventHandler<GetKeywordCalculateModelCompletedEventArgs> GetKeywordCalculateModelCompleted {
            add { CombineHandler(ref cm, value); }
            remove { RemoveHandler(ref cm, value); }
        }
        
        public event System.EventHandler<GetUnReadMessageCountCompletedEventArgs> GetUnReadMessageCountCompleted {
            add { CombineHandler(ref cn, value); }
            remove { RemoveHandler(ref cn, value); }
        }
        
        public event System.EventHandler<GetMessageListCompletedEventArgs> GetMessageListCompleted {
            add { CombineHandler(ref co, value); }
            remove { RemoveHandler(ref co, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateMessageCompleted {
            add { CombineHandler(ref cp, value); }
            remove { RemoveHandler(ref cp, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMessageCompleted {
            add { CombineHandler(ref cq, value); }
            remove { RemoveHandler(ref cq, value); }
        }
        
        public event System.EventHandler<GetAccountCheckResultsByAccountIdCompletedEventArgs> GetAccountCheckResultsByAccountIdCompleted {
            add { CombineHandler(ref cr, value); }
            remove { RemoveHandler(ref cr, value); }
        }
        
        public event System.EventHandler<GetCostByAccountIdCompletedEventArgs> GetCostByAccountIdCompleted {
            add { CombineHandler(ref cs, value); }
            remove { RemoveHandler(ref cs, value); }
        }
        
        public event System.EventHandler<GetAllResultByAccountIdCompletedEventArgs> GetAllResultByAccountIdCompleted {
            add { CombineHandler(ref ct, value); }
            remove { RemoveHandler(ref ct, value); }
        }
        
        public event System.EventHandler<GetAllResultByAccountSEAccountIdCompletedEventArgs> GetAllResultByAccountSEAccountIdCompleted {
            add { CombineHandler(ref cu, value); }
            remove { RemoveHandler(ref cu, value); }
        }
        
        public event System.EventHandler<GetCompareKeywordCostBySEMReportCompletedEventArgs> GetCompareKeywordCostBySEMReportCompleted {
            add { CombineHandler(ref cv, value); }
            remove { RemoveHandler(ref cv, value); }
        }
        
        public event System.EventHandler<GetCompareKeywordClickBySEMReportCompletedEventArgs> GetCompareKeywordClickBySEMReportCompleted {
            add { CombineHandler(ref cw, value); }
            remove { RemoveHandler(ref cw, value); }
        }
        
        public event System.EventHandler<GetCompareKeywordAveRankingBySEMReportCompletedEventArgs> GetCompareKeywordAveRankingBySEMReportCompleted {
            add { CombineHandler(ref cx, value); }
            remove { RemoveHandler(ref cx, value); }
        }
        
        public event System.EventHandler<GetCompareKeywordImpressionBySEMReportCompletedEventArgs> GetCompareKeywordImpressionBySEMReportCompleted {
            add { CombineHandler(ref cy, value); }
            remove { RemoveHandler(ref cy, value); }
        }
        
        public event System.EventHandler<GetCompareKeywordCPCBySEMReportCompletedEventArgs> GetCompareKeywordCPCBySEMReportCompleted {
            add { CombineHandler(ref cz, value); }
            remove { RemoveHandler(ref cz, value); }
        }
    }
}
