/*
 * Declares the completion events of the partial BRISAVOClient, a WCF ClientBase proxy that also
 * implements IESEMT. Each event has its own add and remove accessors, and each accessor pair works
 * only on that event's private handler field. Every accessor follows the same lock-free steps. It
 * reads the field and builds a new delegate list with Delegate.Combine or Delegate.Remove. It then
 * publishes that list with Interlocked.CompareExchange, retrying whenever another thread changed
 * the field in between. The events share no state, so accessors of different events never contend
 * with each other.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System;
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>, Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT {
        
        /// <summary>
        /// Occurs when the AddNewCookie operation completes.
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddNewCookieCompleted {
            // Subscribes value without taking a lock. A new combined delegate is built from a
            // snapshot of the backing field and stored only if the field is unchanged, looping
            // until that holds. Multicast delegates are immutable, so a caller that already copied
            // the field keeps invoking the old list undisturbed while the new one is swapped in.
            add {
                // A plain read is enough here. If it is stale, the CompareExchange below fails and
                // returns the field's real value, and the next pass starts from that.
                global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> current = this.addNewCookieCompletedHandlers;
                global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> previous;
                // The loop condition casts both sides to object so it compares by reference, which
                // is how CompareExchange decides too. The delegate == operator compares invocation
                // lists by value, so without the cast a different delegate with the same handlers
                // could end the loop even though the swap failed and the new handler was never
                // stored.
                do {
                    previous = current;
                    // Delegate.Combine returns a new delegate whose invocation list is previous's
                    // followed by value's: [A] plus B gives [A, B]. A null previous yields value,
                    // and a null value yields previous, so adding null leaves the field as it was.
                    // Adding a handler that is already present appends a second copy, which is
                    // then called twice.
                    global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> combined = ((global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // The swap succeeds only when the field still holds previous, the snapshot the
                    // new list was built from. It always returns what the field held just before,
                    // so a result other than previous means another thread added or removed a
                    // handler first. The loop then starts over from that newer value, so that
                    // subscriber is kept rather than overwritten.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.addNewCookieCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes using the same read, build, compare-and-swap retry as the add accessor.
            // A removal racing with additions from other threads therefore drops only value and
            // leaves their handlers in place.
            remove {
                global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> current = this.addNewCookieCompletedHandlers;
                global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Delegate.Remove takes out the last occurrence of value's invocation list, so
                    // removing A from [A, B, A] gives [A, B]. If value is absent or null, previous
                    // itself comes back, the swap writes back the same reference, and the loop
                    // ends after one pass. Removing the only handler yields null, which empties
                    // the field.
                    global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> remaining = ((global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.addNewCookieCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetSemCostByDateRange operation completes.
        /// </summary>
        public event global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> GetSemCostByDateRangeCompleted {
            // Trace with two threads: the field holds [A], one thread adds B and another adds C.
            // Both read [A], and the first swaps in [A, B]. The second thread's CompareExchange
            // returns [A, B], which is not [A], so it recombines [A, B] with C and publishes [A,
            // B, C] on its next pass.
            add {
                global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> current = this.getSemCostByDateRangeCompletedHandlers;
                global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> previous;
                // Each failed pass means another thread's swap succeeded. The accessors as a whole
                // keep making progress, even though one caller may loop several times under heavy
                // contention.
                do {
                    previous = current;
                    global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> combined = ((global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // A result other than previous means a concurrent change, and the combine is
                    // redone on that value.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getSemCostByDateRangeCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetSemCostByDateRangeCompleted using the add accessor's retry
            // loop, with Delegate.Remove in place of Combine.
            remove {
                global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> current = this.getSemCostByDateRangeCompletedHandlers;
                global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> previous;
                do {
                    previous = current;
                    // If value was subscribed twice, one removal drops only one copy. A handler
                    // attached twice needs two removals before it stops being called.
                    global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> remaining = ((global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    // The swap lands only if no other add or remove touched the field since the
                    // snapshot. Otherwise the newer list is returned, and value is removed from
                    // that list on the next pass.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getSemCostByDateRangeCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetSemKeywordCostByDateRange operation completes.
        /// </summary>
        public event global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> GetSemKeywordCostByDateRangeCompleted {
            // Outside this class, += on GetSemKeywordCostByDateRangeCompleted runs this accessor.
            // Only code inside the class can read the backing field directly.
            add {
                global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> current = this.getSemKeywordCostByDateRangeCompletedHandlers;
                global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> previous;
                // Every pass starts from the last value the field was seen to hold, so a list
                // combined from an outdated snapshot is never published.
                do {
                    previous = current;
                    global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> combined = ((global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // Returns the field's value from just before the call. That value equals
                    // previous, by reference, exactly when combined was stored.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getSemKeywordCostByDateRangeCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Removes value from this event's list. Changes to other events' handlers never make
            // this loop retry, since each event keeps its own field.
            remove {
                global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> current = this.getSemKeywordCostByDateRangeCompletedHandlers;
                global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> previous;
                do {
                    previous = current;
                    // A null result means no handlers remain, and storing it clears the field.
                    global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> remaining = ((global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getSemKeywordCostByDateRangeCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIBases operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIBasesCompletedEventArgs> GetKPIBasesCompleted {
            // Adds value to GetKPIBasesCompleted. Before the first subscription the field is null,
            // so combined is simply value.
            add {
                global::System.EventHandler<GetKPIBasesCompletedEventArgs> current = this.getKPIBasesCompletedHandlers;
                global::System.EventHandler<GetKPIBasesCompletedEventArgs> previous;
                do {
                    previous = current;
                    // The new list is built from previous rather than from a fresh read of the
                    // field. This keeps the list and the snapshot being compared based on the same
                    // object.
                    global::System.EventHandler<GetKPIBasesCompletedEventArgs> combined = ((global::System.EventHandler<GetKPIBasesCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // On a stale snapshot nothing is stored, and the newer list is returned for
                    // the next pass.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIBasesCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Removes value from GetKPIBasesCompleted. Removing a handler that was never added
            // changes nothing, since the list comes back as the same object and the first swap
            // succeeds.
            remove {
                global::System.EventHandler<GetKPIBasesCompletedEventArgs> current = this.getKPIBasesCompletedHandlers;
                global::System.EventHandler<GetKPIBasesCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Remove builds a new list and never alters previous, so a thread holding
                    // previous can still invoke the full old list.
                    global::System.EventHandler<GetKPIBasesCompletedEventArgs> remaining = ((global::System.EventHandler<GetKPIBasesCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIBasesCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKeywords operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKeywordsCompletedEventArgs> GetKeywordsCompleted {
            // Subscribes value to GetKeywordsCompleted with the compare-and-swap retry shared by
            // every accessor here.
            add {
                global::System.EventHandler<GetKeywordsCompletedEventArgs> current = this.getKeywordsCompletedHandlers;
                global::System.EventHandler<GetKeywordsCompletedEventArgs> previous;
                // The do-while runs at least once, so the field is read, combined and swapped even
                // with no other thread active. That single pass is the usual case.
                do {
                    previous = current;
                    global::System.EventHandler<GetKeywordsCompletedEventArgs> combined = ((global::System.EventHandler<GetKeywordsCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // Stores combined only while the field still holds previous by reference.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKeywordsCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetKeywordsCompleted. The loop ends as soon as one swap lands on
            // an unchanged field.
            remove {
                global::System.EventHandler<GetKeywordsCompletedEventArgs> current = this.getKeywordsCompletedHandlers;
                global::System.EventHandler<GetKeywordsCompletedEventArgs> previous;
                do {
                    previous = current;
                    // For [A, B] and value B the result is [A]. For [A] and value A the result is
                    // null.
                    global::System.EventHandler<GetKeywordsCompletedEventArgs> remaining = ((global::System.EventHandler<GetKeywordsCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKeywordsCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetAdGroups operation completes.
        /// </summary>
        public event global::System.EventHandler<GetAdGroupsCompletedEventArgs> GetAdGroupsCompleted {
            // Adds a handler to GetAdGroupsCompleted. Handlers stay in subscription order, which
            // is the order they run in when the delegate is invoked.
            add {
                global::System.EventHandler<GetAdGroupsCompletedEventArgs> current = this.getAdGroupsCompletedHandlers;
                global::System.EventHandler<GetAdGroupsCompletedEventArgs> previous;
                do {
                    previous = current;
                    // For example, [A, B] combined with C gives [A, B, C]. Combining with a
                    // multicast value [C, D] appends both handlers, giving [A, B, C, D].
                    global::System.EventHandler<GetAdGroupsCompletedEventArgs> combined = ((global::System.EventHandler<GetAdGroupsCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getAdGroupsCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Removes a handler from GetAdGroupsCompleted. The handlers that remain keep their
            // relative order.
            remove {
                global::System.EventHandler<GetAdGroupsCompletedEventArgs> current = this.getAdGroupsCompletedHandlers;
                global::System.EventHandler<GetAdGroupsCompletedEventArgs> previous;
                do {
                    previous = current;
                    // A multicast value such as [B, C] is removed only where it appears as a
                    // contiguous run. [A, B, C] becomes [A], while [B, A, C] stays unchanged.
                    global::System.EventHandler<GetAdGroupsCompletedEventArgs> remaining = ((global::System.EventHandler<GetAdGroupsCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getAdGroupsCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIs operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIsCompletedEventArgs> GetKPIsCompleted {
            // Subscribes to GetKPIsCompleted. The handler list lives only in this event's backing
            // field.
            add {
                global::System.EventHandler<GetKPIsCompletedEventArgs> current = this.getKPIsCompletedHandlers;
                global::System.EventHandler<GetKPIsCompletedEventArgs> previous;
                // After a failed swap, current already holds the newer list, so the next pass
                // needs no second read of the field.
                do {
                    previous = current;
                    global::System.EventHandler<GetKPIsCompletedEventArgs> combined = ((global::System.EventHandler<GetKPIsCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // Publishes combined unless another thread changed the field after previous
                    // was taken.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetKPIsCompleted with the same lock-free loop.
            remove {
                global::System.EventHandler<GetKPIsCompletedEventArgs> current = this.getKPIsCompletedHandlers;
                global::System.EventHandler<GetKPIsCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Matching uses delegate equality, meaning the same target object and method.
                    // A separately created delegate for the same instance method on the same
                    // object therefore removes the subscribed one.
                    global::System.EventHandler<GetKPIsCompletedEventArgs> remaining = ((global::System.EventHandler<GetKPIsCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetWarningKeyword operation completes.
        /// </summary>
        public event global::System.EventHandler<GetWarningKeywordCompletedEventArgs> GetWarningKeywordCompleted {
            // Subscribes to GetWarningKeywordCompleted. Contention only costs extra passes and
            // never loses a handler, because a combine from a stale snapshot is never stored.
            add {
                global::System.EventHandler<GetWarningKeywordCompletedEventArgs> current = this.getWarningKeywordCompletedHandlers;
                global::System.EventHandler<GetWarningKeywordCompletedEventArgs> previous;
                do {
                    previous = current;
                    // combined is built from previous, the exact reference the swap checks. A
                    // published list therefore always contains every handler the field held just
                    // before it.
                    global::System.EventHandler<GetWarningKeywordCompletedEventArgs> combined = ((global::System.EventHandler<GetWarningKeywordCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getWarningKeywordCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetWarningKeywordCompleted.
            remove {
                global::System.EventHandler<GetWarningKeywordCompletedEventArgs> current = this.getWarningKeywordCompletedHandlers;
                global::System.EventHandler<GetWarningKeywordCompletedEventArgs> previous;
                do {
                    previous = current;
                    // The field keeps no count of subscriptions. Adding a handler more times than
                    // it is removed leaves the extra copies in the list.
                    global::System.EventHandler<GetWarningKeywordCompletedEventArgs> remaining = ((global::System.EventHandler<GetWarningKeywordCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    // Returns the field's prior value, and only a match with previous ends the
                    // loop.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getWarningKeywordCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIWarningData operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> GetKPIWarningDataCompleted {
            // Subscribes to GetKPIWarningDataCompleted.
            add {
                global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> current = this.getKPIWarningDataCompletedHandlers;
                global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> previous;
                do {
                    previous = current;
                    // If two threads add the same handler at once, both additions take effect one
                    // after the other, leaving two copies.
                    global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> combined = ((global::System.EventHandler<GetKPIWarningDataCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // A returned value other than previous signals a concurrent change and another
                    // pass.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIWarningDataCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetKPIWarningDataCompleted.
            remove {
                global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> current = this.getKPIWarningDataCompletedHandlers;
                global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> previous;
                do {
                    previous = current;
                    global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> remaining = ((global::System.EventHandler<GetKPIWarningDataCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    // After a failed swap, the next pass removes value from the list the other
                    // thread published, not from the outdated snapshot.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIWarningDataCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetWarnCountByKpi operation completes.
        /// </summary>
        public event global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> GetWarnCountByKpiCompleted {
            // Adds to GetWarnCountByKpiCompleted. No lock is held while Combine runs, so this
            // accessor never blocks another thread's accessor.
            add {
                global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> current = this.getWarnCountByKpiCompletedHandlers;
                global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> previous;
                do {
                    previous = current;
                    // The list is built before the swap is attempted. If the swap fails, this list
                    // is discarded and rebuilt from the newer value.
                    global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> combined = ((global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getWarnCountByKpiCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Removes from GetWarnCountByKpiCompleted.
            remove {
                global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> current = this.getWarnCountByKpiCompletedHandlers;
                global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Trace: the field holds [A, B], this thread removes A, and another thread
                    // adds C. Both read [A, B]. If the add wins, the field becomes [A, B, C], this
                    // swap fails and returns it, and the next pass removes A to leave [B, C].
                    global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> remaining = ((global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getWarnCountByKpiCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetWarnDataByPageSize operation completes.
        /// </summary>
        public event global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> GetWarnDataByPageSizeCompleted {
            // Subscribes to GetWarnDataByPageSizeCompleted. A null value passes through Combine
            // unchanged, so subscribing null is a no-op.
            add {
                global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> current = this.getWarnDataByPageSizeCompletedHandlers;
                global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Appends value after the handlers already in previous.
                    global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> combined = ((global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getWarnDataByPageSizeCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetWarnDataByPageSizeCompleted. A null value leaves the list as it
            // is.
            remove {
                global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> current = this.getWarnDataByPageSizeCompletedHandlers;
                global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> previous;
                do {
                    previous = current;
                    // An empty result comes back as null rather than as an empty delegate, so the
                    // field is null whenever no handlers remain.
                    global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> remaining = ((global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getWarnDataByPageSizeCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIGroups operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIGroupsCompletedEventArgs> GetKPIGroupsCompleted {
            // Subscribes to GetKPIGroupsCompleted using the same snapshot, combine and
            // compare-and-swap steps.
            add {
                global::System.EventHandler<GetKPIGroupsCompletedEventArgs> current = this.getKPIGroupsCompletedHandlers;
                global::System.EventHandler<GetKPIGroupsCompletedEventArgs> previous;
                // Each pass rebuilds the list from scratch, so no partly built state carries over
                // from a failed attempt.
                do {
                    previous = current;
                    global::System.EventHandler<GetKPIGroupsCompletedEventArgs> combined = ((global::System.EventHandler<GetKPIGroupsCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // Atomic with respect to every other add and remove on this field: only one of
                    // two racing swaps can land on the same previous.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIGroupsCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetKPIGroupsCompleted.
            remove {
                global::System.EventHandler<GetKPIGroupsCompletedEventArgs> current = this.getKPIGroupsCompletedHandlers;
                global::System.EventHandler<GetKPIGroupsCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Removes only the last matching occurrence. In [A, B, A], removing A leaves
                    // [A, B], so the earlier A still runs first.
                    global::System.EventHandler<GetKPIGroupsCompletedEventArgs> remaining = ((global::System.EventHandler<GetKPIGroupsCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIGroupsCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIBasesBykpiGroupID operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> GetKPIBasesBykpiGroupIDCompleted {
            // Subscribes to GetKPIBasesBykpiGroupIDCompleted.
            add {
                global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> current = this.getKPIBasesBykpiGroupIDCompletedHandlers;
                global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> previous;
                do {
                    previous = current;
                    // With an empty field, previous is null and combined is value itself, so the
                    // first handler is stored with no wrapping.
                    global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> combined = ((global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIBasesBykpiGroupIDCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetKPIBasesBykpiGroupIDCompleted.
            remove {
                global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> current = this.getKPIBasesBykpiGroupIDCompletedHandlers;
                global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> previous;
                do {
                    previous = current;
                    // If value matches nothing, remaining is the same object as previous. The swap
                    // below then succeeds without changing the field.
                    global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> remaining = ((global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIBasesBykpiGroupIDCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIsByOUID operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> GetKPIsByOUIDCompleted {
            // Subscribes to GetKPIsByOUIDCompleted.
            add {
                global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> current = this.getKPIsByOUIDCompletedHandlers;
                global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Combine allocates a new delegate each time, leaving previous untouched for
                    // any reader still using it.
                    global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> combined = ((global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsByOUIDCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetKPIsByOUIDCompleted.
            remove {
                global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> current = this.getKPIsByOUIDCompletedHandlers;
                global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Returns the field's prior value. Any other reference means a concurrent
                    // change, and the removal repeats on that value.
                    global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> remaining = ((global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsByOUIDCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIsByKPIIDAndOUID operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> GetKPIsByKPIIDAndOUIDCompleted {
            // Subscribes to GetKPIsByKPIIDAndOUIDCompleted.
            add {
                global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> current = this.getKPIsByKPIIDAndOUIDCompletedHandlers;
                global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> previous;
                do {
                    previous = current;
                    // With [A] in the field and value B, combined is [A, B]. If another thread
                    // meanwhile stored [A, C], the retry produces [A, C, B].
                    global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> combined = ((global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsByKPIIDAndOUIDCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from GetKPIsByKPIIDAndOUIDCompleted.
            remove {
                global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> current = this.getKPIsByKPIIDAndOUIDCompletedHandlers;
                global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> previous;
                do {
                    previous = current;
                    // With [A, B, C] in the field and value B, remaining is [A, C].
                    global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> remaining = ((global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsByKPIIDAndOUIDCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the AddKPI operation completes.
        /// </summary>
        public event global::System.EventHandler<AddKPICompletedEventArgs> AddKPICompleted {
            // Subscribes to AddKPICompleted.
            add {
                global::System.EventHandler<AddKPICompletedEventArgs> current = this.addKPICompletedHandlers;
                global::System.EventHandler<AddKPICompletedEventArgs> previous;
                do {
                    previous = current;
                    // A null field plus handler A gives A. A plus a second A gives [A, A], and
                    // each copy is called on invoke.
                    global::System.EventHandler<AddKPICompletedEventArgs> combined = ((global::System.EventHandler<AddKPICompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // A value other than previous means a concurrent change and another pass.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.addKPICompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from AddKPICompleted.
            remove {
                global::System.EventHandler<AddKPICompletedEventArgs> current = this.addKPICompletedHandlers;
                global::System.EventHandler<AddKPICompletedEventArgs> previous;
                do {
                    previous = current;
                    // From [A, A], removing A leaves [A], and a second removal leaves null.
                    global::System.EventHandler<AddKPICompletedEventArgs> remaining = ((global::System.EventHandler<AddKPICompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.addKPICompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKPIByKPIIDAndOUID operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> UpdateKPIByKPIIDAndOUIDCompleted {
            // Subscribes to UpdateKPIByKPIIDAndOUIDCompleted.
            add {
                global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> current = this.updateKPIByKPIIDAndOUIDCompletedHandlers;
                global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> previous;
                do {
                    previous = current;
                    // The snapshot in previous is fixed for this pass. Only the swap decides
                    // whether the combined list is kept.
                    global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> combined = ((global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIByKPIIDAndOUIDCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from UpdateKPIByKPIIDAndOUIDCompleted.
            remove {
                global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> current = this.updateKPIByKPIIDAndOUIDCompletedHandlers;
                global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Removes the last run of handlers matching value. If there is no match,
                    // previous comes back unchanged.
                    global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> remaining = ((global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIByKPIIDAndOUIDCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKPIPriceByColumnName operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> UpdateKPIPriceByColumnNameCompleted {
            // Subscribes to UpdateKPIPriceByColumnNameCompleted.
            add {
                global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> current = this.updateKPIPriceByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    // value is appended at the end, so it runs after every handler that was
                    // already subscribed.
                    global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> combined = ((global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIPriceByColumnNameCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from UpdateKPIPriceByColumnNameCompleted.
            remove {
                global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> current = this.updateKPIPriceByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Removing the last handler here leaves null in the field, just as it was
                    // before any subscription.
                    global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> remaining = ((global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIPriceByColumnNameCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKPIByColumnName operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> UpdateKPIByColumnNameCompleted {
            // Subscribes to UpdateKPIByColumnNameCompleted.
            add {
                global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> current = this.updateKPIByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Builds the extended list from previous. If the swap below fails, the list is
                    // discarded and rebuilt from the newer field value.
                    global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> combined = ((global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIByColumnNameCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from UpdateKPIByColumnNameCompleted.
            remove {
                global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> current = this.updateKPIByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    // The reduced list is only a candidate until the swap stores it.
                    global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> remaining = ((global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIByColumnNameCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKPIEnableByColumnName operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> UpdateKPIEnableByColumnNameCompleted {
            // Subscribes to UpdateKPIEnableByColumnNameCompleted.
            add {
                global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> current = this.updateKPIEnableByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Combine keeps previous's handlers first and value's last.
                    global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> combined = ((global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIEnableByColumnNameCompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from UpdateKPIEnableByColumnNameCompleted.
            remove {
                global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> current = this.updateKPIEnableByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    // A value never subscribed yields previous itself, and the loop ends after one
                    // pass.
                    global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> remaining = ((global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIEnableByColumnNameCompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKeywordFromKPI operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> UpdateKeywordFromKPICompleted {
            // Subscribes to UpdateKeywordFromKPICompleted with the same lock-free retry.
            add {
                global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> current = this.updateKeywordFromKPICompletedHandlers;
                global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> previous;
                do {
                    previous = current;
                    // An empty field yields value. Otherwise a new list is built with value at the
                    // end.
                    global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> combined = ((global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs>)(global::System.Delegate.Combine(previous, value)));
                    // A mismatch with previous means another thread won the race, so retry.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKeywordFromKPICompletedHandlers, combined, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
            // Unsubscribes from UpdateKeywordFromKPICompleted.
            remove {
                global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> current = this.updateKeywordFromKPICompletedHandlers;
                global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> previous;
                do {
                    previous = current;
                    // Removes the last occurrence of value. This yields null if it was the only
                    // handler, and previous unchanged if value is absent.
                    global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> remaining = ((global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs>)(global::System.Delegate.Remove(previous, value)));
                    // Stores remaining only if the field still holds previous. Otherwise the newer
                    // list returns, and value is removed from it on the next pass.
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.updateKeywordFromKPICompletedHandlers, remaining, previous);
                }
                while (((object)(current) != (object)(previous)));
            }
        }
    }
}
