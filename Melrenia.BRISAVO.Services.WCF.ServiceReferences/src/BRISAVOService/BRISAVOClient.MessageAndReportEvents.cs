/*
 * Exposes the client's completion events for its asynchronous operations, each with explicit add
 * and remove accessors instead of field-like events. Every accessor passes its backing delegate
 * field by reference to one of two generic helpers. The helpers rebuild the invocation list and
 * publish it with a compare-and-swap retry loop, so subscriptions from several threads need no
 * lock. Delegates are immutable, so each write swaps in a whole new list, and a reader holding the
 * old reference still sees a complete list.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System;
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        
        /// <summary>
        /// Adds value to the delegate stored in field without taking a lock. It snapshots the
        /// field, builds a combined delegate from that snapshot, and writes it only if the field
        /// still holds the snapshot; otherwise it retries against the newer value. Combining onto a
        /// null field yields value itself. Combining a handler that is already present appends a
        /// second copy, so that handler will run twice.
        /// </summary>
        private static void CombineHandler<T>(ref System.EventHandler<T> field, System.EventHandler<T> value) where T : System.EventArgs {
            System.EventHandler<T> current = field;
            System.EventHandler<T> previous;
            // Example: the field holds A and two threads add B and C at once. Both build from A,
            // and one swaps in A+B. The other's CompareExchange then returns A+B instead of A, so
            // it loops and builds A+B+C, and neither handler is lost.
            do {
                previous = current;
                System.EventHandler<T> combined = (System.EventHandler<T>)System.Delegate.Combine(previous, value);
                // CompareExchange returns what the field held before the call, and the write
                // happened only when that value matches previous, which ends the loop.
                current = System.Threading.Interlocked.CompareExchange(ref field, combined, previous);
            } while (current != previous);
        }
        
        /// <summary>
        /// Mirrors CombineHandler but subtracts value from the invocation list. It uses the same
        /// snapshot, rebuild and compare-and-swap retry, so a concurrent add or remove is not
        /// overwritten.
        /// </summary>
        private static void RemoveHandler<T>(ref System.EventHandler<T> field, System.EventHandler<T> value) where T : System.EventArgs {
            System.EventHandler<T> current = field;
            System.EventHandler<T> previous;
            do {
                previous = current;
                // Delegate.Remove drops the last occurrence of value, and returns previous
                // unchanged if value was never added. Removing the only handler leaves null, which
                // the swap then stores in the field.
                System.EventHandler<T> remaining = (System.EventHandler<T>)System.Delegate.Remove(previous, value);
                current = System.Threading.Interlocked.CompareExchange(ref field, remaining, previous);
            } while (current != previous);
        }
        
        /// <summary>
        /// Each completion event keeps its handlers in its own backing field, named after the event
        /// with a Handlers suffix; these events must never share a field, or handlers would run for
        /// the wrong operation with mismatched arguments.
        /// </summary>
        public event System.EventHandler<OptimizationWarningDataCompletedEventArgs> OptimizationWarningDataCompleted {
            // Every add and remove accessor here forwards the same backing field to both helpers,
            // so an add and a later remove of one handler act on the same list.
            add { CombineHandler(ref optimizationWarningDataCompletedHandlers, value); }
            remove { RemoveHandler(ref optimizationWarningDataCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetKPISumCountCompletedEventArgs> GetKPISumCountCompleted {
            add { CombineHandler(ref getKPISumCountCompletedHandlers, value); }
            remove { RemoveHandler(ref getKPISumCountCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetInviteFriendsAddressCompletedEventArgs> GetInviteFriendsAddressCompleted {
            add { CombineHandler(ref getInviteFriendsAddressCompletedHandlers, value); }
            remove { RemoveHandler(ref getInviteFriendsAddressCompletedHandlers, value); }
        }
        
        public event System.EventHandler<RedirectToDorraLiaCompletedEventArgs> RedirectToDorraLiaCompleted {
            add { CombineHandler(ref redirectToDorraLiaCompletedHandlers, value); }
            remove { RemoveHandler(ref redirectToDorraLiaCompletedHandlers, value); }
        }
        
        /// <summary>
        /// AddUserOperatDetailCompleted, AddInvestigationCompleted, UpdateMessageCompleted and
        /// DeleteMessageCompleted all carry the base AsyncCompletedEventArgs, which holds only
        /// error, cancellation and user state. A single method with that signature can therefore
        /// subscribe to any of them.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUserOperatDetailCompleted {
            add { CombineHandler(ref addUserOperatDetailCompletedHandlers, value); }
            remove { RemoveHandler(ref addUserOperatDetailCompletedHandlers, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddInvestigationCompleted {
            add { CombineHandler(ref addInvestigationCompletedHandlers, value); }
            remove { RemoveHandler(ref addInvestigationCompletedHandlers, value); }
        }
        
        public event System.EventHandler<HaveUploadRightCompletedEventArgs> HaveUploadRightCompleted {
            add { CombineHandler(ref haveUploadRightCompletedHandlers, value); }
            remove { RemoveHandler(ref haveUploadRightCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetKeywordCalculateModelCompletedEventArgs> GetKeywordCalculateModelCompleted {
            add { CombineHandler(ref getKeywordCalculateModelCompletedHandlers, value); }
            remove { RemoveHandler(ref getKeywordCalculateModelCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetUnReadMessageCountCompletedEventArgs> GetUnReadMessageCountCompleted {
            add { CombineHandler(ref getUnReadMessageCountCompletedHandlers, value); }
            remove { RemoveHandler(ref getUnReadMessageCountCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetMessageListCompletedEventArgs> GetMessageListCompleted {
            add { CombineHandler(ref getMessageListCompletedHandlers, value); }
            remove { RemoveHandler(ref getMessageListCompletedHandlers, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateMessageCompleted {
            add { CombineHandler(ref updateMessageCompletedHandlers, value); }
            remove { RemoveHandler(ref updateMessageCompletedHandlers, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMessageCompleted {
            add { CombineHandler(ref deleteMessageCompletedHandlers, value); }
            remove { RemoveHandler(ref deleteMessageCompletedHandlers, value); }
        }
        
        /// <summary>
        /// The account-result events from here through GetAllResultByAccountSEAccountIdCompleted
        /// follow the same pattern, each with its own argument type and its own backing field.
        /// </summary>
        public event System.EventHandler<GetAccountCheckResultsByAccountIdCompletedEventArgs> GetAccountCheckResultsByAccountIdCompleted {
            add { CombineHandler(ref getAccountCheckResultsByAccountIdCompletedHandlers, value); }
            remove { RemoveHandler(ref getAccountCheckResultsByAccountIdCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetCostByAccountIdCompletedEventArgs> GetCostByAccountIdCompleted {
            add { CombineHandler(ref getCostByAccountIdCompletedHandlers, value); }
            remove { RemoveHandler(ref getCostByAccountIdCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetAllResultByAccountIdCompletedEventArgs> GetAllResultByAccountIdCompleted {
            add { CombineHandler(ref getAllResultByAccountIdCompletedHandlers, value); }
            remove { RemoveHandler(ref getAllResultByAccountIdCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetAllResultByAccountSEAccountIdCompletedEventArgs> GetAllResultByAccountSEAccountIdCompleted {
            add { CombineHandler(ref getAllResultByAccountSEAccountIdCompletedHandlers, value); }
            remove { RemoveHandler(ref getAllResultByAccountSEAccountIdCompletedHandlers, value); }
        }
        
        /// <summary>
        /// The five GetCompareKeyword BySEMReport events differ only in the figure compared, yet
        /// each keeps its own field and argument type. Adding another such event needs a new field
        /// and the same add and remove pair.
        /// </summary>
        public event System.EventHandler<GetCompareKeywordCostBySEMReportCompletedEventArgs> GetCompareKeywordCostBySEMReportCompleted {
            add { CombineHandler(ref getCompareKeywordCostBySEMReportCompletedHandlers, value); }
            remove { RemoveHandler(ref getCompareKeywordCostBySEMReportCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetCompareKeywordClickBySEMReportCompletedEventArgs> GetCompareKeywordClickBySEMReportCompleted {
            add { CombineHandler(ref getCompareKeywordClickBySEMReportCompletedHandlers, value); }
            remove { RemoveHandler(ref getCompareKeywordClickBySEMReportCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetCompareKeywordAveRankingBySEMReportCompletedEventArgs> GetCompareKeywordAveRankingBySEMReportCompleted {
            add { CombineHandler(ref getCompareKeywordAveRankingBySEMReportCompletedHandlers, value); }
            remove { RemoveHandler(ref getCompareKeywordAveRankingBySEMReportCompletedHandlers, value); }
        }
        
        public event System.EventHandler<GetCompareKeywordImpressionBySEMReportCompletedEventArgs> GetCompareKeywordImpressionBySEMReportCompleted {
            add { CombineHandler(ref getCompareKeywordImpressionBySEMReportCompletedHandlers, value); }
            remove { RemoveHandler(ref getCompareKeywordImpressionBySEMReportCompletedHandlers, value); }
        }
        
        /// <summary>
        /// Last of the comparison events. All twenty-one events in this class go through the shared
        /// helpers, so any change to the helpers' retry logic affects every one of them.
        /// </summary>
        public event System.EventHandler<GetCompareKeywordCPCBySEMReportCompletedEventArgs> GetCompareKeywordCPCBySEMReportCompleted {
            add { CombineHandler(ref getCompareKeywordCPCBySEMReportCompletedHandlers, value); }
            remove { RemoveHandler(ref getCompareKeywordCPCBySEMReportCompletedHandlers, value); }
        }
    }
}
